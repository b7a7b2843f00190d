/*
 * Shows a fuel card's PIN with a description and card image chosen by fuel type, and completes the
 * caller's task with true on dismissal. OnCreate sets the layout, caches four views in GetViews,
 * then fills them through UpdateData. UpdateData is public and can refill the views later, but
 * only once OnCreate has cached them. The description and the image use the same grouping of fuel
 * types.
 */
using System.Threading.Tasks;
using Android.App;
using Android.OS;
using Android.Widget;
using MelriFen.Api.Dto;
using MelriFen.Api.Dto.Enum;
using MelriFen.Android.Utils;
using MelriFen.Core.Extensions;

namespace MelriFen.Android.Views.Popover;

public class FuelCardPopover : BasePopover
{
    /// <summary>
    /// May be null; every read goes through a null-conditional or a null check.
    /// </summary>
    private readonly FuelCardsDto _fuelCardsDto;
    private readonly TaskCompletionSource<bool> _dismissTcs;

    /// <summary>
    /// These stay null until GetViews runs in OnCreate.
    /// </summary>
    private TextView _fuelTitle;
    private TextView _fuelPin;
    private TextView _fuelDescription;
    private ImageView _fuelCardImage;

    public FuelCardPopover(Activity activity, FuelCardsDto fuelCardsDto, TaskCompletionSource<bool> dismissTcs) : base(activity, Resource.Style.WideDialogAnimationStyle)
    {
        _dismissTcs = dismissTcs;
        _fuelCardsDto = fuelCardsDto;
    }

    protected override void OnCreate(Bundle savedInstanceState)
    {
        SetContentView(Resource.Layout.popover_fuel_card);
        Initialize();
    }

    public override void Dismiss()
    {
        _dismissTcs.TrySetResult(true);

        base.Dismiss();
    }

    /// <summary>
    /// Calling this before OnCreate would dereference the null view fields.
    /// </summary>
    public void UpdateData()
    {
        _fuelTitle.Text = "FuelCardPopover.PinTitle".GetTranslated();
        // A null DTO or a null or empty PIN shows "-". The null-conditional check prevents the
        // dereference after the colon in that case.
        _fuelPin.Text = string.IsNullOrEmpty(_fuelCardsDto?.PinCode) ? "-" : _fuelCardsDto.PinCode;
        _fuelDescription.Text = GetDescription();
        _fuelCardImage.SetImageResource(GetImageResource());
    }

    private void Initialize()
    {
        // The views must be cached before UpdateData writes to them.
        GetViews();
        UpdateData();
    }

    private void GetViews()
    {
        _fuelTitle = FindViewById<TextView>(Resource.Id.fuelTitleTextView);
        _fuelPin = FindViewById<TextView>(Resource.Id.fuelPINTextView);
        _fuelDescription = FindViewById<TextView>(Resource.Id.fuelDescriptionTextView);
        _fuelCardImage = FindViewById<ImageView>(Resource.Id.fuelCardImageView);
    }

    /// <summary>
    /// Returns a drawable id. HybridDiesel, for example, gets the diesel image here, and
    /// GetDescription gives it the diesel text.
    /// </summary>
    private int GetImageResource()
    {
        // Hybrids share the image of the fuel they take; any other or missing type gets
        // the generic card.
        if (_fuelCardsDto?.FuelType != null)
        {
            switch (_fuelCardsDto.FuelType)
            {               
                case VehicleFuelType.Petrol:
                case VehicleFuelType.Hybrid:
                    return Resource.Drawable.img_fuel_card_benzinas;
                case VehicleFuelType.Diesel:
                case VehicleFuelType.HybridDiesel:
                    return Resource.Drawable.img_fuel_card_dyzelinas;                
            }
        }

        return Resource.Drawable.img_fuel_card_nezinoma_rusis;
    }

    /// <summary>
    /// A null DTO, a null fuel type, or any value other than the four listed gets the default
    /// description.
    /// </summary>
    private string GetDescription()
    {
        if (_fuelCardsDto?.FuelType != null)
        {
            switch (_fuelCardsDto.FuelType)
            {
                case VehicleFuelType.Petrol:
                case VehicleFuelType.Hybrid:
                    return "FuelCardPopover.DescriptionPetrol".GetTranslated();
                case VehicleFuelType.Diesel:
                case VehicleFuelType.HybridDiesel:
                    return "FuelCardPopover.DescriptionDiesel".GetTranslated();
            }
        }

        return "FuelCardPopover.DescriptionDefault".GetTranslated();
    }
}
