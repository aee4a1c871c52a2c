/*
 * Reply to a session stop request, with a message, a date, the user and locker external ids and an
 * optional session Guid.
 */
using Elvalin.Kiosk.SmartLocker.Models.Database;
using System;

namespace Elvalin.Kiosk.SmartLocker.Models.Exchange
{
    public class ExchangeSessionStopResponse
    {
        /// <summary>
        /// Computed from ResultCode, true only when it is Success.
        /// </summary>
        public bool Result
        {
            get { return ResultCode == SessionStopResultEnum.Success; }
        }
        public string Message { get; set; }
        public SessionStopResultEnum ResultCode { get; set; }
        public DateTime Date { get; set; }
        public string UserExternalId { get; set; }
        public string LockerExternalId { get; set; }

        public Guid? SessionId { get; set; }
    }
}
