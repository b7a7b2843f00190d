using MelriFen.Core.Enum;

namespace MelriFen.Core.Models
{
    /// <summary>
    /// Row in the city search list. IsLastItem lets the view treat the final row differently.
    /// </summary>
    public class SearchCityModel
    {
        public string Name { get; set; }
        public string IconName { get; set; }
        public bool IsLastItem { get; set; }
        public CountryCode CountryCode { get; set; }
        public string PlaceId { get; set; }
    }
}
