// Stand-in for the console's Branding: the product's named properties.
using System.Collections.Generic;

namespace GfiAppFramework
{
    public class Branding
    {
        static readonly Dictionary<string, string> m_properties = new Dictionary<string, string>
        {
            { "ServiceName", "esmdlibm" },
        };

        public string GetProperty(string name)
        {
            string value;
            return m_properties.TryGetValue(name, out value) ? value : "";
        }
    }
}
