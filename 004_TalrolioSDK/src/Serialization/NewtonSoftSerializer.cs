using Newtonsoft.Json;
using RestSharp.Serializers;

namespace Talrolio.SDK.Serialization
{
    /// <summary>
    /// Writes request bodies with Newtonsoft.Json, the same library that reads the responses.
    /// </summary>
    public class NewtonSoftSerializer : ISerializer
    {
        public NewtonSoftSerializer()
        {
            this.ContentType = "application/json";
        }

        public string ContentType { get; set; }

        public string Serialize(object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }
    }
}
