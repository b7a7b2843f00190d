/*
 * License states with fixed, unordered codes; 0 is undefined, so the default matches none.
 */
namespace MelriFen.Api.Dto.Enum
{
    public enum MyProfileDriverLicenseStatus
    {
        NotAdded = 30,
        Finished = 5,
        Started = 3,
        Failed = 2
    }
}
