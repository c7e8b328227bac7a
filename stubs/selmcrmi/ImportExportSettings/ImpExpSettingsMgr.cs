// Stand-in for the settings library's ImpExpSettingsMgr: keeps the installation's instance id
// in impexp.xml in the data folder.
using System;
using System.IO;
using System.Xml.Linq;

namespace selmcrmi.ImportExportSettings
{
    public static class ImpExpSettingsMgr
    {
        static string StoreFile { get { return Path.Combine(GlobalConfig.Folder, "impexp.xml"); } }

        public static string EsmInstanceId
        {
            get
            {
                XDocument doc = File.Exists(StoreFile) ? XDocument.Load(StoreFile) : new XDocument(new XElement("ImportExport"));
                string id = (string)doc.Root.Attribute("InstanceId");
                if (string.IsNullOrEmpty(id))
                {
                    id = Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();
                    doc.Root.SetAttributeValue("InstanceId", id);
                    doc.Save(StoreFile);
                }
                return id;
            }
        }
    }
}
