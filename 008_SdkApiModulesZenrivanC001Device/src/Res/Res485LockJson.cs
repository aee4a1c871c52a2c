/*
 * Carries a 485 lock-state reply whose body is JSON. LockState holds a board count, a total and a
 * list of address and state string pairs. The only constructor just copies base frame data from
 * the request and IP, so LockState stays null until something assigns it.
 */
using Newtonsoft.Json;
using SdkApi.Modules.Zenrivan.C001.Device.Msg;
using System;
using System.Collections.Generic;

namespace SdkApi.Modules.Zenrivan.C001.Device.Res
{
    /// <summary>
    /// 485锁状态查询-中锁 JSON 应答
    /// </summary>
    public class Res485LockJson : ResBase
    {
        /// <summary>
        /// 中锁是否正常打开  一个锁总会回应
        /// </summary>
        public LockState LockState { get; set; }

        internal Res485LockJson(ReqBase msg, string ip)
        {
            NotifyAdditiveAttributeA(msg, ip);
        }

    }
    public class LockState
    {
        public int board_num { get; set; }

        public int total { get; set; }

        public List<StateModel> sta { get; set; }

    }

    public class StateModel
    {
        public String addr { get; set; }

        public String state { get; set; }

    }

}
