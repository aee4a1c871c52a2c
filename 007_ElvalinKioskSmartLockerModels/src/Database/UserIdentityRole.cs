/*
 * Join entities for many-to-many links: users to groups and roles to permissions. Each holds both
 * ids plus navigation objects that JSON and Swagger output leave out. Serialised forms therefore
 * carry only the ids.
 */
using Newtonsoft.Json;
using Swashbuckle.AspNetCore.Annotations;
using System.ComponentModel.DataAnnotations;

namespace Elvalin.Kiosk.SmartLocker.Models.Database
{
    public class UserGroupUser
    {
        public int UserGroupId { get; set; }
        [JsonIgnore]
        [SwaggerIgnore]
        public UserGroup UserGroup {get; set; }

        public int UserIdentityId { get; set; }
        [JsonIgnore]
        [SwaggerIgnore]
        public User UserIdentity { get; set; }
    }

    public class UserRolePermission
    {
        public int RoleId { get; set; }

        [JsonIgnore]
        [SwaggerIgnore]
        public UserRole Role {get; set; }

        public int PermissionId {get; set; }

        [JsonIgnore]
        [SwaggerIgnore]
        public Permission Permission {get; set;}
    }
}
