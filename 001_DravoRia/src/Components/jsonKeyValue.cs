/*
 * Pairs a JSON token with a JsonKeyType tag.
 */
using Newtonsoft.Json.Linq;

namespace DravoRia.Components
{
    public class jsonKeyValue
    {
        public JsonKeyType type;
        public JToken jsonToken;

        /// <summary>
        /// Casts the token to JObject; a token of another JSON type throws InvalidCastException.
        /// </summary>
        public JObject json { get => (JObject)jsonToken; }

        public jsonKeyValue(JToken j, JsonKeyType t)
        {
            jsonToken = j;
            type = t;
        }
    }
}
