// Stand-in for the UI library's LinkLabelListView: a list view with check boxes whose second column is a
// link; a click on an item's link raises LinkLabelClick with that ListViewItem as sender.
using System;
using System.Windows.Forms;

namespace CommonUtils
{
    public class LinkLabelListView : ListView
    {
        public event EventHandler LinkLabelClick;

        public LinkLabelListView()
        {
            CheckBoxes = true;
            FullRowSelect = false;
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            ListViewHitTestInfo hit = HitTest(e.Location);
            if (hit.Item != null && hit.SubItem != null && hit.Item.SubItems.IndexOf(hit.SubItem) == 1)
                OnLinkLabelClick(hit.Item);
        }

        protected virtual void OnLinkLabelClick(ListViewItem item)
        {
            if (LinkLabelClick != null)
                LinkLabelClick(item, EventArgs.Empty);
        }
    }
}
