/*
 * Wraps a vehicle's static and live data for list and map display, deriving a fuel percentage,
 * discount flags, a range estimate and formatted labels. The constructor copies Id and then calls
 * ApplyAssetData, which runs the base copy before computing FuelLevelPercentage. Walking distance
 * and duration arrive separately through ApplyDistanceData and ApplyDurationData, and
 * WalkDistanceText combines them. Placeholder items suppress the fuel-low, discount and
 * new-arrival flags. Equality and hashing use Id alone.
 */
using System.ComponentModel;
using MelriFen.Api.Dto;
using MelriFen.Core.Enum;
using MelriFen.Core.Extensions;
using MelriFen.Core.Services.Business;
using MvvmCross;
using Color = Microsoft.Maui.Graphics.Color;
using ServiceType = MelriFen.Api.Dto.Enum.ServiceType;

namespace MelriFen.Core.ViewModels.ItemViewModels;

public class AssetItemViewModel : AssetStaticDataDto, INotifyPropertyChanged
{
    /// <summary>
    /// IsFullTank is true at a fuel level of 75% or more.
    /// </summary>
    private const int FullTankMinFuelLevelPercentage = 75;
    /// <summary>
    /// Serves as the low-fuel threshold, so IsFuelLow is true at 10% or below.
    /// </summary>
    private const int RefuelDiscountPercentage = 10;

    /// <summary>
    /// Assigned only after the null check in the constructor, so a null data argument leaves it
    /// null.
    /// </summary>
    private readonly string _currencySymbol;

    private bool _isNewArrival;

    /// <summary>
    /// IsPlaceholder and PlaceholderAlpha are set before the null check so that placeholder items
    /// can be built without data; with null data, Id and all asset fields keep their defaults.
    /// </summary>
    public AssetItemViewModel(AssetLiveDataDto data, string currencySymbol = "€", bool isPlaceholder = false, float placeholderAlpha = 1f)
    {
        IsPlaceholder = isPlaceholder;
        PlaceholderAlpha = placeholderAlpha;
        IsNewArrival = false;

        if (data == null)
        {
            return;
        }

        Id = data.Id;

        // Goes through the override below, so FuelLevelPercentage is computed from the level and
        // capacity that were just applied.
        ApplyAssetData(data);

        _currencySymbol = currencySymbol;
    }

    public event PropertyChangedEventHandler PropertyChanged;

    public int? PackageId { get; set; }

    public decimal? FranchisePrice { get; set; }

    public string FullName => $"{Make} {Model}";

    public int FuelLevelPercentage { get; private set; }

    public bool IsFullTank => FuelLevelPercentage >= FullTankMinFuelLevelPercentage;

    public bool IsFuelLow => !IsPlaceholder && FuelLevelPercentage <= RefuelDiscountPercentage;

    public bool IsLowFuelDiscountAvailable => !IsPlaceholder && LowFuelDiscount > 0;

    public bool IsIdleCarDiscountAvailable => !IsPlaceholder && IdleCarDiscount > 0;

    public bool IsParkingZoneDiscountAvailable => !IsPlaceholder && ParkingZoneDiscount > 0;

    /// <summary>
    /// Resolves IAssetService from the container on every read.
    /// </summary>
    public bool HasRelocationPackage => GetHasRelocationPackage();

    /// <summary>
    /// When more than one discount applies, the first match in GetAssetDiscountType wins.
    /// </summary>
    public AssetDiscountType DiscountType => GetAssetDiscountType();

    /// <summary>
    /// Counts a relocation package as a discount, unlike ShowDiscountBarInDrawer below.
    /// </summary>
    public bool IsAnyDiscountAvailable => IsIdleCarDiscountAvailable || IsLowFuelDiscountAvailable || IsParkingZoneDiscountAvailable || HasRelocationPackage;

    public bool ShowDiscountBarInDrawer => IsIdleCarDiscountAvailable || IsLowFuelDiscountAvailable || IsParkingZoneDiscountAvailable;

    public string FuelIcon
    {
        get
        {
            // Both electric service types use the electric icons, and every other type uses the
            // fuel icons.
            if (ServiceType is ServiceType.ElectricCarSharing or ServiceType.ElectricCarSharingNoCharging)
            {
                return IsFuelLow ? "nearby_electric_low_icon" : "nearby_electric_normal_icon";
            }

            return IsFuelLow ? "nearby_fuel_low_icon" : "nearby_fuel_normal_icon";
        }
    }

    /// <summary>
    /// Range is FuelLevel * 100 / AverageFuelConsumption. For example, a level of 20 with a
    /// consumption of 5 gives "~400 km". A consumption of zero skips the division and shows "0 km".
    /// </summary>
    public string TripDistanceText => AverageFuelConsumption != 0 ? $"~{FuelLevel * (100.0m / AverageFuelConsumption):N0} km" : "0 km";

    public Color TripDistanceTextColor => IsFuelLow ? Color.FromArgb("#EF4b19") : Color.FromArgb("#888888");

    /// <summary>
    /// Empty when SecondsTo is null; a null MetersTo is passed as 0.
    /// </summary>
    public string WalkDistanceText => SecondsTo?.ToFormattedDurationString(true, MetersTo ?? 0) ?? string.Empty;

    /// <summary>
    /// The numeric form of TripDistanceText, with 0 when consumption is zero.
    /// </summary>
    public decimal DistanceLeft => AverageFuelConsumption != 0 ? FuelLevel * (100.0m / AverageFuelConsumption) : 0;

    public int? MetersTo { get; private set; }

    public int? SecondsTo { get; private set; }

    public decimal? PackageKmPrice { get; set; }

    public decimal? DefaultPackageBasePrice { get; set; }

    public decimal? MinimalTripPrice { get; set; }

    public decimal? PackageTimePrice { get; set; }

    public bool IsNewArrival
    {
        // Placeholders always read false here, although the field keeps whatever value was set.
        get => !IsPlaceholder && _isNewArrival;

        set
        {
            _isNewArrival = value;

            RaisePropertyChanged(nameof(IsNewArrival));
        }
    }

    public bool IsPlaceholder { get; }

    public float PlaceholderAlpha { get; private set; }

    public string VehicleIconUri { get; set; }

    public string BrandIconUri { get; set; }

    /// <summary>
    /// The translated template receives PricePerMinute as the first format argument and the
    /// currency symbol as the second.
    /// </summary>
    public string CalculatedPrice => string.Format(LanguageExtensions.GetTranslated("AssetItemViewModel.PricePerMinuteForCar"), PricePerMinute, _currencySymbol);

    public void ApplyDistanceData(int? distanceInMeters)
    {
        MetersTo = distanceInMeters;

        RaisePropertyChanged(nameof(MetersTo));
    }

    public void ApplyDurationData(int? durationInSeconds)
    {
        SecondsTo = durationInSeconds;

        RaisePropertyChanged(nameof(SecondsTo));
    }

    /// <summary>
    /// Returns false without a RelocationId; otherwise returns true only if the service's
    /// RelocationPackages contain a package with that Id.
    /// </summary>
    public bool GetHasRelocationPackage()
    {
        if (!RelocationId.HasValue)
        {
            return false;
        }

        var assetService = Mvx.IoCProvider.Resolve<IAssetService>();
        return assetService.RelocationPackages.FirstOrDefault(x => x.Id == RelocationId) != null;
    }

    public override bool ApplyAssetData(AssetStaticDataDto data)
    {
        const int maxPercentage = 100;

        // Apply the data first, so the fuel capacity is up-to-date when calculating the percentage
        var basicData = base.ApplyAssetData(data);

        // A missing or zero capacity gives 0% instead of dividing by zero.
        if (FuelCapacity == null || FuelCapacity == 0)
        {
            FuelLevelPercentage = 0;
        }
        else
        {
            var minimumPercentage = 0;
            var fuelRatio = FuelLevel / FuelCapacity;
            var maxPercentageValue = (decimal)maxPercentage;

            var fuelLevelValue = fuelRatio * maxPercentageValue;

            // The value is rounded to an integer and clamped to 0..100. For example, a level of 30
            // with a capacity of 40 gives 75, and a level of 50 with a capacity of 40 gives 125,
            // clamped to 100.
            FuelLevelPercentage = Math.Max(minimumPercentage, Math.Min(Convert.ToInt32(fuelLevelValue), maxPercentage));
        }

        return basicData;
    }

    /// <summary>
    /// Two items are equal when their Ids match, whatever their other data holds.
    /// </summary>
    public override bool Equals(object obj)
    {
        if (obj is not AssetItemViewModel assetItemViewModel)
        {
            return false;
        }

        return Id == assetItemViewModel.Id;
    }

    /// <summary>
    /// This hash uses only Id, matching Equals, so equal items produce the same hash.
    /// </summary>
    public override int GetHashCode()
    {
        var hashCode = -1505385454;
        hashCode = hashCode * -1521134295 + HashCode.Combine(Id);
        return hashCode;
    }

    private void RaisePropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

    /// <summary>
    /// The priority order is relocation, then refueling, then idle car, then parking zone.
    /// </summary>
    private AssetDiscountType GetAssetDiscountType()
    {
        if (HasRelocationPackage)
        {
            return AssetDiscountType.Relocation;
        }
        else if (IsLowFuelDiscountAvailable)
        {
            return AssetDiscountType.Refueling;
        }
        else if (IsIdleCarDiscountAvailable)
        {
            return AssetDiscountType.IdleCar;
        }
        else if (IsParkingZoneDiscountAvailable)
        {
            return AssetDiscountType.Parking;
        }

        return AssetDiscountType.None;
    }
}
