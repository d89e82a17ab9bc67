using System.Collections.Generic;

namespace Talrolio.SDK.Models
{
    /// <summary>
    /// A dictionary that travels as a JSON object of its keys and values.
    /// </summary>
    public class SerializableDictionary<TKey, TValue> : Dictionary<TKey, TValue>
    {
    }
}
