// Stand-in for the fastJSON library, which no package registry serves: only the members the project
// calls (Parse, ToJSON), handed on to Newtonsoft.Json. Parse gives fastJSON's shapes:
// Dictionary<string, object> for an object, List<object> for an array, string/long/double/bool/null.
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace fastJSON
{
    public static class JSON
    {
        public static object Parse(string json)
        {
            return ToPlain(JToken.Parse(json));
        }

        public static string ToJSON(object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }

        private static object ToPlain(JToken token)
        {
            switch (token.Type)
            {
                case JTokenType.Object:
                    return ((JObject)token).Properties().ToDictionary(p => p.Name, p => ToPlain(p.Value));
                case JTokenType.Array:
                    return token.Select(ToPlain).ToList();
                case JTokenType.Null:
                case JTokenType.Undefined:
                    return null;
                default:
                    return ((JValue)token).Value;
            }
        }
    }
}
