// Stand-in for the UI library's double-buffered list view (CommonUtils.VirtualListDoubleBuffered).
using System.Windows.Forms;

namespace CommonUtils.VirtualListDoubleBuffered
{
    public class VirtualListDoubleBuffered : ListView
    {
        public VirtualListDoubleBuffered()
        {
            DoubleBuffered = true;
        }
    }
}
