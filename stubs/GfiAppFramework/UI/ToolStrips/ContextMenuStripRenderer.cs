// Stand-in for the console's context-menu look (GfiAppFramework.UI.ToolStrips.ContextMenuStripRenderer).
using System.Windows.Forms;

namespace GfiAppFramework.UI.ToolStrips
{
    public class ContextMenuStripRenderer : ToolStripProfessionalRenderer
    {
    }
}
