using Elvalin.Kiosk.SmartLocker.Device.Readers.RFID.Models.Http;
using Elvalin.Kiosk.SmartLocker.Device.Readers.RFID.Models.Http.ActiveMode;
using Elvalin.Kiosk.SmartLocker.Device.Readers.RFID.Models.Http.ParameterValues;

namespace Elvalin.Kiosk.SmartLocker.Device.Readers.RFID.Models;

/// <summary>
/// Commands and parameter access for one reader over HTTP; each method targets the path named in
/// its summary. GetParameterAsync parses the reply into ParameterResponse of T, while
/// GetRawParameterAsync returns the same reply as unparsed text for cases where the value shape is
/// not known. SetParameterAsync also returns the reply body as text, so callers must read the
/// result themselves. Timeout is in milliseconds and is shared by every call made through one
/// instance.
/// </summary>
public interface IHttpGate
{
    #region 命令


    /// <summary>
    ///  http-post:/reboot
    /// </summary>
    /// <returns></returns>
    Task<Response> RebootAsync();


    /// <summary>
    /// http-post:/gpi
    /// </summary>
    /// <returns></returns>
    Task<GetGpiResponse> GetGpiAsync();

    /// <summary>
    /// http-post:/gpo
    /// </summary>
    /// <returns></returns>
    Task<Response> SetGpoAsync(SetGpoRequest request);

    /// <summary>
    /// http-post:tags/realtime/tags
    /// <para>
    /// POST对象inventory_type
    /// single：盘存命令结束后，立即更新单次盘存结果
    /// auto：启动盘存命令后，每个设置的间隔周期，更新多次盘存结果
    /// </para>
    /// </summary>
    /// <returns></returns>
    Task<GetInventoryResponse> GetInventoryAsync(GetInventoryRequest request);

    /// <summary>
    /// http-post:/tags/realtime
    /// </summary>
    /// <returns></returns>
    Task<Response> StartAsyncInventoryAsync(StartAsynceInventoryRequest request);

    /// <summary>
    /// http-delete:/tags/realtime
    /// </summary>
    /// <returns>http-delete:/tags/realtime</returns>
    Task<Response> StopAsyncInventoryAsync();

    /// <summary>
    /// http-get:/tags
    /// </summary>
    /// <returns></returns>
    Task<GetInventoryResponse> GetAsyncTagsAsync();

    #endregion


    #region 参数

    /// <summary>
    /// 超时（毫秒）
    /// </summary>
    int Timeout { get; set; }


    /// <summary>
    /// http-get:/parameter
    /// </summary>
    /// <returns></returns>
    Task<ParameterResponse<T>> GetParameterAsync<T>(RfidParameterBase rfidParameter);

    /// <summary>
    /// http-get:/parameter
    /// </summary>
    /// <returns></returns>
    Task<string> GetRawParameterAsync(RfidParameterBase rfidParameter);

    /// <summary>
    /// http-post:/parameter
    /// </summary>
    /// <returns></returns>
    Task<string> SetParameterAsync<T>(RfidParameter<T> rfidParameter);

    #endregion
}
