using System;
using System.Configuration;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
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

        public static void Attendre(BrariRio f)
        {
            System.ComponentModel.BackgroundWorker images = Outils.Champ<System.ComponentModel.BackgroundWorker>(f, "BackWorkerImage");
            DateTime fin = DateTime.Now.AddSeconds(30);
            while (images.IsBusy && DateTime.Now < fin) Application.DoEvents();
            Application.DoEvents();
        }
    }
}
