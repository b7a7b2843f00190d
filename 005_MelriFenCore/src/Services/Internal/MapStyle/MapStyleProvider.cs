/*
 * Returns one fixed map style as a JSON string that does not depend on any input or state.
 */
namespace MelriFen.Core.Services.Internal.MapStyle;

public class MapStyleProvider : IMapStyleProvider
{
    public string GetMapStyleJson()
    {
        // The array holds seven rules, each pairing a featureType and elementType with a stylers
        // list of lightness, saturation or color settings.
        return "[{\"featureType\":\"landscape.man_made\",\"elementType\":\"geometry.fill\",\"stylers\":[{\"lightness\":\"-3\"},{\"saturation\":\"0\"}]},{\"featureType\":\"landscape.natural\",\"elementType\":\"all\",\"stylers\":[{\"lightness\":\"21\"},{\"saturation\":\"-21\"}]},{\"featureType\":\"poi\",\"elementType\":\"geometry\",\"stylers\":[{\"lightness\":\"45\"}]},{\"featureType\":\"poi\",\"elementType\":\"labels.text.fill\",\"stylers\":[{\"color\":\"#828181\"}]},{\"featureType\":\"poi\",\"elementType\":\"labels.icon\",\"stylers\":[{\"color\":\"#b6b6b6\"}]},{\"featureType\":\"poi.park\",\"elementType\":\"geometry\",\"stylers\":[{\"color\":\"#deeed4\"}]},{\"featureType\":\"road\",\"elementType\":\"geometry.stroke\",\"stylers\":[{\"lightness\":\"-3\"}]}]";
    }
}
