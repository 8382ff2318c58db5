/*
 * UI event tests for the main window. Each test opens the window over a fresh images folder with
 * the given records, calls a handler by name, answers its message boxes in advance with
 * Outils.Repondre, and then checks the database or the files. Jusqu_A pumps the message loop until
 * a condition holds or ten seconds pass, for effects that finish later through a timer or another
 * process.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ZenleNix.Tests
{
    public class EvenementsTests
    {
        /// <summary>Ouvre la fenêtre sur ces images ; fiches : REF puis titre, par paires.</summary>
        static BrariRio Ouvrir(string[] images, params object[] fiches)
        {
            Fenetre.Preparer(images);
            // fiches must come in pairs, REF then title. An odd count would read past the end of
            // the array.
            for (int i = 0; i < fiches.Length; i += 2)
                Fenetre.Sql("INSERT INTO Items (REF, Titre, Annee, DimensionV, DimensionH) VALUES (@p0, @p1, 0, 0, 0)", fiches[i], fiches[i + 1]);
            // With FichierList set to "Titre", built names are number_title. For example, REF 1
            // titled Amphore gives 000001_Amphore.jpg in the renaming test.
            Fenetre.Ecrit_Config("FichierList", "Titre");
            Fenetre.Ecrit_Config("ConfigValidated", "Vrai");
            return Fenetre.Ouvrir();
        }

        static void Jusqu_A(Func<bool> condition)
        {
            // The loop stops on the condition or on the deadline without failing itself. The
            // assertion that follows reports a timeout.
            DateTime fin = DateTime.Now.AddSeconds(10);
            while (!condition() && DateTime.Now < fin) Application.DoEvents();
        }

        [Fact]
        public void Enregistrer_Ecrit_Le_Titre_Modifie()
        {
            using (BrariRio f = Ouvrir(new[] { "000001_Vase.jpg" }, 1, "Vase"))
            {
                Fenetre.Selectionne(f, 0);
                Outils.Champ<TextBox>(f, "ModifTitre").Text = "Amphore";
                // "OK" answers the message box that the save shows.
                Outils.Repondre("OK");
                Outils.Appel(f, "EnregistrerBouton_Click", f, EventArgs.Empty);
                Assert.Equal("Amphore", Fenetre.Sql("SELECT Titre FROM Items WHERE REF = 1"));
            }
        }

        [Fact]
        public void Supprimer_La_Fiche_D_Un_Fichier_Manquant()
        {
            using (BrariRio f = Ouvrir(new[] { "000001_Vase.jpg" }, 1, "Vase", 2, "Perdu"))
            {
                // A record with no file still gets a node, named from the padded REF and the title
                // with no extension.
                Assert.Equal("000002_Perdu", Fenetre.Racine(f).Nodes[1].Text);
                Fenetre.Selectionne(f, 1);
                // The delete button is visible for that fileless node.
                Assert.True(Outils.Champ<Button>(f, "SuppFicheBtn").Visible);
                Outils.Repondre("Yes");
                Outils.Appel(f, "SuppFicheBtn_Click", f, EventArgs.Empty);
                Assert.Equal(0L, Fenetre.Sql("SELECT COUNT(*) FROM Items WHERE REF = 2"));
                Assert.Equal(new[] { "000001_Vase.jpg" }, Fenetre.Racine(f).Nodes.Cast<TreeNode>().Select(n => n.Text));
            }
        }

        [Fact]
        public void Creation_Cree_Les_Fiches_Des_Fichiers_Selectionnes()
        {
            using (BrariRio f = Ouvrir(new[] { "000001_Vase.jpg", "000002_Pot.jpg", "000005_vide.jpg" }))
            {
                // Le fichier affiché est vide : chaque fichier du lot est lu par son nom
                File.WriteAllBytes(Path.Combine(Fenetre.Racine(f).Text, "000005_vide.jpg"), new byte[0]);
                // The emptied file is selected first. Each record is still built from its own
                // file's name: Vase for REF 1, Pot for REF 2.
                Fenetre.Selectionne(f, 2, 0, 1);
                Outils.Appel(f, "créationDeFichesToolStripMenuItem_Click", f, EventArgs.Empty);
                Assert.Equal("Vase", Fenetre.Sql("SELECT Titre FROM Items WHERE REF = 1"));
                Assert.Equal("Pot", Fenetre.Sql("SELECT Titre FROM Items WHERE REF = 2"));
            }
        }

        [Fact]
        public void Renommage_Renomme_Les_Fichiers_Selon_FichierList()
        {
            // Sans numero.jpg has no number prefix and keeps its name. REF 5 is renamed even
            // though its image cannot be read.
            using (BrariRio f = Ouvrir(new[] { "000001_Vase.jpg", "000002_Pot.jpg", "000005_vide.jpg", "Sans numero.jpg" }, 1, "Amphore", 2, "Jarre", 5, "Creux"))
            {
                // Une image illisible (0 octet) est renommée avec les autres
                File.WriteAllBytes(Path.Combine(Fenetre.Racine(f).Text, "000005_vide.jpg"), new byte[0]);
                Fenetre.Selectionne(f, 0, 1, 2, 3);
                Outils.Repondre("Yes");
                Outils.Appel(f, "RenommageAutomatiqueToolStripMenuItem_Click", f, EventArgs.Empty);
                Assert.Equal(new[] { "000001_Amphore.jpg", "000002_Jarre.jpg", "000005_Creux.jpg", "Sans numero.jpg" },
                    Directory.GetFiles(Fenetre.Racine(f).Text).Select(Path.GetFileName).OrderBy(n => n));
                // Le nom de l'image illisible se construit sans la laisser ouverte
                Outils.Appel(f, "Construction_Nom_Fichier", "000005_Creux.jpg");
                // Opening with FileShare.None throws if Construction_Nom_Fichier left a handle
                // open on the file.
                File.Open(Path.Combine(Fenetre.Racine(f).Text, "000005_Creux.jpg"), FileMode.Open, FileAccess.Read, FileShare.None).Close();
            }
        }

        [Fact]
        public void Inversion_Retourne_Les_Dimensions_Contraires_A_L_Image_Sauf_Le_Detail()
        {
            // Images de 60 x 40 (paysage) ; la fiche 2 est déjà à l'endroit
            using (BrariRio f = Ouvrir(new[] { "000001_Vase.jpg", "000002_Pot.jpg", "000003_Vase_Detail.jpg" }, 1, "Vase", 2, "Pot", 3, "Vase"))
            {
                // REF 1 and REF 3 get 70x50 (V above H), and REF 2 gets 50x70. Inversion turns REF
                // 1 into 50x70, leaves REF 2 as it is, and leaves the Detail image REF 3 at 70x50.
                Fenetre.Sql("UPDATE Items SET DimensionV = 70, DimensionH = 50 WHERE REF <> 2");
                Fenetre.Sql("UPDATE Items SET DimensionV = 50, DimensionH = 70 WHERE REF = 2");
                Fenetre.Selectionne(f, 0, 1, 2);
                Outils.Appel(f, "Icon_Inversion_Click", f, EventArgs.Empty);
                Assert.Equal("50x70 50x70 70x50", Fenetre.Sql("SELECT group_concat(d, ' ') FROM (SELECT DimensionV || 'x' || DimensionH AS d FROM Items ORDER BY REF)"));
            }
        }

        [Fact]
        public void Clic_Sur_L_Oeuvre_L_Ouvre_Dans_La_Visionneuse_Du_Bureau()
        {
            // Un xdg-open de test, premier dans le PATH, note le fichier reçu
            string dossier = Path.Combine(Path.GetTempPath(), "zn_" + Guid.NewGuid().ToString("N"));
            string recu = Path.Combine(dossier, "recu.txt");
            Directory.CreateDirectory(dossier);
            File.WriteAllText(Path.Combine(dossier, "xdg-open"), "#!/bin/sh\necho \"$1\" > " + recu + "\n");
            // chmod makes the script executable. The PATH change is undone in finally, so later
            // tests find the real command.
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(dossier, "xdg-open")).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", dossier + ":" + path);
            try
            {
                using (BrariRio f = Ouvrir(new[] { "000001_Vase.jpg" }, 1, "Vase"))
                {
                    Fenetre.Selectionne(f, 0);
                    Outils.Appel(f, "OeuvreBox_Click", f, EventArgs.Empty);
                    // The script runs as a separate process, so the test waits until recu.txt has
                    // content before comparing.
                    Jusqu_A(() => File.Exists(recu) && File.ReadAllText(recu) != "");
                    Assert.Equal(Path.Combine(Fenetre.Racine(f).Text, "000001_Vase.jpg"), File.ReadAllText(recu).Trim());
                }
            }
            finally { Environment.SetEnvironmentVariable("PATH", path); }
        }

        [Fact]
        public void Clic_Epingle_Le_Tag_Et_Double_Clic_Le_Retire()
        {
            using (BrariRio f = Ouvrir(new string[0]))
            {
                Label label = Outils.Champ<Label>(f, "ModifTag1Label");
                // doubleClickTimer1 decides between a click and a double click. The checks wait
                // for it to stop.
                Timer timer = Outils.Champ<Timer>(f, "doubleClickTimer1");
                Outils.Champ<TextBox>(f, "ModifTag1Txt").Text = "Bleu";
                // One press, then the timer runs out: the text "Bleu" is pinned as the label's Tag
                // and the font turns bold.
                Outils.Appel(f, "ModifTag1Label_MouseDown", label, null);
                Jusqu_A(() => !timer.Enabled);
                Assert.Equal("Bleu", label.Tag);
                Assert.True(label.Font.Bold);

                // Two presses before the timer ends count as a double click, which clears the Tag
                // and the bold font.
                Outils.Appel(f, "ModifTag1Label_MouseDown", label, null);
                Outils.Appel(f, "ModifTag1Label_MouseDown", label, null);
                Jusqu_A(() => !timer.Enabled);
                Assert.Null(label.Tag);
                Assert.False(label.Font.Bold);
            }
        }

        [Fact]
        public void Renommage_D_Un_Fichier_Impossible_Passe_Au_Suivant()
        {
            // The "/" in "Vase/Pot" points the new name into a folder that does not exist, so that
            // rename fails. "Yes" confirms the renaming, "OK" dismisses the error, and 000002
            // still becomes Jarre.
            using (BrariRio f = Ouvrir(new[] { "000001_Vase.jpg", "000002_Pot.jpg" }, 1, "Vase/Pot", 2, "Jarre"))
            {
                // "/" dans le titre : le dossier du nouveau nom n'existe pas
                Fenetre.Selectionne(f, 0, 1);
                Outils.Repondre("Yes", "OK");
                Outils.Appel(f, "RenommageAutomatiqueToolStripMenuItem_Click", f, EventArgs.Empty);
                Assert.Equal(new[] { "000001_Vase.jpg", "000002_Jarre.jpg" },
                    Directory.GetFiles(Fenetre.Racine(f).Text).Select(Path.GetFileName).OrderBy(n => n));
            }
        }

        [Fact]
        public void Inversion_Passe_Une_Image_Illisible()
        {
            using (BrariRio f = Ouvrir(new[] { "000001_Vide.jpg", "000002_Pot.jpg" }, 1, "Vide", 2, "Pot"))
            {
                // The emptied image cannot be measured. Inversion skips it, so it keeps 70x50
                // while Pot turns to 50x70.
                File.WriteAllBytes(Path.Combine(Fenetre.Racine(f).Text, "000001_Vide.jpg"), new byte[0]);
                Fenetre.Sql("UPDATE Items SET DimensionV = 70, DimensionH = 50");
                Fenetre.Selectionne(f, 0, 1);
                Outils.Appel(f, "Icon_Inversion_Click", f, EventArgs.Empty);
                Assert.Equal("70x50 50x70", Fenetre.Sql("SELECT group_concat(d, ' ') FROM (SELECT DimensionV || 'x' || DimensionH AS d FROM Items ORDER BY REF)"));
            }
        }

        [Fact]
        public void Rafraichir_Sans_Dossier_Laisse_Les_Preferences_Actives()
        {
            using (BrariRio f = Ouvrir(new[] { "000001_Vase.jpg" }))
            {
                // An empty PathCatalogue means no folder to refresh. PrefMenu must stay enabled
                // anyway.
                Fenetre.Ecrit_Config("PathCatalogue", "");
                Outils.Appel(f, "RefreshTree_Click", f, EventArgs.Empty);
                Assert.True(Outils.Champ<ToolStripMenuItem>(f, "PrefMenu").Enabled);
            }
        }
    }
}
