// Stand-in for the console's action link (GfiAppFramework.UI.ActionLinkLabel): a LinkLabel shown in a
// navigation panel; StartsGroup leaves a gap above it.
using System.Windows.Forms;

namespace GfiAppFramework.UI
{
    public class ActionLinkLabel : LinkLabel
    {
        public bool StartsGroup { get; set; }
    }
}
