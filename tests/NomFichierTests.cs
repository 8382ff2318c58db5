/*
 * Tests the file name proposed from record 1 and the renaming it drives. Ouvrir seeds one row and
 * the settings the name depends on, then opens the window; Noms reads file names back from the
 * tree. A rename is triggered by invoking PropNomFichierTxt_LinkClicked after queuing answers for
 * its boxes, and the tree is then compared with the folder on disk.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ZenleNix.Tests
{
    public class NomFichierTests
    {
        /// <summary>Ouvre la fenêtre sur ces images avec la fiche n° 1 : Vase, Fleurs, 2020, 50 x 70.</summary>
        static BrariRio Ouvrir(params string[] images)
        {
            Fenetre.Preparer(images);
            Fenetre.Sql("INSERT INTO Items (REF, Titre, Serie, Annee, DimensionV, DimensionH) VALUES (1, 'Vase', 'Fleurs', 2020, 50, 70)");
            Fenetre.Ecrit_Config("SerieComboList", "Fleurs,Visages");
            // The FichierList order gives the order of the parts after the number, as
            // 000001_Vase_Fleurs_2020_50x70.jpg below shows.
            Fenetre.Ecrit_Config("FichierList", "Titre,Serie,Annee,Dimensions");
            Fenetre.Ecrit_Config("ConfigValidated", "Vrai");
            Fenetre.Ecrit_Config("QueueEdit", "Faux");
            Fenetre.Ecrit_Config("SuppQAccolades", "Faux");
            return Fenetre.Ouvrir();
        }

        /// <summary>
        /// Node texts of the image folder, in tree order.
        /// </summary>
        static string[] Noms(BrariRio f)
        {
            return Fenetre.Racine(f).Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
        }

        [Fact]
        public void Le_Nom_Propose_Renomme_Le_Fichier_Et_Numerote_Un_Nom_Pris()
        {
            using (BrariRio f = Ouvrir("000001_Vase.jpg", "000001_Vase_Verso.jpg"))
            {
                LinkLabel lien = Outils.Champ<LinkLabel>(f, "PropNomFichierTxt");
                Fenetre.Ecrit_Config("PathCatalogue", Path.GetDirectoryName(Fenetre.Racine(f).Text)); // le fichier reste dans le dossier de l'arbre
                Fenetre.Selectionne(f, 0);
                Assert.Equal("000001_Vase_Fleurs_2020_50x70.jpg", lien.Text);
                // 'Yes' confirms the rename and 'OK' acknowledges the result; both are queued
                // before the handler shows its boxes.
                Outils.Repondre("Yes", "OK");
                Outils.Appel(f, "PropNomFichierTxt_LinkClicked", lien, null);
                Assert.Equal(new[] { "000001_Vase_Fleurs_2020_50x70.jpg", "000001_Vase_Verso.jpg" }, Noms(f));

                // Le verso propose le même nom, déjà pris
                Fenetre.Selectionne(f, 1);
                Outils.Repondre("Yes", "OK");
                Outils.Appel(f, "PropNomFichierTxt_LinkClicked", lien, null);
                // The verso gets the same proposal; since that name is taken, the rename adds _(2)
                // before the extension.
                Assert.Equal(new[] { "000001_Vase_Fleurs_2020_50x70.jpg", "000001_Vase_Fleurs_2020_50x70_(2).jpg" }, Noms(f));
                // The tree names must match the files in the folder, so the rename happened on
                // disk and not only in the tree.
                Assert.Equal(Noms(f), Directory.GetFiles(Fenetre.Racine(f).Text).Select(Path.GetFileName).OrderBy(n => n));
            }
        }

        [Fact]
        public void Proposer_Reprend_Le_Nom_Du_Fichier_Annuler_La_Fiche()
        {
            using (BrariRio f = Ouvrir("000001_Rose_2019_40x60.jpg"))
            {
                string[] champs = { "ModifTitre", "ModifAnnee", "ModifDimV", "ModifDimH" };
                Func<string[]> valeurs = () => champs.Select(c => Outils.Champ<Control>(f, c).Text).ToArray();
                Fenetre.Selectionne(f, 0);
                // PropBtn_Click fills the fields from the file name: Rose, 2019, and the dimension
                // split at the x into 40 and 60.
                Outils.Appel(f, "PropBtn_Click", f, EventArgs.Empty);
                Assert.Equal(new[] { "Rose", "2019", "40", "60" }, valeurs());

                // Cancelling brings back the row's values, 50 and 70 included.
                Outils.Appel(f, "AnnulePropBtn_Click", f, EventArgs.Empty);
                Assert.Equal(new[] { "Vase", "2020", "50", "70" }, valeurs());

                // VsBtn_Click swaps the two dimensions, 50 and 70 becoming 70 and 50.
                Outils.Appel(f, "VsBtn_Click", f, EventArgs.Empty);
                Assert.Equal(new[] { "Vase", "2020", "70", "50" }, valeurs());

                // Toute extension est retirée du nom lu
                Outils.Appel(f, "Extraire", "000001_Rose_2019_40x60.JPG");
                // ExtraireTableau is static and holds the parts after the number; here the
                // dimension stays joined as 40x60.
                Assert.Equal(new[] { "Rose", "2019", "40x60" }, BrariRio.ExtraireTableau);
                // Une image devenue illisible est refermée
                string image = Path.Combine(Fenetre.Racine(f).Text, "000001_Rose_2019_40x60.jpg");
                File.WriteAllBytes(image, new byte[0]);
                // Called with a null argument after the image is emptied; the FileShare.None open
                // below then proves no handle was left open.
                Outils.Appel(f, "Proposition_Nom_Fichier", (object)null);
                File.Open(image, FileMode.Open, FileAccess.Read, FileShare.None).Close();
            }
        }

        [Fact]
        public void Un_Renommage_Impossible_Laisse_Le_Fichier_Et_Son_Nom()
        {
            using (BrariRio f = Ouvrir("000001_Vase.jpg"))
            {
                Fenetre.Selectionne(f, 0);
                Outils.Champ<TextBox>(f, "ModifTitre").Text = "Vase/Pot"; // "/" : un dossier qui n'existe pas
                // The proposal is rebuilt from the edited title before the link is clicked.
                Outils.Appel(f, "Proposition_Nom_Fichier", (object)null);
                Outils.Repondre("Yes", "OK");
                Outils.Appel(f, "PropNomFichierTxt_LinkClicked", Outils.Champ<LinkLabel>(f, "PropNomFichierTxt"), null);
                // After the failed rename, the tree and the folder hold only the original name.
                Assert.Equal(new[] { "000001_Vase.jpg" }, Noms(f));
                Assert.Equal(Noms(f), Directory.GetFiles(Fenetre.Racine(f).Text).Select(Path.GetFileName));
            }
        }
    }
}
