/*
 * Entity for a named settings profile of a DeviceModel, shared by the Devices that use it. Its
 * ProfileConfig lives in memory as Data and is stored as a JSON string through ProfileData.
 */
using Elvalin.Kiosk.SmartLocker.Models.Configuration;
using Newtonsoft.Json;
using Swashbuckle.AspNetCore.Annotations;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Elvalin.Kiosk.SmartLocker.Models.Database
{
    public class DeviceProfile
    {
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public int DeviceModelId { get; set; }
        [JsonIgnore]
        [SwaggerIgnore]
        public string ProfileData
        {
            get
            {
                // Serializes the current Data on every read, so edits made to Data reach the
                // stored string the next time it is read.
                return JsonConvert.SerializeObject(Data);
            }
            set
            {
                // Null or malformed JSON makes Newtonsoft throw, and the exception is swallowed
                // here, so Data keeps its previous value.
                try
                {
                    Data = JsonConvert.DeserializeObject<ProfileConfig>(value);
                }
                catch { }
            }
        }
        [JsonIgnore]
        [SwaggerIgnore]
        public DeviceModel DeviceModel { get; set; }
        [JsonIgnore]
        [SwaggerIgnore]
        public virtual List<Device> Devices { get; set; }
        /// <summary>
        /// Starts as an empty ProfileConfig and can be replaced only through the ProfileData
        /// setter.
        /// </summary>
        [NotMapped]
        public ProfileConfig Data { get; private set; } = new ProfileConfig();
    }
}
