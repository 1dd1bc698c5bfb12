using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace CyreNia.Droid
{
    /// <summary>
    /// Labels of the codes the server sends, from the code lists shipped with the app
    /// (Assets/codelists.json): "SAL" salary bands, "APPLSTA" statuses, "SEC" sectors, "TWRKEX"
    /// experience, "BNF" benefits, "APR" application requirements, "LANG" languages, and
    /// "STRINGS" for the other named texts. A code that is not listed is shown as it is.
    /// </summary>
    public static class LocalizationHelper
    {
        static readonly Lazy<Dictionary<string, Dictionary<string, string>>> codeLists =
            new Lazy<Dictionary<string, Dictionary<string, string>>>(Load);

        public static string GetDictionoryValue(string dictionary, string code)
        {
            Dictionary<string, string> list;
            string label;
            if (code != null && codeLists.Value.TryGetValue(dictionary, out list) && list.TryGetValue(code, out label))
            {
                return label;
            }
            return code;
        }

        public static string GetString(string key)
        {
            return GetDictionoryValue("STRINGS", key);
        }

        static Dictionary<string, Dictionary<string, string>> Load()
        {
            var folder = Path.GetDirectoryName(typeof(LocalizationHelper).Assembly.Location);
            var json = File.ReadAllText(Path.Combine(folder, "Assets", "codelists.json"));
            return JsonConvert.DeserializeObject<Dictionary<string, Dictionary<string, string>>>(json);
        }
    }
}
