/*
 * Request bodies for data store calls; most carry a transaction number that JSON must supply.
 */
using Newtonsoft.Json;

namespace Elvalin.Kiosk.Core.Models.Requests.DataStore
{
    public class DataStoreTransaction
    {

        [JsonProperty(Required = Required.Always)]
        public int Tx { get; set; }
    }

    public class DataStoreGetKey 
    {

        /// <summary>
        /// Nullable, so a read may omit the transaction number, while Key stays required.
        /// </summary>
        public int? Tx { get; set; }

        [JsonProperty(Required = Required.Always)]
        public string Key { get; set; }
    }

    public class DataStoreTransactionKey : DataStoreTransaction
    {
        [JsonProperty(Required = Required.Always)]
        public string Key { get; set; }
    }

    public class DataStoreTransactionSetKey : DataStoreTransactionKey
    {
        /// <summary>
        /// AllowNull means the property must appear in JSON but may be null, unlike Always.
        /// </summary>
        [JsonProperty(Required = Required.AllowNull)]
        public string Value { get; set; }
    }

    public class DataStoreIncKey
    {
        
        [JsonProperty(Required = Required.Always)]
        public string Key { get; set; }

        /// <summary>
        /// Defaults to 1 when the JSON omits Step.
        /// </summary>
        public int Step { get; set; } = 1;
    }

    public class DataStoreTransactionSetBatch : DataStoreTransaction
    {

        /// <summary>
        /// Has no Required rule, so a missing list deserializes as null.
        /// </summary>
        public Data.KeyValuePairs KeyValuePairs { get; set; }
    }
}
