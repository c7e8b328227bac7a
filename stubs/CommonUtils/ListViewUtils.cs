// Stand-in for the UI library's ListViewUtils: sort images in list-view column headers, taken from the
// list's small image list.
using System.Windows.Forms;

namespace CommonUtils
{
    public static class ListViewUtils
    {
        public static void Initialize(ListView listView, ImageList imageList)
        {
            listView.SmallImageList = imageList;
        }

        public static void ClearHeaderImages(ListView listView)
        {
            foreach (ColumnHeader column in listView.Columns)
                column.ImageIndex = -1;
        }

        // An index the image list does not hold is not shown (the list may be empty under Mono).
        public static void SetHeaderImage(ColumnHeader column, int imageIndex)
        {
            ListView listView = column.ListView;
            if (listView != null && listView.SmallImageList != null && imageIndex < listView.SmallImageList.Images.Count)
                column.ImageIndex = imageIndex;
        }
    }
}
