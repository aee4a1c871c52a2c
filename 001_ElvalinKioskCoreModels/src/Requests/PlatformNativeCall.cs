/*
 * A call to an operation on a service object, with parameters and an event callback.
 */
using Elvalin.Kiosk.Core.Models.Events;
using Elvalin.Kiosk.Core.Models.Interfaces;

namespace Elvalin.Kiosk.Core.Models.Requests
{
    public class PlatformNativeCall
    {
        public IService Service { get; set; }

        public string Operation { get; set; }

        public EventCallback Callback { get; set; }

        public object Params { get; set; }

    }
}
