/*
 * Registers AutoMapper maps between request models, service models and response models. These
 * cover task queue entries, event subscriptions, log records, platform commands, generic responses
 * and message bus topics. Pairs without explicit ForMember rules rely on AutoMapper matching
 * member names, so renaming a member on either side silently leaves it unmapped.
 */
using Elvalin.Kiosk.Core.Models.Helpers;
using Elvalin.Kiosk.Core.Models.Requests;
using Elvalin.Kiosk.Core.Models.Requests.EventDispatcher;
using Elvalin.Kiosk.Core.Models.Requests.PlatformLog;
using Elvalin.Kiosk.Core.Models.Requests.TaskQueue;
using Elvalin.Kiosk.Core.Models.Responses;
using Elvalin.Kiosk.Core.Models.Responses.TaskQueue;
using Elvalin.Kiosk.Core.Models.Services.EventDispatcher;
using Elvalin.Kiosk.Core.Models.Services.Messages;
using Elvalin.Kiosk.Core.Models.Services.PlatformLog;
using Elvalin.Kiosk.Core.Models.Services.TaskQueque;
using AutoMapper;

namespace Elvalin.Kiosk.Core.Models.Converters
{
    public class MappingProfile : Profile
    {
        public MappingProfile()
        {
            #region Task Queue
            // Relies entirely on matching member names between the add request and the stored
            // task.
            CreateMap<TaskAddRequest, TaskInfo>();

            // Retried must be mapped explicitly because its source is named RetryCounter. The
            // other three rules restate name matches.
            CreateMap<TaskInfo, TaskGetInfoTask>()
                .ForMember(dest => dest.Name, opt => opt.MapFrom(src => src.Name))

                .ForMember(dest => dest.Options, opt => opt.MapFrom(src => src.Options))

                .ForMember(dest => dest.Id, opt => opt.MapFrom(src => src.Id))

                .ForMember(dest => dest.Retried, opt => opt.MapFrom(src => src.RetryCounter));

            // RunAt uses Created plus Delay milliseconds when the task is waiting or has no start
            // time, otherwise it uses Started, both as Unix milliseconds. For example, Created at
            // 10:00:00 with Delay 5000 gives 10:00:05. Started and Finished stay null until set.
            // Task reuses the TaskInfo to TaskGetInfoTask map above.
            CreateMap<TaskInfo, TaskGetInfoTaskState>()
                .ForMember(dest => dest.State, opt => opt.MapFrom(src => src.State))

                .ForMember(dest => dest.RunAt, opt => opt.MapFrom(src => src.State == Enums.TaskStateEnum.Waiting || !src.Started.HasValue ? src.Created.AddMilliseconds(src.Delay).UnixTimeMillisecons() : src.Started.Value.UnixTimeMillisecons()))

                .ForMember(dest => dest.Started, opt => opt.MapFrom(src => src.Started.HasValue ? src.Started.Value.UnixTimeMillisecons() : null as long?))

                .ForMember(dest => dest.Finished, opt => opt.MapFrom(src => src.Finished.HasValue ? src.Finished.Value.UnixTimeMillisecons() : null as long?))

                .ForMember(dest => dest.Task, opt => opt.MapFrom(src => src));

            #endregion

            #region EventDispatcher
            // Copies members by name into a new subscription.
            CreateMap<AttachEventHandlerRequest, EventSubscription>();

            // The handler is rebuilt as a platform command from the service's Name plus the
            // request handler's Operation and Params.
            CreateMap<AttachNativeEventHandlerRequest, EventSubscription>()
                .ForMember(dest => dest.Handler, opt => opt.MapFrom(src => new PlatformApiCommand
                {
                    Service = src.Service.Name,
                    Operation = src.Handler.Operation,
                    Params = src.Handler.Params
                }));
            #endregion

            #region Logs
            CreateMap<LogRequest, LogRecord>();
            #endregion

            #region PlatformApiCommand
            // Data is filled from Params after the name-based mapping, since the two names differ.
            CreateMap<PlatformApiCommand, Data.PlatformCommand>().AfterMap((src, dest) =>
            {
                dest.Data = src.Params;
            });
            #endregion

            #region Responses
            // Open generic map, so every PlatformResponse<T> maps to the non-generic
            // PlatformResponse by member names.
            CreateMap(typeof(PlatformResponse<>), typeof(PlatformResponse));

            CreateMap(typeof(PlatformErrorResponse<>), typeof(PlatformErrorResponse));
            #endregion

            #region Message Bus
            // Both message bus maps rely only on matching member names.
            CreateMap<TopicsConfig, TopicInfo>();

            CreateMap<TopicSubscription, TopicClientAuthentication>();
            #endregion
        }
    }
}
