// Stand-in for the event-browser library's LinkLabelListView: a checked list whose second column
// acts as a link; clicking it raises LinkLabelClick with the clicked ListViewItem as sender.
using System;
using System.Windows.Forms;

namespace EventBrowserUtils
{
    public class LinkLabelListView : ListView
    {
        public event EventHandler LinkLabelClick;

        public LinkLabelListView()
        {
            CheckBoxes = true;
            FullRowSelect = true;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            ListViewItem item = LinkAt(e.X, e.Y);
            if (item != null && e.Button == MouseButtons.Left && LinkLabelClick != null)
            {
                LinkLabelClick(item, EventArgs.Empty);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Cursor = LinkAt(e.X, e.Y) != null ? Cursors.Hand : Cursors.Default;
        }

        private ListViewItem LinkAt(int x, int y)
        {
            ListViewHitTestInfo hit = HitTest(x, y);
            if (hit.Item != null && hit.SubItem != null && hit.Item.SubItems.IndexOf(hit.SubItem) == 1)
            {
                return hit.Item;
            }
            return null;
        }
    }
}
