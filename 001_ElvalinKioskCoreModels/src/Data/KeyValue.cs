namespace Elvalin.Kiosk.Core.Models.Data
{
    /// <summary>
    /// One named value; Value may itself be a KeyValuePairs, which KeyValueJsonConverter writes
    /// as a child object.
    /// </summary>
    public class KeyValue
    {
        public string Key { get; set; }

        public object Value { get; set; }
    }
}
