using System;
using System.Configuration;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CatDirectory;

namespace ZenleNix.Tests
{
    /// <summary>
    /// Prépare un dossier d'images, une base et des réglages neufs, puis ouvre la fenêtre
    /// principale comme au démarrage du programme.
    /// </summary>
    static class Fenetre
    {
        /// <summary>Crée les images dans un dossier neuf ; la base est créée dans le dossier de
        /// travail, comme le fait Program.Main.</summary>
        public static string Preparer(params string[] fichiers)
        {
            string racine = Path.Combine(Path.GetTempPath(), "zn_" + Guid.NewGuid().ToString("N"));
            string images = Path.Combine(racine, "images");
            Directory.CreateDirectory(images);
            foreach (string f in fichiers)
                using (Bitmap b = new Bitmap(60, 40)) b.Save(Path.Combine(images, f), ImageFormat.Jpeg);
            Directory.SetCurrentDirectory(racine);
            CatalogueAccess.CreateDatabase();
            Ecrit_Config("PathCatalogue", images);
            Ecrit_Config("Choix_Init_Cat", "Faux");
            Ecrit_Config("NomAuteur", "Auteur");
            Ecrit_Config("ActifCat", "");
            Ecrit_Config("ImgLogo", "");
            return images;
        }

        public static void Ecrit_Config(string cle, string valeur)
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            config.AppSettings.Settings.Remove(cle);
            config.AppSettings.Settings.Add(cle, valeur);
            config.Save(ConfigurationSaveMode.Modified);
        }

        /// <summary>Exécute une requête sur la base du dossier de travail.</summary>
        public static object Sql(string requete, params object[] valeurs)
        {
            using (SQLiteConnection c = new SQLiteConnection("Data Source=artcollection.db; Version = 3"))
            using (SQLiteCommand cmd = new SQLiteCommand(requete, c))
            {
                c.Open();
                for (int i = 0; i < valeurs.Length; i++) cmd.Parameters.AddWithValue("@p" + i, valeurs[i]);
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>Ouvre la fenêtre et attend la fin du chargement des vignettes.</summary>
        public static BrariRio Ouvrir()
        {
            BrariRio f = new BrariRio();
            f.Show();
            Attendre(f);
            return f;
        }

        /// <summary>Attend la fin du chargement des vignettes (travail) de la fenêtre.</summary>
        public static void Attendre(BrariRio f, string travail = "BackWorkerImage")
        {
            System.ComponentModel.BackgroundWorker tache = Outils.Champ<System.ComponentModel.BackgroundWorker>(f, travail);
            DateTime fin = DateTime.Now.AddSeconds(30);
            while (tache.IsBusy && DateTime.Now < fin) Application.DoEvents();
            Application.DoEvents();
        }

        /// <summary>Le dossier des images ; ses fichiers en sont les noeuds enfants.</summary>
        public static TreeNode Racine(BrariRio f)
        {
            return Outils.Champ<TreeView>(f, "arbreRepertoire").Nodes[0];
        }

        /// <summary>Clic sur le premier fichier puis Ctrl+clic sur les suivants.</summary>
        public static void Selectionne(BrariRio f, params int[] index)
        {
            CodersLab.Windows.Controls.TreeView arbre = Outils.Champ<CodersLab.Windows.Controls.TreeView>(f, "arbreRepertoire");
            arbre.SelectedNodes.Clear();
            foreach (int i in index) arbre.SelectedNodes.Add(Racine(f).Nodes[i]);
        }

        /// <summary>Choisit le dossier par l'icône, comme l'utilisateur : la boîte s'ouvre sur
        /// le dossier saisi et on la valide.</summary>
        public static void Choisir_Dossier(InitForm f, string dossier)
        {
            Outils.Champ<Label>(f, "InitRepTxt").Text = dossier;
            Outils.Plus_Tard(() =>
            {
                Form dlg = Application.OpenForms.Cast<Form>().Last(x => x.Visible);
                dlg.AcceptButton.PerformClick();
            });
            Outils.Appel(f, "IconRep_Click", f, EventArgs.Empty);
        }

        /// <summary>Répond à la prochaine boîte de fichier : ce chemin, ou Annuler si null.</summary>
        public static void Choisir_Fichier(string chemin)
        {
            Outils.Plus_Tard(() =>
            {
                Form dlg = Application.OpenForms.Cast<Form>().Last(x => x.Visible);
                if (chemin == null) { dlg.CancelButton.PerformClick(); return; }
                dlg.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = chemin;
                dlg.AcceptButton.PerformClick();
            });
        }
    }
}
