/*
 * Task-queue contract: queues are added, emptied and removed through request objects. AddTask
 * returns a TaskQueueAddResponse, tasks can be cancelled, and GetTasksByTag and GetTaskRunInfo
 * query them. RemoveQueueAsync and CancelTaskAsync return void; RegisterAndRun is the only member
 * returning a Task.
 */
using Elvalin.Kiosk.Core.Models.Requests.TaskQueue;
using Elvalin.Kiosk.Core.Models.Responses.TaskQueue;
using System.Threading.Tasks;

namespace Elvalin.Kiosk.Core.Models.Interfaces
{
    public interface ITaskQueue
    {
        void AddQueue(TaskQueueAddRequest request);

        void EmptyQueue(TaskQueueEmptyRequest request);

        void RemoveQueue(TaskQueueEmptyRequest request);

        void RemoveQueueAsync(TaskQueueEmptyRequest request);

        TaskGetInfoResponse GetInfo();

        TaskGetInfoTaskState[] GetTasksByTag(TaskQueueGetByTagRequest request);

        TaskStateResponse GetTaskRunInfo(TaskInfoRequest request);

        TaskQueueAddResponse AddTask(TaskAddRequest request);

        void CancelTask(TaskInfoRequest request);

        void CancelTaskAsync(TaskInfoRequest request);

        Task RegisterAndRun(TaskAddRequest request);
    }
}
