/*
 * Converts KeyValuePairs to and from a JSON object. Reading turns each property into a KeyValue
 * whose Value is the property's JSON text. Writing emits each entry as a property and recurses
 * when a value is itself a KeyValuePairs.
 */
using Elvalin.Kiosk.Core.Models.Data;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace Elvalin.Kiosk.Core.Models.Converters
{
    public class KeyValueJsonConverter : JsonConverter<KeyValuePairs>
    {
        public override KeyValuePairs ReadJson(JsonReader reader, System.Type objectType, KeyValuePairs existingValue, bool hasExistingValue, JsonSerializer serializer)
        {
            // Arrays, scalars and JSON null fail the cast, so the converter returns null for them.
            var jObject = JToken.Load(reader) as JObject;

            if (jObject != null)
            {
                var value = new KeyValuePairs();

                value.List = new List<KeyValue>();

                foreach (var p in jObject.Properties())
                {
                    // Values become text: {"a":1,"b":"x"} yields "1" and "x", while a nested
                    // object yields its JSON text.
                    value.List.Add(new KeyValue { Key = p.Name, Value = p.Value.ToString() });
                }

                return value;
            }

            return null;
        }

        public override void WriteJson(JsonWriter writer, KeyValuePairs value, JsonSerializer serializer)
        {
            writer.WriteStartObject();

            foreach (var item in value.List)
            {
                writer.WritePropertyName(item.Key);

                // Values produced by ReadJson are strings, so this nested branch applies only to
                // values built in code.
                if (item.Value is KeyValuePairs)
                {
                    WriteJson(writer, item.Value as KeyValuePairs, serializer);
                }
                else
                    writer.WriteValue(item.Value);
            }

            writer.WriteEndObject();
        }
    }
}
