/*
 * Reply to a session start request, echoing the user and locker external ids with a date, a
 * message and an optional session Guid.
 */
using Elvalin.Kiosk.SmartLocker.Models.Database;
using System;

namespace Elvalin.Kiosk.SmartLocker.Models.Exchange
{
    public class ExchangeSessionStartResponse
    {
        /// <summary>
        /// Derived only from ResultCode: true just for Success.
        /// </summary>
        public bool Result
        {
            get { return ResultCode == SessionStartResultEnum.Success; }
        }
        public SessionStartResultEnum ResultCode { get; set; }
        public string Message { get; set; }
        public DateTime Date { get; set; }
        public string UserExternalId { get; set; }
        public string LockerExternalId { get; set; }

        public Guid? SessionId { get; set; }
    }
}
