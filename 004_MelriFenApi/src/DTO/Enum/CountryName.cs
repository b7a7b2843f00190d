/*
 * Three countries numbered from 1, so the default value 0 names none.
 */
namespace MelriFen.Api.Dto.Enum
{
    public enum CountryName
    {
        Lithuania = 1,
        Latvia = 2,
        Estonia = 3
    }
}
