// Stand-in for the missing Jalnora.Common.Localization library: a resource manager that keeps
// the strings it has looked up.
using System.Collections.Concurrent;
using System.Globalization;
using System.Reflection;
using System.Resources;

namespace Jalnora.Common.Localization
{
    public class CachingResourceManager : ResourceManager
    {
        private readonly ConcurrentDictionary<string, string> _Cache = new ConcurrentDictionary<string, string>();

        public CachingResourceManager(string baseName, Assembly assembly) : base(baseName, assembly)
        {
        }

        public override string GetString(string name, CultureInfo culture)
        {
            string key = (culture ?? CultureInfo.CurrentUICulture).Name + "|" + name;
            return _Cache.GetOrAdd(key, k => base.GetString(name, culture));
        }
    }
}
