/*
 * Supplies the inner content of a Google Maps marker info window for parking zones. GetInfoWindow
 * returns null, so the map keeps its default window frame and asks GetInfoContents for the
 * content. GetInfoContents reads the ParkingZoneDto from the marker's MarkerTag and stacks
 * translated text lines, built by ConstructTextLine, in a vertical layout. A marker without such a
 * tag, or a zone of any other type, gets an empty layout.
 */
using System;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using MelriFen.Android.Utils;
using MelriFen.Core.Extensions;
using MelriFen.Core.Services.Internal.Country;
using MvvmCross;

namespace MelriFen.Android.Controls
{
	public class MapInfoWindowAdapter : Java.Lang.Object, GoogleMap.IInfoWindowAdapter
	{
		public global::Android.Views.View GetInfoContents(Marker marker)
		{
			var layout = new LinearLayout(MainView.Instance)
			{
				Orientation = Orientation.Vertical
			};

			var taggedZone = (marker.Tag as MarkerTag<Api.Dto.ParkingZoneDto>)?.Tag;
			if (taggedZone != null)
			{
				switch (taggedZone.ZoneType)
				{
					case Api.Dto.Enum.ParkingZoneType.ParkingZone:
						var currencySymbol = Mvx.IoCProvider.Resolve<ICountryManager>().CurrentCountryConfig.CurrencySymbol;

						// A null or zero price adds no lines. A negative price uses the discount
						// text with its absolute value, so -2 is shown as a discount of 2 with the
						// country's currency symbol.
						if (taggedZone.TripStartingPrice != null && taggedZone.TripStartingPrice != 0)
						{
							layout.AddView(ConstructTextLine("ParkingPins.PickupFrom".GetTranslated(), Color.Black, true));

							string feeTextKey = taggedZone.TripStartingPrice < 0 ? "ParkingPins.Discount" : "ParkingPins.Fee";
							layout.AddView(ConstructTextLine(string.Format(feeTextKey.GetTranslated(), Math.Abs(taggedZone.TripStartingPrice.Value), currencySymbol), Color.Gray));
						}
						if (taggedZone.ParkingPrice != null && taggedZone.ParkingPrice != 0)
						{
							// Top padding is added only when the pickup lines above already exist,
							// so a zone with only a parking price starts without a gap.
							layout.AddView(ConstructTextLine("ParkingPins.LeaveAt".GetTranslated(), Color.Black, true, layout.ChildCount > 0));

							string feeTextKey = taggedZone.ParkingPrice < 0 ? "ParkingPins.Discount" : "ParkingPins.Fee";
							layout.AddView(ConstructTextLine(string.Format(feeTextKey.GetTranslated(), Math.Abs(taggedZone.ParkingPrice.Value), currencySymbol), Color.Gray));
						}
						break;
					case Api.Dto.Enum.ParkingZoneType.NoParkingZone:
						layout.AddView(ConstructTextLine("ParkingPins.NoParking".GetTranslated(), Color.Black, true));
						break;
				}
			}

			return layout;
		}

		public global::Android.Views.View GetInfoWindow(Marker marker)
		{
			return null;
		}

		private TextView ConstructTextLine(string text, global::Android.Graphics.Color color, bool isBold = false, bool addTopPadding = false)
		{
			var textView = new TextView(MainView.Instance);

			textView.SetTextColor(color);
			textView.Gravity = GravityFlags.Start;
			if (isBold)
			{
				textView.SetTypeface(null, TypefaceStyle.Bold);
			}
			if (addTopPadding)
			{
				textView.SetPadding(0, DensityHelper.DpToPx(8f, MainView.Instance), 0, 0);
			}
			textView.Text = text;

			return textView;
		}
	}
}
