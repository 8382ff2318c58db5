using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace ZenleNix
{
    /// <summary>
    /// Liste des catalogues récents, affichée sous un élément de menu, le plus récent en premier.
    /// Elle est gardée d'une exécution à l'autre dans un fichier au nom de l'application.
    /// </summary>
    public class MruList
    {
        public delegate void FileSelectedEventHandler(string fileName);
        public event FileSelectedEventHandler FileSelected;

        private readonly ToolStripMenuItem MenuItem;
        private readonly int NumFiles;
        private readonly string MruFile;
        private List<string> FileNames;

        public MruList(string applicationName, ToolStripMenuItem menu, int numFiles)
        {
            MenuItem = menu;
            NumFiles = numFiles;
            MruFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), applicationName, "MruList.txt");
            FileNames = File.Exists(MruFile) ? File.ReadAllLines(MruFile).Where(File.Exists).Take(NumFiles).ToList() : new List<string>();
            ShowFiles();
        }

        /// <summary>
        /// Place le fichier en tête de liste ; un chemin vide ou qui n'est pas un fichier est ignoré.
        /// </summary>
        public void AddFile(string fileName)
        {
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName)) return;
            FileNames.Remove(fileName);
            FileNames.Insert(0, fileName);
            if (FileNames.Count > NumFiles) FileNames.RemoveRange(NumFiles, FileNames.Count - NumFiles);
            SaveFiles();
        }

        public void RemoveFile(string fileName)
        {
            if (FileNames.Remove(fileName)) SaveFiles();
        }

        private void SaveFiles()
        {
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(MruFile));
                File.WriteAllLines(MruFile, FileNames);
            }
            catch (Exception) { }
            ShowFiles();
        }

        private void ShowFiles()
        {
            MenuItem.DropDownItems.Clear();
            foreach (string fileName in FileNames)
            {
                ToolStripMenuItem item = new ToolStripMenuItem(fileName);
                item.Click += (sender, e) => FileSelected?.Invoke(fileName);
                MenuItem.DropDownItems.Add(item);
            }
            MenuItem.Enabled = FileNames.Count > 0;
        }
    }
}
