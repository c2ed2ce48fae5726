// Stand-in for the maker's utility library (WPF.SphinX.Utility), which is not on NuGet:
// reads one setting from the program's JSON data file with Newtonsoft.Json.
using System.IO;
using Newtonsoft.Json.Linq;

namespace WPF.SphinX.Utility.Xml
{
    public class XmlFactory
    {
        private readonly string path;

        private XmlFactory(string path)
        {
            // The program builds its paths with Windows backslashes; use this system's separator.
            this.path = path.Replace('\\', Path.DirectorySeparatorChar);
        }

        public static XmlFactory GetInstance(string path)
        {
            return new XmlFactory(path);
        }

        /// <summary>
        /// The value under the top-level key, or default(T) when the key is absent.
        /// </summary>
        public T Get<T>(string key)
        {
            var token = JObject.Parse(File.ReadAllText(path))[key];
            return token == null ? default(T) : token.ToObject<T>();
        }
    }
}
