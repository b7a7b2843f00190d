using System.Collections.Generic;
using MelriFen.Core.Models.Google.Places;

namespace MelriFen.Core.Models
{
    /// <summary>
    /// One place found by the address search: the title shown in the list, the place id used to
    /// ask for its position, and the matched terms of the prediction.
    /// </summary>
    public class PlacePredictionItem
    {
        public string Title { get; set; }

        public string PlaceId { get; set; }

        public List<GooglePlacePredictionTerm> Predictions { get; set; }
    }
}
