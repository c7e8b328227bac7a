// Stand-in for the settings library's configuration store: the general settings (licence key,
// user rights, encryption settings, database connections) are read from settings.xml in the data
// folder on every access, so a change made by another process is seen at once.
using System.IO;
using System.Xml.Linq;

namespace selmcrmi
{
    internal static class SettingsFile
    {
        internal static string FileName { get { return Path.Combine(GlobalConfig.Folder, "settings.xml"); } }

        // The named section of settings.xml, or an empty element when the file or section is missing.
        internal static XElement Section(string name)
        {
            XElement section = null;
            if (File.Exists(FileName))
            {
                section = XDocument.Load(FileName).Root.Element(name);
            }
            return section ?? new XElement(name);
        }

        internal static string Attr(XElement element, string name)
        {
            return (string)element.Attribute(name) ?? "";
        }
    }
}
