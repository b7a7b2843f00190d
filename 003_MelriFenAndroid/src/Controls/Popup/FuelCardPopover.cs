/*
 * Shows a fuel card's PIN in a bottom sheet, with a card image and translated description chosen
 * by fuel type. OnCreate inflates the layout. Initialize then looks up and caches the views, and
 * UpdateData fills them from the DTO passed to the constructor. GetImageResource and
 * GetDescription use the same fuel-type grouping, so a change to one needs the same change in the
 * other.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using MelriFen.Api.Dto;
using MelriFen.Api.Dto.Enum;
using MelriFen.Core.Extensions;

namespace MelriFen.Android.Controls.Popup
{
    public class FuelCardPopover : BasePopover
    {
        /// <summary>
        /// May be null. Every read below goes through a null-conditional, and a null DTO gives the
        /// "-" PIN and the combined card.
        /// </summary>
        private readonly FuelCardsDto _fuelCardsDto;

        private TextView _fuelTitle;
        private TextView _fuelPin;
        private TextView _fuelDescription;
        private ImageView _fuelCardImage;

        public FuelCardPopover(Activity activity, FuelCardsDto fuelCardsDto) : base(activity, Resource.Style.FullscreenDialogTheme)
        {
            _fuelCardsDto = fuelCardsDto;
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            this.SetContentView(Resource.Layout.item_fuel_card);
            Initialize();
        }

        /// <summary>
        /// Needs the views cached by GetViews, so it can only run after OnCreate. Each call reads
        /// the current values of the same DTO instance.
        /// </summary>
        public void UpdateData()
        {
            _fuelTitle.Text = "FuelCardPopover.PinTitle".GetTranslated();
            // A null DTO, null PIN or empty PIN shows "-".
            _fuelPin.Text = string.IsNullOrEmpty(_fuelCardsDto?.PinCode) ? "-" : _fuelCardsDto.PinCode;
            _fuelDescription.Text = GetDescription();
            _fuelCardImage.SetImageResource(GetImageResource());
        }

        private void Initialize()
        {
            // Views must be cached before UpdateData writes to them.
            GetViews();
            UpdateData();
        }

        private void GetViews()
        {
            _fuelTitle = this.FindViewById<TextView>(Resource.Id.fuel_title);
            _fuelPin = this.FindViewById<TextView>(Resource.Id.fuel_pin);
            _fuelDescription = this.FindViewById<TextView>(Resource.Id.fuel_description);
            _fuelCardImage = this.FindViewById<ImageView>(Resource.Id.fuel_image);

            var closeButton = FindViewById<ImageButton>(Resource.Id.btn_close);
            closeButton.Click += (_, __) => Dismiss();
        }

        private int GetImageResource()
        {
           // GasolineE10 and Gasoline95 pick the petrol card, and Disel and FossilD pick the
           // diesel card. Any other type falls through to the combined card. So does a null DTO,
           // because the null-conditional makes every comparison false.
           return _fuelCardsDto?.FuelType == VehicleFuelType.GasolineE10 ||
                  _fuelCardsDto?.FuelType == VehicleFuelType.Gasoline95
            ? Resource.Drawable.origo_petrol_card
            : _fuelCardsDto?.FuelType == VehicleFuelType.Disel ||
              _fuelCardsDto?.FuelType == VehicleFuelType.FossilD
                    ? Resource.Drawable.origo_disel_card
                    : Resource.Drawable.origo_both_card;
        }

        private string GetDescription()
        {
           // Uses the same grouping as GetImageResource, mapped to translation keys; for example,
           // FossilD gives the DescriptionDiesel text.
           return _fuelCardsDto?.FuelType == VehicleFuelType.GasolineE10 ||
                  _fuelCardsDto?.FuelType == VehicleFuelType.Gasoline95
            ? "FuelCardPopover.DescriptionPetrol".GetTranslated()
            : _fuelCardsDto?.FuelType == VehicleFuelType.Disel ||
              _fuelCardsDto?.FuelType == VehicleFuelType.FossilD
                ? "FuelCardPopover.DescriptionDiesel".GetTranslated()
                : "FuelCardPopover.DescriptionDefault".GetTranslated();
        }
    }
}
