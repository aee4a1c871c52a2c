using Elvalin.Kiosk.SmartLocker.Device.Readers.RFID.Models.Http;
using System.Threading.Tasks;

using Elvalin.Kiosk.SmartLocker.Device.Readers.RFID.Models.Http.ParameterValues;
using System.Net.Http;
using System.Threading;

namespace Elvalin.Kiosk.SmartLocker.Device.Readers.RFID.Models
{
    public interface IHttpGate
    {
        /// <summary>
        /// Shared by all requests on this gate; the unit is not fixed here, and the mock sets it in
        /// milliseconds.
        /// </summary>
        public int Timeout { get; set; }
        /// <summary>
        /// 채널 재고 요청
        /// </summary>
        Task<GetInventoryResponse> GetInventoryAsync(GetInventoryRequest request);

        /// <summary>
        /// 파라메터를 요청하는 함수
        /// </summary>
        Task<ParameterResponse<T>> GetParameterAsync<T>(RfidParameterBase rfidParameter);

        /// <summary>
        /// 파라메터를 요청하는 함수
        /// </summary>
        Task<string> GetRawParameterAsync(RfidParameterBase rfidParameter);

        /// <summary>
        /// 파라메터를 설정하는 함수
        /// </summary>
        Task<string> SetParameterAsync<T>(RfidParameter<T> rfidParameter);

        /// <summary>
        /// 장비의 리셋을 요청하는 함수
        /// </summary>
        Task<Response> RebootAsync();

        /// <summary>
        /// GPI 정보를 요청하는 함수
        /// </summary>
        Task<GetGpiResponse> GetGpiAsync();

        /// <summary>
        /// GPO 정보를 설정하는 함수
        /// </summary>
        Task<Response> SetGpoAsync(SetGpoRequest request);

        /// <summary>
        /// 비동기 재고 쿼리를 시작하는 함수
        /// </summary>
        Task<Response> StartAsyncInventoryAsync(StartAsynceInventoryRequest request);

        /// <summary>
        /// 비동기 재고 쿼리를 중지하는 함수
        /// </summary>
        Task<Response> StopAsyncInventoryAsync();

        /// <summary>
        /// 비동기로 읽은 태그 정보를 가져오는 함수
        /// </summary>
        Task<GetInventoryResponse> GetAsyncTagsAsync();
    }
    
    /// <summary>
    /// RFID 장비 상태 정보
    /// </summary>
    internal enum RfidDeviceState : int
    {
        /// <summary>
        /// The values rise from 0 in the order listed, so inserting a member shifts every later
        /// value.
        /// </summary>
        Offline = 0,  //오프라인
        Idle,         //대기중(오류)
        ChannelScan,  //채널스캐닝
        Inventory,    //재고조회
        Error         //채널 오류
    }
}
