/*
 * Writes an array of queues as one JSON object keyed by queue name. Each value is that queue's
 * tasks, serialized through the current serializer. Reading throws NotSupportedException.
 */
using Elvalin.Kiosk.Core.Models.Responses.TaskQueue;
using Newtonsoft.Json;
using System;

namespace Elvalin.Kiosk.Core.Models.Converters
{
    public class TaskGetInfoQueueConverter : JsonConverter<TaskGetInfoQueue[]>
    {
        public override TaskGetInfoQueue[] ReadJson(JsonReader reader, Type objectType, TaskGetInfoQueue[] existingValue, bool hasExistingValue, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }

        public override void WriteJson(JsonWriter writer, TaskGetInfoQueue[] value, JsonSerializer serializer)
        {
            writer.WriteStartObject();

            foreach (var item in value)
            {
                writer.WritePropertyName(item.Name);

                // Queues sharing a name produce repeated property keys in the output object.
                serializer.Serialize(writer, item.Tasks);
            }

            writer.WriteEndObject();
        }
    }
}
