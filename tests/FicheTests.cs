/*
 * Exercises the main window's record display and editing. Each test builds a fresh image folder
 * and database with Fenetre.Preparer, may seed Items rows and settings, opens the window, then
 * drives the directory tree selection and reads controls back by name. Selection goes through
 * Fenetre.Selectionne, which replaces the tree's selected nodes, and the assertions then cover
 * both the display tab and the modification tab. Saving is triggered by invoking
 * EnregistrementFiche and checked by reading the row back with Fenetre.Sql. Any modal box a call
 * raises is answered beforehand, through Outils.Repondre or an action queued with
 * Outils.Plus_Tard, so that the call can return.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ZenleNix.Tests
{
    public class FicheTests
    {
        /// <summary>
        /// Returns the Text of the control the form holds under that name, so labels, text boxes
        /// and combo boxes can all be compared as plain strings.
        /// </summary>
        static string Texte(BrariRio f, string champ)
        {
            return Outils.Champ<Control>(f, champ).Text;
        }

        /// <summary>SelectedItems reste vide sous Mono tant que la vue n'a pas été affichée.</summary>
        static string[] Vignettes_Choisies(BrariRio f)
        {
            // Filters Items on Selected instead and returns each ImageKey, which in these tests
            // equals the file name, for example 000001_Vase.jpg.
            return Outils.Champ<ListView>(f, "ImagesView").Items.Cast<ListViewItem>().Where(x => x.Selected).Select(x => x.ImageKey).ToArray();
        }

        /// <summary>
        /// The seeded row differs from the settings in case: Serie is 'portraits' in the row but
        /// 'Portraits' in SerieComboList, so the display tab shows the raw value while the
        /// modification combo must select the listed entry.
        /// </summary>
        [Fact]
        public void Une_Fiche_Enregistree_S_Affiche_Dans_Les_Deux_Onglets()
        {
            // Une image rouge que la boîte montre à sa taille
            string images = Fenetre.Preparer();
            // A 400 by 300 solid red picture, so the centre pixel sampled from the screen later
            // can only be red if the image was really drawn.
            using (Bitmap image = new Bitmap(400, 300))
            {
                using (Graphics g = Graphics.FromImage(image)) g.Clear(Color.Red);
                image.Save(Path.Combine(images, "000001_Vase.jpg"), System.Drawing.Imaging.ImageFormat.Jpeg);
            }
            Fenetre.Ecrit_Config("SerieComboList", "Paysages,Portraits");
            Fenetre.Sql("INSERT INTO Items (REF, Titre, Serie, Annee, Tag1, Couleur1, DimensionV, DimensionH, Collection) VALUES (1, 'Vase', 'portraits', 2020, 'bleu', 'Rouge', 50, 70, 'Co{}')");
            using (BrariRio f = Fenetre.Ouvrir())
            {
                // L'image est ouverte par un autre programme pendant qu'on la choisit
                using (new FileStream(Path.Combine(images, "000001_Vase.jpg"), FileMode.Open))
                    Fenetre.Selectionne(f, 0);
                // Eight display controls checked in order against the row; REF 1 must appear
                // padded as 000001.
                Assert.Equal(new[] { "000001", "Vase", "portraits", "2020", "bleu", "Rouge", "50", "70" },
                    new[] { "RefTxt", "Titre", "Serie", "Annee", "Tag1Txt", "Couleur1Txt", "DimVLabel", "DimHLabel2" }.Select(c => Texte(f, c)));
                // The text 'Rouge' in Couleur1 must also set the icon's colour, compared exactly
                // to Color.Red.
                Assert.Equal(Color.Red, Outils.Champ<PictureBox>(f, "IconeCouleur1").BackColor);
                Assert.Equal(new[] { "000001", "Vase", "2020", "bleu", "Rouge", "50", "70" },
                    new[] { "ModifRefTxt", "ModifTitre", "ModifAnnee", "ModifTag1Txt", "ModifCouleur1Txt", "ModifDimV", "ModifDimH" }.Select(c => Texte(f, c)));
                Assert.Equal("Portraits", Outils.Champ<ComboBox>(f, "ModifComboSerie").SelectedItem);
                Assert.Equal("", Texte(f, "ModifComboCollec")); // Co{} : collection sans valeur
                Assert.Equal(Color.Red, Outils.Champ<PictureBox>(f, "Couleur1Btn").BackColor);
                Assert.True(Outils.Champ<PictureBox>(f, "VignetteOeuvre").Visible);
                PictureBox oeuvre = Outils.Champ<PictureBox>(f, "OeuvreBox");
                f.Location = Point.Empty; // la boîte entière à l'écran
                // Refresh forces an immediate paint, so CopyFromScreen reads what the box shows
                // now rather than an area not yet painted.
                oeuvre.Refresh();
                using (Bitmap ecran = new Bitmap(1, 1))
                {
                    // Ce que la boîte a dessiné à l'écran, en son milieu
                    using (Graphics g = Graphics.FromImage(ecran)) g.CopyFromScreen(oeuvre.PointToScreen(new Point(oeuvre.Width / 2, oeuvre.Height / 2)), Point.Empty, ecran.Size);
                    // A red JPEG need not decode to exactly 255, 0, 0, so only a strong red
                    // channel and a weak green channel are required.
                    Assert.True(ecran.GetPixel(0, 0).R > 200 && ecran.GetPixel(0, 0).G < 50);
                }
            }
        }

        /// <summary>
        /// File 000042 has no row in Items; the window must still build a record of null values,
        /// show the number in the modification tab, hide the check picture and leave the tab
        /// enabled.
        /// </summary>
        [Fact]
        public void Un_Numero_Sans_Fiche_Donne_Une_Fiche_Vide()
        {
            Fenetre.Preparer("000042_Pot.jpg");
            using (BrariRio f = Fenetre.Ouvrir())
            {
                Fenetre.Selectionne(f, 0);
                // DataSetFiche is reached through the class, so it is static; the test requires 17
                // entries, every one of them null.
                Assert.Equal(17, BrariRio.DataSetFiche.Count);
                Assert.All(BrariRio.DataSetFiche.Values, Assert.Null);
                Assert.Equal("000042", Texte(f, "ModifRefTxt"));
                Assert.Equal(new[] { "", "", "", "" }, new[] { "Titre", "ModifTitre", "ModifAnnee", "ModifCouleur1Txt" }.Select(c => Texte(f, c)));
                Assert.False(Outils.Champ<PictureBox>(f, "CheckPictureModif").Visible);
                Assert.True(Outils.Champ<TabPage>(f, "TabModif").Enabled);
            }
        }

        /// <summary>
        /// A record with a series is selected first, then a zero-byte file, so the second selection
        /// is checked for state carried over: the delete button shows, the proposed-name link
        /// hides, and saving stores the typed title under REF 5.
        /// </summary>
        [Fact]
        public void Un_Fichier_Vide_Apres_Une_Fiche_Avec_Serie_Montre_L_Image_Manquante()
        {
            string images = Fenetre.Preparer("000001_Vase.jpg");
            // A zero-length file with a .jpg name cannot be decoded as an image.
            File.WriteAllBytes(Path.Combine(images, "000005_vide.jpg"), new byte[0]);
            Fenetre.Ecrit_Config("SerieComboList", "Paysages,Portraits");
            Fenetre.Ecrit_Config("FichierList", "Titre,Serie");
            Fenetre.Ecrit_Config("ConfigValidated", "Vrai");
            Fenetre.Sql("INSERT INTO Items (REF, Titre, Serie, Annee, DimensionV, DimensionH) VALUES (1, 'Vase', 'Portraits', 2020, 0, 0)");
            using (BrariRio f = Fenetre.Ouvrir())
            {
                Fenetre.Selectionne(f, 0);
                Fenetre.Selectionne(f, 1);
                Assert.True(Outils.Champ<Button>(f, "SuppFicheBtn").Visible);
                Assert.False(Outils.Champ<LinkLabel>(f, "PropNomFichierTxt").Visible);

                // Sa fiche enregistrée s'affiche avec l'image manquante
                Outils.Champ<TextBox>(f, "ModifTitre").Text = "Creux";
                // Saving raises one modal box; 'OK' is queued before EnregistrementFiche so the
                // call returns.
                Outils.Repondre("OK");
                Outils.Appel(f, "EnregistrementFiche");
                Assert.Equal("Creux", Fenetre.Sql("SELECT Titre FROM Items WHERE REF = 5"));
                // Le flux de l'image illisible est refermé
                File.Open(Path.Combine(images, "000005_vide.jpg"), FileMode.Open, FileAccess.Read, FileShare.None).Close();
                // OeuvreBox must hold a substitute image with a nonzero width rather than nothing.
                Assert.True(Outils.Champ<PictureBox>(f, "OeuvreBox").Image.Width > 0);
            }
        }

        /// <summary>
        /// A zero-byte file whose number does have a row must still load that row into the
        /// modification fields.
        /// </summary>
        [Fact]
        public void Un_Fichier_Vide_Avec_Fiche_Montre_Sa_Fiche_Dans_Modification()
        {
            string images = Fenetre.Preparer("000001_Vase.jpg");
            File.WriteAllBytes(Path.Combine(images, "000005_vide.jpg"), new byte[0]);
            // Both rows are inserted in one statement; row 5 is the one that the empty file
            // 000005_vide.jpg must bring up.
            Fenetre.Sql("INSERT INTO Items (REF, Titre, Annee) VALUES (1, 'Vase', 2019), (5, 'Creux', 2021)");
            using (BrariRio f = Fenetre.Ouvrir())
            {
                Fenetre.Selectionne(f, 0);
                Fenetre.Selectionne(f, 1);
                Assert.Equal(new[] { "000005", "Creux", "2021" }, new[] { "ModifRefTxt", "ModifTitre", "ModifAnnee" }.Select(c => Texte(f, c)));
            }
        }

        /// <summary>
        /// A colour picked from the palette must update both the text field and the icon, then be
        /// written by the save.
        /// </summary>
        [Fact]
        public void La_Couleur_Choisie_Est_Enregistree()
        {
            Fenetre.Preparer("000001_Vase.jpg");
            Fenetre.Sql("INSERT INTO Items (REF, Titre) VALUES (1, 'Vase')");
            using (BrariRio f = Fenetre.Ouvrir())
            {
                Fenetre.Selectionne(f, 0);
                PictureBox icone = Outils.Champ<PictureBox>(f, "Couleur1Btn");
                // The palette is modal, so the click on its blue button is queued before
                // Choix_Couleurs_Btn opens it; the icon is passed as the sender.
                Outils.Plus_Tard(() => Outils.Champ<Button>(Application.OpenForms.OfType<Palette_Form>().First(), "BleuBtn").PerformClick());
                Outils.Appel(f, "Choix_Couleurs_Btn", icone, EventArgs.Empty);
                Assert.Equal("Bleu", Texte(f, "ModifCouleur1Txt"));
                Assert.Equal(Color.Blue, icone.BackColor);

                // La confirmation de l'enregistrement est une boîte modale
                Outils.Plus_Tard(() => Application.OpenForms.Cast<Form>().First(x => x != f && x.Visible).Close());
                Outils.Appel(f, "EnregistrementFiche");
                Assert.Equal("Bleu", Fenetre.Sql("SELECT Couleur1 FROM Items WHERE REF = 1"));
            }
        }

        /// <summary>
        /// Selecting two files must enable the batch icon and the selection count, and going back
        /// to one file must disable them again.
        /// </summary>
        [Fact]
        public void Plusieurs_Fichiers_Activent_Les_Traitements_Par_Lot()
        {
            Fenetre.Preparer("000001_Vase.jpg", "000002_Pot.jpg");
            using (BrariRio f = Fenetre.Ouvrir())
            {
                // Comme après un Ctrl+clic : vignettes et icônes suivent l'arbre
                Fenetre.Selectionne(f, 0, 1);
                // Fenetre.Selectionne only sets the tree's SelectedNodes, so the handlers that a
                // user click would trigger are invoked by hand.
                Outils.Appel(f, "Select_Items_IMAGES_TreeView");
                Outils.Appel(f, "arbreRepertoire_Icones_Multiselect");
                Assert.True(Outils.Champ<PictureBox>(f, "Icon_Crea").Enabled);
                Assert.True(Outils.Champ<Label>(f, "CountSelectLabel").Visible);
                Assert.Equal(new[] { "000001_Vase.jpg", "000002_Pot.jpg" }, Vignettes_Choisies(f));

                // Only the icons handler is called again here, yet the thumbnail selection is
                // still expected to narrow to the second file.
                Fenetre.Selectionne(f, 1);
                Outils.Appel(f, "arbreRepertoire_Icones_Multiselect");
                Assert.False(Outils.Champ<PictureBox>(f, "Icon_Crea").Enabled);
                Assert.False(Outils.Champ<Label>(f, "CountSelectLabel").Visible);
                Assert.Equal(new[] { "000002_Pot.jpg" }, Vignettes_Choisies(f));
            }
        }
    }
}
