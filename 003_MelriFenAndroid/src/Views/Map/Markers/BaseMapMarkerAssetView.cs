/*
 * Shared base for the map marker views. Subclasses call its helpers with their own child views to
 * load the service and brand icons from a URL, colour the service card by service type, and show
 * or hide the discount badge. Each helper returns early on a null view, so a subclass whose layout
 * lacks that child can still call it. Icon requests go through Glide, carrying an appContract
 * header only when the app settings value is non-empty.
 */
using System;
using System.Threading.Tasks;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.CardView.Widget;
using AndroidX.ConstraintLayout.Widget;
using Bumptech.Glide;
using Bumptech.Glide.Load.Model;
using MelriFen.Api.Dto.Enum;
using MelriFen.Core.Utils;
using MelriFen.Core.ViewModels.Misc;
using JetBrains.Annotations;
using ConstraintLayout = AndroidX.ConstraintLayout.Widget.ConstraintLayout;
using ImageView = Android.Widget.ImageView;

namespace MelriFen.Android.Views.Map.Markers
{
    public class BaseMapMarkerAssetView : ConstraintLayout
    {
        /// <summary>
        /// Fallback colour, parsed when Resources?.GetString yields null, for example when
        /// Resources is null.
        /// </summary>
        private const string DefaultServiceColorBackground = "#FEEDE8";
        private const string DefaultIconResourceName = "map_marker_asset_icon_ghost";

        protected BaseMapMarkerAssetView([NotNull] Context context)
            : base(context)
        { }

        /// <summary>
        /// Loads iconUrl into the image view. When the URL is null or empty, it sets the
        /// DefaultIconResourceName drawable instead. The blocking Glide Get runs inside Task.Run,
        /// and SetImageBitmap runs after the await in the caller's context. Any exception is logged
        /// and the same fallback drawable is set.
        /// </summary>
        protected async Task SetServiceIcon(ImageView serviceIconImageView, string iconUrl)
        {
            if (serviceIconImageView == null) return;

            try
            {
                if (string.IsNullOrEmpty(iconUrl))
                {
                    var fallbackIconResourceId = Resources.GetIdentifier(DefaultIconResourceName, "drawable", serviceIconImageView.Context.PackageName);
                    // When GetIdentifier returns 0, no drawable has that name, and the image is
                    // left unchanged.
                    if (fallbackIconResourceId != 0)
                        serviceIconImageView.SetImageResource(fallbackIconResourceId);
                    return;
                }

                var headersBuilder = new LazyHeaders.Builder();
                if (!string.IsNullOrEmpty(AppSettingsViewModel.Instance.AppContractHeaderValue))
                {
                    headersBuilder.AddHeader("appContract", AppSettingsViewModel.Instance.AppContractHeaderValue);
                }

                var headers = headersBuilder.Build();
                var url = new GlideUrl(iconUrl, headers);


                var bitmap = await Task.Run(() =>
                {
                    return Glide.With(serviceIconImageView).AsBitmap().Load(url).Submit().Get();
                });
                serviceIconImageView.SetImageBitmap(bitmap as Bitmap);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);

                // Fallback to default icon if something goes wrong
                var fallbackIconResourceId = Resources.GetIdentifier(DefaultIconResourceName, "drawable", serviceIconImageView.Context.PackageName);
                if (fallbackIconResourceId != 0)
                    serviceIconImageView.SetImageResource(fallbackIconResourceId);
            }
        }

        /// <summary>
        /// Works like SetServiceIcon, with three differences. A null or empty URL, or any failure,
        /// clears the image instead of setting a fallback drawable. Exceptions go to the console.
        /// The Glide Get call is made directly on the calling thread, not inside Task.Run.
        /// </summary>
        protected async Task SetServiceBrandIcon(ImageView serviceBrandIconImageView, string iconUrl)
        {
            if (serviceBrandIconImageView == null)
                return;

            try
            {
                if (string.IsNullOrEmpty(iconUrl))
                {
                    serviceBrandIconImageView.SetImageBitmap(null);
                    return;
                }

                var headersBuilder = new LazyHeaders.Builder();
                if (!string.IsNullOrEmpty(AppSettingsViewModel.Instance.AppContractHeaderValue))
                {
                    headersBuilder.AddHeader("appContract", AppSettingsViewModel.Instance.AppContractHeaderValue);
                }

                var headers = headersBuilder.Build();
                var url = new GlideUrl(iconUrl, headers);

                var bitmap = Glide.With(serviceBrandIconImageView).AsBitmap().Load(url).Submit().Get();
                serviceBrandIconImageView.SetImageBitmap(bitmap as Bitmap);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                serviceBrandIconImageView.SetImageBitmap(null);
            }
        }

        /// <summary>
        /// Electric car sharing, with or without charging, uses the green colour. Every other service type uses the
        /// red one.
        /// </summary>
        protected void SetServiceColorBackground(CardView serviceColorBackground, ServiceType serviceType)
        {
            if (serviceColorBackground == null)
                return;

            if (serviceType == ServiceType.ElectricCarSharing || serviceType == ServiceType.ElectricCarSharingNoCharging)
            {
                // Both colours come from string resources holding colour text, which ParseColor
                // turns into a colour value. The default constant is parsed only when that text is
                // null.
                serviceColorBackground.SetCardBackgroundColor(Color.ParseColor(Resources?.GetString(Resource.String.greenVariant3) ?? DefaultServiceColorBackground));
            }
            else
            {
                serviceColorBackground.SetCardBackgroundColor(Color.ParseColor(Resources?.GetString(Resource.String.redVariant5) ?? DefaultServiceColorBackground));
            }
        }

        protected void SetDiscountIconVisibility(ImageView discountIconImageView, bool isVisible)
        {
            if (discountIconImageView == null) return;

            // Gone takes the badge out of the layout, so the marker leaves no gap where the badge
            // would be.
            discountIconImageView.Visibility = isVisible ? ViewStates.Visible : ViewStates.Gone;
        }
    }
}
