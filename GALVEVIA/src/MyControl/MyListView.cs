using System.Windows.Forms;

namespace GALVEVIA.MyControl
{
    /// <summary>
    /// A double-buffered ListView, which does not flicker while rows are added.
    /// </summary>
    public class MyListView : ListView
    {
        public MyListView()
        {
            DoubleBuffered = true;
        }
    }
}
