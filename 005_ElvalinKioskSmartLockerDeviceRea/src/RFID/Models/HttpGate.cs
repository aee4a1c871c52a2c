using Elvalin.Kiosk.SmartLocker.Device.Readers.RFID.Models.Http;
using Elvalin.Kiosk.SmartLocker.Device.Readers.RFID.Models.Http.ParameterValues;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading.Tasks;

namespace Elvalin.Kiosk.SmartLocker.Device.Readers.RFID.Models
{
    public class HttpGate : IHttpGate
    {
        /// <summary>
        /// Supplies Host and Port for every URL; only the Http part is read, so it must be
        /// non-null.
        /// </summary>
        private readonly RfidOptions _rfidOptions;

        /// <summary>
        /// تایم اوت بر حسب میلی ثانیه
        /// </summary>
        public int Timeout { get; set; }

        public HttpGate(RfidOptions rfidOptions)
        {
            _rfidOptions = rfidOptions;
        }

        /// <summary>
        /// The request's Timeout is the scan duration sent to the reader, separate from this
        /// class's HTTP Timeout, which has to exceed it for the reply to arrive in time.
        /// </summary>
        public async Task<GetInventoryResponse> GetInventoryAsync(GetInventoryRequest request)
        {
            string url = $"http://{_rfidOptions.Http.Host}:{_rfidOptions.Http.Port}/moduleapi/syncinventory";
            string json = JsonConvert.SerializeObject(request);
            string response = await SendAsync(url, json);
            var result = JsonConvert.DeserializeObject<GetInventoryResponse>(response);
            return result;
        }

        /// <summary>
        /// Returns only status fields; no tags come back from this call.
        /// </summary>
        public async Task<Http.Response> StartAsyncInventoryAsync(StartAsynceInventoryRequest request)
        {
            string url = $"http://{_rfidOptions.Http.Host}:{_rfidOptions.Http.Port}/moduleapi/startasyncinventory";
            string json = JsonConvert.SerializeObject(request);
            string response = await SendAsync(url, json);
            var result = JsonConvert.DeserializeObject<Http.Response>(response);
            return result;
        }

        public async Task<Http.Response> StopAsyncInventoryAsync()
        {
            string url = $"http://{_rfidOptions.Http.Host}:{_rfidOptions.Http.Port}/moduleapi/stopasyncinventory";
            string response = await SendAsync(url, null);
            var result = JsonConvert.DeserializeObject<Http.Response>(response);
            return result;
        }

        /// <summary>
        /// Reuses GetInventoryResponse, so the returned tags are read the same way as those from a
        /// blocking inventory.
        /// </summary>
        public async Task<GetInventoryResponse> GetAsyncTagsAsync()
        {
            string url = $"http://{_rfidOptions.Http.Host}:{_rfidOptions.Http.Port}/moduleapi/getasynctags";
            string response = await SendAsync(url, null);
            var result = JsonConvert.DeserializeObject<GetInventoryResponse>(response);
            return result;
        }

        /// <summary>
        /// Same paramget call as GetParameterAsync but returns the reply text unparsed, leaving the
        /// parsing to the caller.
        /// </summary>
        public async Task<string> GetRawParameterAsync(RfidParameterBase rfidParameter)
        {
            string url = $"http://{_rfidOptions.Http.Host}:{_rfidOptions.Http.Port}/moduleapi/paramget";
            string json = JsonConvert.SerializeObject(rfidParameter);
            return await SendAsync(url, json);
        }

        /// <summary>
        /// The caller picks T to match the parameter being read, for example HardwareInfo or
        /// ReaderNetworkSettings.
        /// </summary>
        public async Task<ParameterResponse<T>> GetParameterAsync<T>(RfidParameterBase rfidParameter)
        {
            string url = $"http://{_rfidOptions.Http.Host}:{_rfidOptions.Http.Port}/moduleapi/paramget";
            string json = JsonConvert.SerializeObject(rfidParameter);
            string response = await SendAsync(url, json);
            var result = JsonConvert.DeserializeObject<ParameterResponse<T>>(response);
            return result;
        }

        /// <summary>
        /// Returns the raw reply, so the caller has to parse err_code to learn whether the value
        /// was accepted.
        /// </summary>
        public async Task<string> SetParameterAsync<T>(RfidParameter<T> rfidParameter)
        {
            string url = $"http://{_rfidOptions.Http.Host}:{_rfidOptions.Http.Port}/moduleapi/paramset";
            string json = JsonConvert.SerializeObject(rfidParameter);
            return await SendAsync(url, json);
        }

        public async Task<GetGpiResponse> GetGpiAsync()
        {
            string url = $"http://{_rfidOptions.Http.Host}:{_rfidOptions.Http.Port}/moduleapi/getgpi";
            string response = await SendAsync(url, null);
            var result = JsonConvert.DeserializeObject<GetGpiResponse>(response);
            return result;
        }

        public async Task<Http.Response> RebootAsync()
        {
            string url = $"http://{_rfidOptions.Http.Host}:{_rfidOptions.Http.Port}/moduleapi/reboot";
            string response = await SendAsync(url, null);
            var result = JsonConvert.DeserializeObject<Http.Response>(response);
            return result;
        }

        public async Task<Http.Response> SetGpoAsync(SetGpoRequest request)
        {
            string url = $"http://{_rfidOptions.Http.Host}:{_rfidOptions.Http.Port}/moduleapi/setgpo";
            string json = JsonConvert.SerializeObject(request);
            string response = await SendAsync(url, json);
            var result = JsonConvert.DeserializeObject<Http.Response>(response);
            return result;
        }

        /// <summary>
        /// Creates and disposes a client on each call, so every request uses the current Timeout. A
        /// non-success HTTP status throws HttpRequestException.
        /// </summary>
        private async Task<string> SendAsync(string url, string json)
        {
            using HttpClient httpClient = new HttpClient();

            StringContent requestContent = null;
            // A null or empty json posts a request with no content, which the parameterless
            // endpoints rely on.
            if (!string.IsNullOrEmpty(json))
            {
                requestContent = new StringContent(json, Encoding.UTF8, "application/json");
            }

            // HttpClient rejects zero or negative spans. With RFIDDevice's default ScanInterval of
            // 250, this is 375 ms.
            httpClient.Timeout = TimeSpan.FromMilliseconds(Timeout);
            using var response = await httpClient.PostAsync(url, requestContent);

            // Check if the response was successful
            response.EnsureSuccessStatusCode();

            var content = await response.Content.ReadAsStringAsync();
            return content;
        }

    }
}
