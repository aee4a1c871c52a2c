/*
 * Cache contract of four key operations. Reads, existence checks and deletes share
 * CacheGetKeyRequest, while writes take CacheSetKeyRequest. Each operation carries a
 * PlatformOperation description.
 */
using Elvalin.Kiosk.Core.Models.Requests.Cache;
using System.Linq;

namespace Elvalin.Kiosk.Core.Models.Interfaces
{
    public interface ICache
    {
        [Helpers.PlatformOperation(description = "Delete key from cache")]
        void DeleteKey(CacheGetKeyRequest request);

        [Helpers.PlatformOperation(description = "Get cached value")]
        string GetKey(CacheGetKeyRequest request);

        [Helpers.PlatformOperation(description = "Get if the key exists")]
        bool IsKeySet(CacheGetKeyRequest request);

        [Helpers.PlatformOperation(description = "Set key in cache")]
        void SetKey(CacheSetKeyRequest request);
    }
}
