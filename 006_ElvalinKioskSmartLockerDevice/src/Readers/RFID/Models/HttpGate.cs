/*
 * Sends commands to an RFID module over HTTP. Each public method builds a URL from the configured
 * host and port plus a /moduleapi/ path, serializes its request to JSON where there is one, and
 * hands both to SendAsync. SendAsync first calls CheckDelay, which uses LastRequestTime (shared
 * across every call) to space requests out. It then POSTs with a new HttpClient limited by Timeout
 * and returns the raw body. Callers get that body either as a string or deserialized with
 * Newtonsoft.Json into the matching response type.
 */
using System.Net.Http;
using Elvalin.Kiosk.Core.Models.Interfaces;
using Elvalin.Kiosk.SmartLocker.Device.Readers.RFID.Models.Http;
using Elvalin.Kiosk.SmartLocker.Device.Silion.RFID.Models.Http;
using Newtonsoft.Json;

namespace Elvalin.Kiosk.SmartLocker.Device.Readers.RFID.Models;

public class HttpGate : IHttpGate
{
    private readonly RfidOptions _rfidOptions;
    /// <summary>
    /// Per-request limit in milliseconds, read on every send and defaulting to zero. It must be set
    /// positive, or to -1 for no limit, because zero makes the HttpClient.Timeout setter throw.
    /// </summary>
    public int Timeout { get; set; }
    private IPlatformLogger Logger { get; }

    /// <summary>
    /// Start time of the previous request. MinValue makes the first gap huge, so the first request
    /// is never delayed.
    /// </summary>
    private DateTime LastRequestTime = DateTime.MinValue; 
    
    public HttpGate(RfidOptions rfidOptions, IPlatformLogger log)
    {
        _rfidOptions = rfidOptions;
        Logger = log;
    }

    /// <summary>
    /// Waits a fixed 50 ms, not the remaining time, when less than 50 ms have passed since the last
    /// send. For example, a call 20 ms after the previous one waits the full 50 ms. The stored time
    /// is taken before the wait, so the next gap is measured from that earlier moment.
    /// </summary>
    private async Task CheckDelay()
    {
        var curr = DateTime.Now;

        var ts = (curr - LastRequestTime).TotalMilliseconds;
        if (ts < 50.0)
        {
            await Task.Delay(50);
        }
        
        LastRequestTime = curr;
    }
    
    public async Task<GetInventoryResponse> GetInventoryAsync(GetInventoryRequest request)
    {
        var url = $"http://{_rfidOptions.Http.Host}:{_rfidOptions.Http.Port}/moduleapi/syncinventory";
        var json = JsonConvert.SerializeObject(request);

        var response = await SendAsync(url, json);
        
        var result = JsonConvert.DeserializeObject<GetInventoryResponse>(response);
        return result;
    }
    
    public async Task<Response> StartAsyncInventoryAsync(StartAsynceInventoryRequest request)
    {
        var url = $"http://{_rfidOptions.Http.Host}:{_rfidOptions.Http.Port}/moduleapi/startasyncinventory";
        var json = JsonConvert.SerializeObject(request);

        var response = await SendAsync(url, json);
        
        var result = JsonConvert.DeserializeObject<Response>(response);
        return result;
    }
    
    public async Task<Response> StopAsyncInventoryAsync()
    {
        var url = $"http://{_rfidOptions.Http.Host}:{_rfidOptions.Http.Port}/moduleapi/stopasyncinventory";

        // With no body, SendAsync passes null content, so the module receives an empty POST.
        var response = await SendAsync(url, null);
        
        var result = JsonConvert.DeserializeObject<Response>(response);
        return result;
    }
    
    public async Task<GetInventoryResponse> GetAsyncTagsAsync()
    {
        var url = $"http://{_rfidOptions.Http.Host}:{_rfidOptions.Http.Port}/moduleapi/getasynctags";

        var response = await SendAsync(url, null);
        
        var result = JsonConvert.DeserializeObject<GetInventoryResponse>(response);
        return result;
    }

    /// <summary>
    /// Calls the same paramget endpoint as GetParameterAsync but returns the body unparsed, for
    /// callers that interpret it themselves.
    /// </summary>
    public async Task<string> GetRawParameterAsync(RfidParameterBase rfidParameter)
    {
        var url = $"http://{_rfidOptions.Http.Host}:{_rfidOptions.Http.Port}/moduleapi/paramget";
        var json = JsonConvert.SerializeObject(rfidParameter);
        var response = await SendAsync(url, json);
        return response;
    }

    public async Task<ParameterResponse<T>> GetParameterAsync<T>(RfidParameterBase rfidParameter)
    {
        var url = $"http://{_rfidOptions.Http.Host}:{_rfidOptions.Http.Port}/moduleapi/paramget";
        var json = JsonConvert.SerializeObject(rfidParameter);
        var response = await SendAsync(url, json);
        
        var result = JsonConvert.DeserializeObject<ParameterResponse<T>>(response);
        return result;
    }
    
    public async Task<string> SetParameterAsync<T>(RfidParameter<T> rfidParameter)
    {
        var url = $"http://{_rfidOptions.Http.Host}:{_rfidOptions.Http.Port}/moduleapi/paramset";
        var json = JsonConvert.SerializeObject(rfidParameter);
        var response = await SendAsync(url, json);
        return response;
    }
    
    public async Task<GetGpiResponse> GetGpiAsync()
    {
        var url = $"http://{_rfidOptions.Http.Host}:{_rfidOptions.Http.Port}/moduleapi/getgpi";

        var response = await SendAsync(url, null);

        var result = JsonConvert.DeserializeObject<GetGpiResponse>(response);
        return result;
    }

    public async Task<Response> RebootAsync()
    {
        var url = $"http://{_rfidOptions.Http.Host}:{_rfidOptions.Http.Port}/moduleapi/reboot";

        var response = await SendAsync(url, null);

        var result = JsonConvert.DeserializeObject<Response>(response);
        return result;
    }
    
    public async Task<Response> SetGpoAsync(SetGpoRequest request)
    {
        var url = $"http://{_rfidOptions.Http.Host}:{_rfidOptions.Http.Port}/moduleapi/setgpo";
        var json = JsonConvert.SerializeObject(request);

        var response = await SendAsync(url, json);
        
        var result = JsonConvert.DeserializeObject<Response>(response);
        return result;
    }

    /// <summary>
    /// Throws HttpRequestException on a non-success status and TaskCanceledException when Timeout
    /// elapses. A null or empty json sends no body and logs only the URL.
    /// </summary>
    private async Task<string> SendAsync(string url, string? json)
    {
        await CheckDelay();

        using var httpClient = new HttpClient();
        httpClient.Timeout = TimeSpan.FromMilliseconds(Timeout);
        StringContent? requestContent = null;
        if (!String.IsNullOrEmpty(json))
        {
            requestContent = new StringContent(json, System.Text.Encoding.UTF8, "application/json");
        }
        Logger.LogTrace("RFID request: " + url + (String.IsNullOrEmpty(json) ? "" : (" data: "+ json)));
        using var response = await httpClient.PostAsync(url, requestContent);

        response.EnsureSuccessStatusCode();

        var content = await response.Content.ReadAsStringAsync();
        Logger.LogTrace("RFID response: " + content);
        return content;
    }
}
