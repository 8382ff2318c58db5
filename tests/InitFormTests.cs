/*
 * Tests the setup form that picks the image folder and the catalogue file. Folder choice goes
 * through Fenetre.Choisir_Dossier, which puts the path in InitRepTxt and accepts the dialog that
 * IconRep_Click opens; the count labels and the validate button are then read back. Other checks
 * call the form's methods directly by name through Outils.Appel, such as Verif_Rep, Lit_Config and
 * Read_Config_File.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ZenleNix.Tests
{
    public class InitFormTests
    {
        /// <summary>
        /// A new folder with a unique name under the temp directory on each call, so no two tests
        /// share files.
        /// </summary>
        static string Dossier_Temp()
        {
            string d = Path.Combine(Path.GetTempPath(), "zn_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(d);
            return d;
        }

        /// <summary>
        /// Writes a blank JPEG of the given size; only its width and height matter to the checks.
        /// </summary>
        static void Image_Jpg(string chemin, int largeur, int hauteur)
        {
            using (Bitmap b = new Bitmap(largeur, hauteur)) b.Save(chemin, ImageFormat.Jpeg);
        }

        [Fact]
        public void Verifie_Un_Dossier_D_Images()
        {
            string d = Dossier_Temp();
            // 1600 pixels is over the 1200-pixel limit named in the warning and 100 is not, so the
            // warning counts 1 file out of 2.
            Image_Jpg(Path.Combine(d, "a.jpg"), 1600, 100);
            Image_Jpg(Path.Combine(d, "b.jpg"), 100, 100);
            using (InitForm f = new InitForm("", ""))
            {
                f.Show();
                Fenetre.Choisir_Dossier(f, d);
                Assert.Equal("2 fichier(s) trouvé(s)", Outils.Champ<Label>(f, "NbFicLabel").Text);
                Assert.Equal("1 fichier(s) d'une taille supérieure à 1200 pixels.", Outils.Champ<Label>(f, "WarningTailleLabel").Text);
                Assert.True(Outils.Champ<Button>(f, "InitValidBtn").Enabled);

                // An empty folder must give the no-image message and disable validation again.
                Fenetre.Choisir_Dossier(f, Dossier_Temp());
                Assert.Equal("Aucune image dans ce répertoire", Outils.Champ<Label>(f, "NbFicLabel").Text);
                Assert.False(Outils.Champ<Button>(f, "InitValidBtn").Enabled);

                // Une image illisible est refermée ; un fichier n'est pas un dossier d'images
                string c = Dossier_Temp();
                File.WriteAllText(Path.Combine(c, "c.jpg"), "pas une image");
                Fenetre.Choisir_Dossier(f, c);
                // The FileShare.None open fails if the unreadable c.jpg is still held open.
                File.Open(Path.Combine(c, "c.jpg"), FileMode.Open, FileAccess.Read, FileShare.None).Close();
                Assert.False((bool)Outils.Appel(f, "Verif_Rep", Path.Combine(d, "a.jpg")));
            }
        }
            /// <summary>
            /// Validating must close the form with DialogResult.OK, store the chosen folder as
            /// PathCatalogue and leave ConfigValidated at 'Faux'.
            /// </summary>
            [Fact]
        public void Valider_Ecrit_La_Configuration()
        {
            string d = Dossier_Temp();
            Image_Jpg(Path.Combine(d, "a.jpg"), 100, 100);
            using (InitForm f = new InitForm("", ""))
            {
                f.Show();
                Fenetre.Choisir_Dossier(f, d);
                Outils.Champ<Button>(f, "InitValidBtn").PerformClick();
                Assert.Equal(DialogResult.OK, f.DialogResult);
                Assert.Equal(d, Outils.Appel(f, "Lit_Config", "PathCatalogue"));
                Assert.Equal("Faux", Outils.Appel(f, "Lit_Config", "ConfigValidated"));
            }
        }

        /// <summary>
        /// A catalogue whose recorded paths point to a folder that does not exist is rebased: each
        /// path keeps its file name but takes the directory of the .zcat file itself, and the file
        /// is rewritten.
        /// </summary>
        [Fact]
        public void Catalogue_Deplace_Est_Rebase_Sur_Son_Dossier()
        {
            string d = Dossier_Temp();
            string ancien = Path.Combine(Path.GetTempPath(), "disparu_" + Guid.NewGuid().ToString("N"));
            string zcat = Path.Combine(d, "ma.zcat");
            // Lines are key;value pairs; the folder ancien is never created, so every recorded
            // path points nowhere.
            File.WriteAllText(zcat, "PathCatalogue;" + ancien + "\n" + "ActiveBdD;" + Path.Combine(ancien, "base.db") + "\n"
                + "ActivePref;" + Path.Combine(ancien, "pref.csv") + "\n" + "ActifCat;" + Path.Combine(ancien, "ma.zcat") + "\n");
            using (InitForm f = new InitForm("", ""))
            {
                SortedList<string, string> lu = (SortedList<string, string>)Outils.Appel(f, "Read_Config_File", zcat);
                Assert.Equal(d, lu["PathCatalogue"]);
                Assert.Equal(Path.Combine(d, "base.db"), lu["ActiveBdD"]);
                Assert.Equal(Path.Combine(d, "pref.csv"), lu["ActivePref"]);
                Assert.Equal(zcat, lu["ActifCat"]);
                // The rewrite is checked on disk as well as in the returned list.
                Assert.Contains("PathCatalogue;" + d, File.ReadAllText(zcat));
            }
        }

        /// <summary>
        /// A .zpref file holding only NomAuteur must be refused, leaving InitRepCat empty.
        /// </summary>
        [Fact]
        public void Un_Fichier_Qui_N_Est_Pas_Un_Catalogue_Est_Refuse()
        {
            string zpref = Path.Combine(Dossier_Temp(), "expo_1.zpref");
            File.WriteAllText(zpref, "NomAuteur;Auteur\n");
            using (InitForm f = new InitForm("", ""))
            {
                f.Show();
                // The file dialog answer and the 'OK' for the message that follows are both queued
                // before IconRepCat_Click opens them.
                Fenetre.Choisir_Fichier(zpref);
                Outils.Repondre("OK");
                Outils.Appel(f, "IconRepCat_Click", f, EventArgs.Empty);
                Assert.Equal("", Outils.Champ<Label>(f, "InitRepCat").Text);
            }
        }
    }
}
