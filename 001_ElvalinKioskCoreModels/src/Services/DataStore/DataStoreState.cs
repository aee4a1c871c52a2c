/*
 * In-memory string key-value store that can be read by key or by key prefix, changed, cloned and
 * merged. Clone gives a copy that can change apart from the original. Merge copies the entries of
 * another state over this one.
 */
using Elvalin.Kiosk.Core.Models.Data;
using System.Collections.Generic;
using System.Linq;

namespace Elvalin.Kiosk.Core.Models.Services.DataStore
{
    public class DataStoreState
    {
        private Dictionary<string, string> values = new Dictionary<string, string>();

        public DataStoreState()
        {
        }

        public DataStoreState(Dictionary<string, string> vals)
        {
            // Uses the passed dictionary itself, not a copy, so later changes on either side show
            // in both.
            values = vals;
        }

        public DataStoreState Clone()
        {
            // Copies the dictionary, so SetKey or DeleteKey on the clone leaves this state
            // unchanged; string values are immutable, so sharing them is harmless.
            return new DataStoreState(new Dictionary<string, string>(values));
        }

        public virtual string GetValue(string key)
        {
            // A missing key yields null rather than throwing.
            if (values.ContainsKey(key))
                return values[key];
            else
                return null;
        }

        /// <summary>
        /// Returns every entry whose key starts with the prefix: with keys a.b, a.c and b.a,
        /// GetSubTree("a.") returns a.b and a.c.
        /// </summary>
        public virtual KeyValuePairs GetSubTree(string key)
        {
            return new KeyValuePairs()
            {
                List = values.Where(t => t.Key.StartsWith(key))
                       .Select(t => new KeyValue() { Key = t.Key, Value = t.Value }).ToList()
            };
        }

        public void SetKey(string key, string value)
        {
            if (values.ContainsKey(key))
                values[key] = value;
            else
                values.Add(key, value);
        }

        public void DeleteKey(string key)
        {
            if (values.ContainsKey(key))
                values.Remove(key);
        }

        /// <summary>
        /// Entries in newValues overwrite equal keys here, and keys found only here remain, so a
        /// merge never deletes anything.
        /// </summary>
        public void Merge(DataStoreState newValues)
        {
            foreach (var item in newValues.values)
            {
                SetKey(item.Key, item.Value);
            }
        }
    }
}
