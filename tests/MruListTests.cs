/*
 * Checks the recent-catalogue list with a capacity of 2. Three files added in order keep the last
 * two, newest first, and a missing path does not take the top place. Clicking an entry raises
 * FileSelected with its path, and a new MruList under the same name reloads the stored list.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ZenleNix.Tests
{
    public class MruListTests
    {
        [Fact]
        public void Les_Catalogues_Recents_Se_Suivent_Du_Plus_Recent_Et_Se_Gardent()
        {
            // A unique name keeps this test's stored list apart from any other.
            string nom = "ZenleNix_" + Guid.NewGuid().ToString("N");
            string[] cat = new string[3];
            for (int i = 0; i < 3; i++) File.WriteAllText(cat[i] = Path.GetTempFileName(), "");
            ToolStripMenuItem menu = new ToolStripMenuItem();
            MruList liste = new MruList(nom, menu, 2);
            string choisi = null;
            liste.FileSelected += f => choisi = f;
            foreach (string c in cat) liste.AddFile(c);
            liste.AddFile(Path.Combine(Path.GetTempPath(), "absent.zcat"));
            liste.RemoveFile("jamais ajouté");

            Assert.Equal(new[] { cat[2], cat[1] }, new[] { menu.DropDownItems[0].Text, menu.DropDownItems[1].Text });
            menu.DropDownItems[1].PerformClick();
            Assert.Equal(cat[1], choisi);

            ToolStripMenuItem relu = new ToolStripMenuItem();
            // A removal through one instance is kept, as the next instance on the same name shows
            // a single remaining entry.
            new MruList(nom, relu, 2).RemoveFile(cat[2]);
            new MruList(nom, relu, 2);
            Assert.Equal(1, relu.DropDownItems.Count);
            Assert.Equal(cat[1], relu.DropDownItems[0].Text);
        }
    }
}
