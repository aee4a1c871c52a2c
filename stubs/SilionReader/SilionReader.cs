// Stand-in for a Silion UHF RFID reader (a device, not rebuilt): an HTTP server on a loopback
// address it is given, port 8080, serving the /moduleapi commands the reader services call
// (syncinventory, startasyncinventory, getasynctags, stopasyncinventory, reboot, paramset) from the
// antennas and tags its caller gives it. Formats: shared/PROTOCOL.md.
using System.Collections.Concurrent;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace SilionReaderStandIn
{
    /// <summary>
    /// Rssi in dBm, e.g. -45; BankData is sent when an inventory asks for bank data.
    /// </summary>
    public record ReaderTag(string Epc, int Antenna, int Rssi, string BankData = "");

    public class SilionReader : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();

        public SilionReader(string address)
        {
            Address = address;
            listener.Prefixes.Add($"http://{address}:8080/");
        }

        public string Address { get; }

        /// <summary>
        /// Antennas the reader has; a probe of any other antenna fails.
        /// </summary>
        public HashSet<int> Antennas { get; } = new HashSet<int>();

        public List<ReaderTag> Tags { get; } = new List<ReaderTag>();

        /// <summary>
        /// Whether an asynchronous inventory runs; a caller may set it to start one itself.
        /// </summary>
        public bool AsyncRunning { get; set; }

        /// <summary>
        /// Every command received, with its JSON body (null when it had none).
        /// </summary>
        public ConcurrentQueue<(string Command, JsonNode Body)> Requests { get; } = new ConcurrentQueue<(string, JsonNode)>();

        /// <summary>
        /// An error code a caller gives for the next request of a command, e.g. 100003 for a
        /// syncinventory; that request is answered with it and not carried out.
        /// </summary>
        public ConcurrentDictionary<string, int> NextErrors { get; } = new ConcurrentDictionary<string, int>();

        private int[] asyncAntennas = new int[0];
        private bool asyncBankData;

        public void Start()
        {
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        private void Serve()
        {
            try
            {
                while (true)
                {
                    var context = listener.GetContext();
                    var text = new StreamReader(context.Request.InputStream).ReadToEnd();
                    var command = context.Request.Url!.Segments.Last();
                    var body = text.Length > 0 ? JsonNode.Parse(text) : null;
                    Requests.Enqueue((command, body));
                    var reply = Answer(command, body);
                    context.Response.StatusCode = reply == null ? 404 : 200;
                    var bytes = Encoding.UTF8.GetBytes(reply?.ToJsonString() ?? "");
                    context.Response.ContentType = "application/json";
                    context.Response.OutputStream.Write(bytes);
                    context.Response.Close();
                }
            }
            catch (Exception)
            {
                // The listener was stopped.
            }
        }

        private JsonObject Answer(string command, JsonNode body)
        {
            var antennas = body?["antennas"]?.AsArray().Select(a => (int)a!).ToArray() ?? new int[0];
            lock (this)
            {
                if (NextErrors.TryRemove(command, out var error))
                    return Reply(command, error, "error");
                switch (command)
                {
                    case "syncinventory":
                        if (antennas.Any(a => !Antennas.Contains(a)))
                            return Reply(command, 100004, "antenna not connected");
                        return Reply(command, 0, "", TagsOn(antennas, body?["bank_data_option"] is JsonObject));
                    case "startasyncinventory":
                        if (AsyncRunning)
                            return Reply(command, 20010, "inventory already started");
                        AsyncRunning = true;
                        asyncAntennas = antennas;
                        asyncBankData = body?["bank_data_option"] is JsonObject;
                        return Reply(command, 0, "");
                    case "getasynctags":
                        if (!AsyncRunning)
                            return Reply(command, 100009, "inventory is not running");
                        return Reply(command, 0, "", TagsOn(asyncAntennas, asyncBankData));
                    case "stopasyncinventory":
                        AsyncRunning = false;
                        return Reply(command, 0, "");
                    case "reboot":
                        AsyncRunning = false;
                        return Reply(command, 0, "");
                    case "paramset":
                        return Reply(command, 0, "");
                    default:
                        return null;
                }
            }
        }

        private JsonArray TagsOn(int[] antennas, bool bankData)
        {
            var now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            return new JsonArray(Tags.Where(t => antennas.Contains(t.Antenna)).Select(t => (JsonNode)new JsonObject
            {
                ["epc"] = t.Epc,
                ["tid"] = "",
                ["bank_data"] = bankData ? t.BankData : "",
                ["antenna"] = t.Antenna,
                ["read_count"] = 1,
                ["protocol"] = 1,
                ["rssi"] = t.Rssi,
                ["firstseen_timestamp"] = now,
                ["lastseen_timestamp"] = now
            }).ToArray());
        }

        private static JsonObject Reply(string command, int errCode, string errString, JsonArray result = null)
        {
            return new JsonObject
            {
                ["reader_name"] = "SilionReaderStandIn",
                ["op_type"] = command,
                ["err_code"] = errCode,
                ["err_string"] = errString,
                ["result"] = result ?? new JsonArray()
            };
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
