using SdkApi.Modules.Zenrivan.C001.Device.Msg;
using System.Collections.Generic;

namespace SdkApi.Modules.Zenrivan.C001.Device.Res
{
    /// <summary>
    /// 485   初始化返回JSON
    /// </summary>
    public class Res485Initialization : ResBase
    {
        public InitializationModel Initialization { get; set; }

        /// <summary>
        /// The JSON model stays null here until the caller deserialises it.
        /// </summary>
        internal Res485Initialization(ReqBase msg, string ip)
        {
            NotifyAdditiveAttributeA(msg, ip);
        }

    }
    /// <summary>
    /// Field names match the device JSON keys in lower case, so renaming them breaks
    /// deserialisation.
    /// </summary>
    public class InitializationModel
    {
        /// <summary>
        /// 总锁数
        /// </summary>
        public int lock_num { get; set; }

        /// <summary>
        /// 扩展柜数
        /// </summary>
        public int board_num { get; set; }

        /// <summary>
        /// 集合
        /// </summary>
        public List<StaModel> sta { get; set; }

    }

    /// <summary>
    /// Per expansion cabinet entry; start and end bound its enabled sub-cabinets.
    /// </summary>
    public class StaModel
    {
        /// <summary>
        /// 扩展柜地址
        /// </summary>
        public int addr { get; set; }

        /// <summary>
        /// 扩展柜锁数
        /// </summary>
        public int num { get; set; }

        /// <summary>
        /// 开启的子柜开始位置
        /// </summary>
        public int start { get; set; }

        /// <summary>
        /// 开启的子柜结束位置
        /// </summary>
        public int end { get; set; }

    }
}
