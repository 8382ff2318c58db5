using System;
using System.Configuration;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ZenleNix.Tests
{
    public class EvenementsTests
    {
        /// <summary>xunit copie System.Data.SQLite.dll ailleurs : sa bibliothèque native doit l'y suivre.</summary>
        static EvenementsTests()
        {
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SQLite.Interop.dll"),
                Path.Combine(Path.GetDirectoryName(typeof(SQLiteConnection).Assembly.Location), "SQLite.Interop.dll"), true);
        }

        /// <summary>Ouvre la fenêtre sur un dossier neuf qui tient les images et la base ;
        /// fiches : REF puis titre, par paires.</summary>
        static BrariRio Fenetre(string[] images, params object[] fiches)
        {
            string d = Path.Combine(Path.GetTempPath(), "zn" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(d);
            Directory.SetCurrentDirectory(d);
            foreach (string nom in images)
                using (Bitmap b = new Bitmap(60, 40)) b.Save(Path.Combine(d, nom), ImageFormat.Jpeg);
            CatDirectory.CatalogueAccess.CreateDatabase();
            for (int i = 0; i < fiches.Length; i += 2)
                Sql("INSERT INTO Items (REF, Titre, Annee, DimensionV, DimensionH) VALUES (@p0, @p1, 0, 0, 0)", fiches[i], fiches[i + 1]);
            Configuration c = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            foreach (string[] r in new[] { new[] { "PathCatalogue", d }, new[] { "NomAuteur", "Auteur" }, new[] { "FichierList", "Titre" },
                new[] { "ConfigValidated", "Vrai" }, new[] { "Choix_Init_Cat", "Faux" } })
            {
                c.AppSettings.Settings.Remove(r[0]);
                c.AppSettings.Settings.Add(r[0], r[1]);
            }
            c.Save(ConfigurationSaveMode.Modified);
            BrariRio f = new BrariRio();
            f.Show();
            Attendre(() => !f.BackWorkerImage.IsBusy);
            return f;
        }

        static object Sql(string requete, params object[] valeurs)
        {
            using (SQLiteConnection c = new SQLiteConnection("Data Source=artcollection.db"))
            using (SQLiteCommand cmd = new SQLiteCommand(requete, c))
            {
                c.Open();
                for (int i = 0; i < valeurs.Length; i++) cmd.Parameters.AddWithValue("@p" + i, valeurs[i]);
                return cmd.ExecuteScalar();
            }
        }

        static void Attendre(Func<bool> condition)
        {
            DateTime fin = DateTime.Now.AddSeconds(10);
            while (!condition() && DateTime.Now < fin) Application.DoEvents();
        }

        /// <summary>Clique le bouton de ce texte dans la prochaine boîte de message.</summary>
        static void Repondre(string bouton)
        {
            Timer t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                Form boite = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.GetType().Name == "MessageBoxForm");
                if (boite == null) return;
                t.Stop();
                t.Dispose();
                boite.Controls.OfType<Button>().First(b => b.Text == bouton).PerformClick();
            };
            t.Start();
        }

        static CodersLab.Windows.Controls.TreeView Arbre(BrariRio f)
        {
            return Outils.Champ<CodersLab.Windows.Controls.TreeView>(f, "arbreRepertoire");
        }

        static void Selectionne(BrariRio f, params int[] index)
        {
            TreeNode racine = Arbre(f).Nodes[0];
            Outils.Appel(f, "ArbreRepertoire_Selection", racine.Nodes[index[0]].Text, index[0]);
            foreach (int i in index) Arbre(f).SelectedNodes.Add(racine.Nodes[i]);
        }

        [Fact]
        public void Enregistrer_Ecrit_Le_Titre_Modifie()
        {
            using (BrariRio f = Fenetre(new[] { "000001_Vase.jpg" }, 1, "Vase"))
            {
                Selectionne(f, 0);
                Outils.Champ<TextBox>(f, "ModifTitre").Text = "Amphore";
                Repondre("OK");
                Outils.Appel(f, "EnregistrerBouton_Click", f, EventArgs.Empty);
                Assert.Equal("Amphore", Sql("SELECT Titre FROM Items WHERE REF = 1"));
            }
        }

        [Fact]
        public void Supprimer_La_Fiche_D_Un_Fichier_Manquant()
        {
            using (BrariRio f = Fenetre(new[] { "000001_Vase.jpg" }, 1, "Vase", 2, "Perdu"))
            {
                Assert.Equal("000002_Perdu", Arbre(f).Nodes[0].Nodes[1].Text);
                Selectionne(f, 1);
                Assert.True(Outils.Champ<Button>(f, "SuppFicheBtn").Visible);
                Repondre("Yes");
                Outils.Appel(f, "SuppFicheBtn_Click", f, EventArgs.Empty);
                Assert.Equal(0L, Sql("SELECT COUNT(*) FROM Items WHERE REF = 2"));
                Assert.Equal(new[] { "000001_Vase.jpg" }, Arbre(f).Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
            }
        }

        [Fact]
        public void Creation_Cree_Les_Fiches_Des_Fichiers_Selectionnes()
        {
            using (BrariRio f = Fenetre(new[] { "000001_Vase.jpg", "000002_Pot.jpg" }))
            {
                Selectionne(f, 0, 1);
                Outils.Appel(f, "créationDeFichesToolStripMenuItem_Click", f, EventArgs.Empty);
                Assert.Equal("Vase", Sql("SELECT Titre FROM Items WHERE REF = 1"));
                Assert.Equal("Pot", Sql("SELECT Titre FROM Items WHERE REF = 2"));
            }
        }

        [Fact]
        public void Renommage_Renomme_Les_Fichiers_Selon_FichierList()
        {
            using (BrariRio f = Fenetre(new[] { "000001_Vase.jpg", "000002_Pot.jpg" }, 1, "Amphore", 2, "Jarre"))
            {
                Selectionne(f, 0, 1);
                Repondre("Yes");
                Outils.Appel(f, "RenommageAutomatiqueToolStripMenuItem_Click", f, EventArgs.Empty);
                Assert.Equal(new[] { "000001_Amphore.jpg", "000002_Jarre.jpg" },
                    Directory.GetFiles(".", "*.jpg").Select(Path.GetFileName).OrderBy(n => n));
            }
        }

        [Fact]
        public void Clic_Epingle_Le_Tag_Et_Double_Clic_Le_Retire()
        {
            using (BrariRio f = Fenetre(new string[0]))
            {
                Label label = Outils.Champ<Label>(f, "ModifTag1Label");
                Timer timer = Outils.Champ<Timer>(f, "doubleClickTimer1");
                Outils.Champ<TextBox>(f, "ModifTag1Txt").Text = "Bleu";
                Outils.Appel(f, "ModifTag1Label_MouseDown", label, null);
                Attendre(() => !timer.Enabled);
                Assert.Equal("Bleu", label.Tag);
                Assert.True(label.Font.Bold);

                Outils.Appel(f, "ModifTag1Label_MouseDown", label, null);
                Outils.Appel(f, "ModifTag1Label_MouseDown", label, null);
                Attendre(() => !timer.Enabled);
                Assert.Null(label.Tag);
                Assert.False(label.Font.Bold);
            }
        }
    }
}
