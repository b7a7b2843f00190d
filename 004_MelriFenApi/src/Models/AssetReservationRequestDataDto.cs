/*
 * Carries asset reservation parameters; nullable AssetId, PackageId and IncludeFranchise may stay
 * unset, while StartType and ReservationType always hold a value.
 */
using MelriFen.Api.Dto;
using MelriFen.Api.Enum;
using Newtonsoft.Json;

namespace MelriFen.Api.Models;

public class AssetReservationRequestDataDto
{

    public int? AssetId { get; set; }
    public int? PackageId { get; set; }
    public bool? IncludeFranchise { get; set; }
    public string AssetLockNumber { get; set; }
    public ReservationStartType StartType { get; set; }
    public string Software { get; set; }
    public int ReservationType { get; set; }
    public CustomPackageParametersDto CustomPackageParameters { get; set; }
}
