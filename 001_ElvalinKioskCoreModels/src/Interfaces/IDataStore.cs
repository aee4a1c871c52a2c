/*
 * Key store contract: set, delete, read as string, and IncKey, which returns an int. Each method
 * takes its own request type.
 */
using Elvalin.Kiosk.Core.Models.Requests.DataStore;

namespace Elvalin.Kiosk.Core.Models.Interfaces
{
    public interface IDataStore
    {
        void SetKey(DataStoreTransactionSetKey request);
        void DeleteKey(DataStoreTransactionKey request);
        int IncKey(DataStoreIncKey request);
        string GetKey(DataStoreGetKey request);
    }
}
