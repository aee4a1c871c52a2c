/*
 * Request models for the reader's HTTP interface, serialized with Newtonsoft under snake_case
 * keys. Parameter requests name a setting by RfidParameterName, and RfidParameter<T> adds its
 * value for writes. Inventory requests list antennas with an optional tag filter and bank-data
 * read, and GetInventoryRequest adds a timeout on top of the async-start shape. GPO requests carry
 * a list of port and state pairs.
 */
using System.ComponentModel;
using System.Runtime.Serialization;
using Elvalin.Kiosk.SmartLocker.Device.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Elvalin.Kiosk.SmartLocker.Device.Readers.RFID.Models.Http
{
    /// <summary>
    /// Each EnumMember value is the slash-separated path sent as param_name, so RfTxPowers travels
    /// as rf/tx_powers.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum RfidParameterName
    {
        [EnumMember(Value = "rf/tx_powers")]
        RfTxPowers = 0,
        [EnumMember(Value = "rf/region")]
        RfRegion = 1,
        [EnumMember(Value = "rf/hop_table")]
        RfHopTable = 2,
        [EnumMember(Value = "rf/max_tx_power")]
        RfMaxTxPower = 3,
        [EnumMember(Value = "rf/min_tx_power")]
        RfMinTxPower = 4,
        [EnumMember(Value = "protocol/gen2/session")]
        ProtocolGen2Session = 5,
        [EnumMember(Value = "protocol/gen2/write_mode")]
        ProtocolGen2WriteMode = 6,
        [EnumMember(Value = "protocol/gen2/q")]
        ProtocolGen2Q = 7,
        [EnumMember(Value = "tag_data/unique_by_antenna")]
        TagDataUniqueByAntenna = 8,
        [EnumMember(Value = "tag_data/unique_by_bank_data")]
        TagDataUniqueByBankData = 9,
        [EnumMember(Value = "tag_data/record_highest_rssi")]
        TagDataRecordHighestRssi = 10,
        [EnumMember(Value = "reader/antenna_ports_number")]
        ReaderAntennaPortsNumber = 11,
        [EnumMember(Value = "reader/connected_antennas")]
        ReaderConnectedAntennas = 12,
        [EnumMember(Value = "reader/network_settings")]
        ReaderNetworkSettings = 13,
        [EnumMember(Value = "reader/hardware_info")]
        ReaderHardwareInfo = 14,
    }

    [JsonConverter(typeof(StringEnumConverter))]
    public enum SetConfigurationType
    {
        [EnumMember(Value = "permanent_save")] 
        PermanentSave = 0,
        [EnumMember(Value = "restore_default")] 
        RestoreDefault = 1
    }

    /// <summary>
    /// Holds only the name, which is all a parameter read needs; RfidParameter&lt;T&gt; adds
    /// param_value for writes.
    /// </summary>
    public class RfidParameterBase
    {
        [JsonProperty("param_name")]
        public RfidParameterName RfidParameterName { get; set; }
    }

    public class RfidParameter<T> : RfidParameterBase
    {
        [JsonProperty("param_value")]
        public T RfidParameterValue { get; set; }
    }

    public class StartAsynceInventoryRequest
    {
        [JsonProperty("antennas")]
        [DefaultValue(new[] { 1 })]
        public int[] Antennas { get; set; }

        /// <summary>
        /// Left null, TagFilter and BankDataOpt are written as JSON null unless the serializer
        /// settings drop nulls.
        /// </summary>
        [JsonProperty("tag_filter")]
        public TagFilter TagFilter { get; set; }

        [JsonProperty("bank_data_option")]
        public BankDataOpt BankDataOpt { get; set; }
    }

    /// <summary>
    /// 재고 쿼리 요청 클래스
    /// </summary>
    public class GetInventoryRequest : StartAsynceInventoryRequest
    {
        /// <summary>
        /// As with the antennas default, this 2000 is not assigned automatically, so Timeout starts
        /// at 0.
        /// </summary>
        [JsonProperty("timeout")]
        [DefaultValue(2000)]
        public int Timeout { get; set; }
    }

    public class TagFilter
    {
        [JsonProperty("bank")]
        public int Bank { get; set; }
        [JsonProperty("start_bit")]
        public int StartBit { get; set; }
        [JsonProperty("mask")]
        public string Mask { get; set; }
        [JsonProperty("match")]
        public bool Match { get; set; }
    }

    /// <summary>
    /// One GpoState per output, so several outputs change in a single request.
    /// </summary>
    public class SetGpoRequest
    {
        [JsonProperty("gpo_states")]
        public GpoState[] GpoStates { get; set; }
    }

    public class GpoState
    {
        [JsonProperty("gpo")]
        public int Gpo { get; set; }
        [JsonProperty("state")]
        public int State { get; set; }
    }
}
