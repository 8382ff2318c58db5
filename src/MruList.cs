using System.Windows.Forms;

namespace ZenleNix
{
    public class MruList
    {
        public delegate void FileSelectedEventHandler(string fileName);
        public event FileSelectedEventHandler FileSelected;
        public MruList(string applicationName, ToolStripMenuItem menu, int numFiles) { }
        public void AddFile(string fileName) { }
        public void RemoveFile(string fileName) { }
    }
}
