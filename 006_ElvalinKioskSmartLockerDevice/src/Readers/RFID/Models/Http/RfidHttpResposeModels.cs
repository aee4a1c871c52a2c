/*
 * Reply envelopes from the reader, each carrying reader_name, op_type, err_code and err_string.
 * GetInventoryResponse and GetGpiResponse extend Response with a typed result array, while
 * ParameterResponse<T> repeats the four fields beside a generic result because it does not derive
 * from Response.
 */
using Elvalin.Kiosk.SmartLocker.Device.Models;
using Newtonsoft.Json;

namespace Elvalin.Kiosk.SmartLocker.Device.Readers.RFID.Models.Http
{
    public class Response
    {
        [JsonProperty("reader_name")]
        public string ReaderName { get; set; }
        [JsonProperty("op_type")]
        public string OpType { get; set; }
        [JsonProperty("err_code")]
        public int ErrCode { get; set; }
        [JsonProperty("err_string")]
        public string ErrString { get; set; }
    }

    public class ParameterResponse<T>
    {
        [JsonProperty("reader_name")]
        public string ReaderName { get; set; }
        [JsonProperty("op_type")]
        public string OpType { get; set; }
        [JsonProperty("err_code")]
        public int ErrCode { get; set; }
        [JsonProperty("err_string")]
        public string ErrString { get; set; }
        /// <summary>
        /// T is the expected shape of the requested parameter's value and must fit the returned
        /// JSON.
        /// </summary>
        [JsonProperty("result")]
        public T Result { get; set; }
    }

    /// <summary>
    /// 재고 쿼리 응답 클래스
    /// </summary>
    public class GetInventoryResponse : Response
    {
        /// <summary>
        /// The same TagInfo shape that active-mode tag_read events carry.
        /// </summary>
        [JsonProperty("result")]
        public TagInfo[] Result { get; set; }
    }

    public class GetGpiResponse : Response
    {
        [JsonProperty("result")]
        public GpiInfo[] Result { get; set; }
    }

    public class GpiInfo
    {
        [JsonProperty("gpi")]
        public int Gpi { get; set; }
        [JsonProperty("state")]
        public int State { get; set; }
    }
}
