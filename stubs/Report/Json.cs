// Stand-in for jp.co.systembase.json of the third-party report renderer: reads a layout file (.rrpt, JSON).
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace jp.co.systembase.json
{
    public static class Json
    {
        public static object Read(string path)
        {
            return JsonConvert.DeserializeObject<Dictionary<string, object>>(File.ReadAllText(path));
        }
    }
}
