// Stand-in for the settings library's UserRightsPolicy: the logged-in user's rights, read from
// the UserRights section of settings.xml (<Right Name="Options.DatabaseOperations" Value="7"/>).
// A right that is not listed is 0, no rights.
using System.Xml.Linq;

namespace selmcrmi
{
    public class UserRightsPolicy
    {
        public int GetRightPolicy(string name)
        {
            foreach (XElement right in SettingsFile.Section("UserRights").Elements("Right"))
            {
                if (SettingsFile.Attr(right, "Name") == name)
                {
                    return (int)right.Attribute("Value");
                }
            }
            return 0;
        }
    }
}
