/*
 * Startup test. It builds an images folder with two pictures and a .jpg that is not an image,
 * inserts one record, and runs database creation and loading as at program start. It then opens
 * the window while one picture is held open, and checks the tree, the item count, the list view,
 * and that the broken logo leaves LogoImg empty.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ZenleNix.Tests
{
    public class DemarrageTests
    {
        [Fact]
        public void Le_Demarrage_Charge_L_Arbre_Et_Les_Fiches()
        {
            string images = Fenetre.Preparer("000001_Vase.jpg", "000002_Pot.jpg");
            // Un fichier .jpg qui n'est pas une image, choisi aussi comme logo
            File.WriteAllText(Path.Combine(images, "000003_Casse.jpg"), "pas une image");
            Fenetre.Ecrit_Config("ImgLogo", Path.Combine(images, "000003_Casse.jpg"));
            Fenetre.Sql("INSERT INTO Items (REF, Titre) VALUES (@p0, @p1)", 1, "Vase");
            // Program.Main : la base existante garde ses fiches.
            CatDirectory.CatalogueAccess.CreateDatabase();
            CatDirectory.CatalogueAccess.LoadDatabase();
            // La fenêtre lit une image pendant que les vignettes se chargent.
            using (new FileStream(Path.Combine(images, "000002_Pot.jpg"), FileMode.Open))
            using (BrariRio f = Fenetre.Ouvrir())
            {
                TreeView arbre = Outils.Champ<TreeView>(f, "arbreRepertoire");
                // Pot.jpg is still held open by the FileStream, with read-write access and
                // read-only sharing, yet it is listed.
                Assert.Equal(images, arbre.Nodes[0].Text);
                Assert.Equal(new[] { "000001_Vase.jpg", "000002_Pot.jpg" }, new[] { arbre.Nodes[0].Nodes[0].Text, arbre.Nodes[0].Nodes[1].Text });
                // Tag holds the six-digit number prefix of the file name: "000001" for
                // 000001_Vase.jpg.
                Assert.Equal("000001", arbre.Nodes[0].Nodes[0].Tag);
                Assert.Equal(0, arbre.Nodes[0].Nodes[0].ImageIndex);
                // Three items, because the broken .jpg counts alongside both pictures.
                Assert.Equal("3 élément(s)", Outils.Champ<Label>(f, "CountLabel").Text);
                Assert.Equal(3, Outils.Champ<ListView>(f, "ImagesView").Items.Count);
                Assert.Null(Outils.Champ<PictureBox>(f, "LogoImg").Image);
            }
        }
    }
}
