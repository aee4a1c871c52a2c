using System.Collections.Generic;
using Elvalin.Kiosk.Core.Models.Converters;
using Newtonsoft.Json;

namespace Elvalin.Kiosk.Core.Models.Data
{
    /// <summary>
    /// A key/value list that is written and read as one flat JSON object.
    /// </summary>
    [JsonConverter(typeof(KeyValueJsonConverter))]
    public class KeyValuePairs
    {
        public List<KeyValue> List { get; set; }
    }
}
