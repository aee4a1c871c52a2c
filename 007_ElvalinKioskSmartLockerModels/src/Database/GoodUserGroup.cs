/*
 * Join row linking one Good to one UserGroup by their ids, with both navigations hidden from JSON
 * and Swagger output.
 */
using Newtonsoft.Json;
using Swashbuckle.AspNetCore.Annotations;

namespace Elvalin.Kiosk.SmartLocker.Models.Database
{
    public class GoodUserGroup
    {
        public int UserGroupId { get; set; }
        [JsonIgnore]
        [SwaggerIgnore]
        public UserGroup UserGroup { get; set; }
        public int GoodId { get; set; }
        [JsonIgnore]
        [SwaggerIgnore]
        public Good Good { get; set; }
    }
}
