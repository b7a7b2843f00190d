/*
 * Newtonsoft converter that loads a JSON object and rebuilds it as a GeoLibrary geometry from its
 * GeoJSON text; writing does nothing. Because CanConvert returns false, it applies only when
 * attached explicitly, for example through a JsonConverter attribute.
 */
using System;
using GeoLibrary.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace MelriFen.Api.JsonConverter
{
    public class GeoJsonConverter : Newtonsoft.Json.JsonConverter
    {
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            var jObject = JObject.Load(reader);
            string geoJson = jObject.ToString();

            if (geoJson != null)
            {
                return Geometry.FromGeoJson(geoJson);
            }
            return null;
        }

        public override bool CanConvert(Type objectType)
        {
            return false;
        }
    }
}
