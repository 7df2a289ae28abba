// Stand-in for Google's Gson, handing on to System.Text.Json.
using System.Text.Json;

namespace com.google.gson
{
    public class Gson
    {
        public string toJson(object src)
        {
            return JsonSerializer.Serialize(src);
        }
    }
}
