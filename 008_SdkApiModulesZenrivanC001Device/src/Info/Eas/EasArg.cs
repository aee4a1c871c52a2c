/*
 * Holds the EAS check settings: which tag area, start address, length, value and mask to match,
 * and, for a match that succeeds or fails, a time and the GPO number and value pairs to apply.
 */
namespace SdkApi.Modules.Zenrivan.C001.Device.Info.Eas
{
    public  class EasArg
    {
        /// <summary>
        /// EAS检测开关 true开 false关
        /// </summary>
        public string eas_status {  get; set; }
        public string match_area {  get; set; }
        public int start_addr { get; set; }
        public int match_len { get; set; }
        public string match_value {  get; set; }
        public string match_mask {  get; set; }
        public int match_ok_do_time { get; set; }
        /// <summary>
        /// Both GPO lists start empty rather than null, so callers can add entries without creating
        /// the list first.
        /// </summary>
        public List<EasGpoArg> match_ok { get; set; }
                              = new List<EasGpoArg>();

        public int match_fail_do_time { get; set; }
        public List<EasGpoArg> match_fail { get; set; }
                             = new List<EasGpoArg>();
    }

    public  class EasGpoArg
    {
        public int gpo_num { get; set; }

        public int gpo_value { get; set; }
    }
}
