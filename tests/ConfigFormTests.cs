/*
 * Tests for the settings dialog. One test fills every field, clicks OK and reads each setting back
 * through Lit_Config in its stored form. The other edits fields, cancels, and compares the
 * application config file's text before and after. Field edits are queued with Plus_Tard so they
 * run while ShowDialog has the form on screen.
 */
using System;
using System.Configuration;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ZenleNix.Tests
{
    public class ConfigFormTests
    {
        static string Contenu_Config()
        {
            // Returns null when the executable's config file does not exist yet. A file that is
            // missing both before and after therefore still compares equal.
            string f = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).FilePath;
            return File.Exists(f) ? File.ReadAllText(f) : null;
        }

        static void Saisir(ConfigForm f, string champ, string texte)
        {
            Outils.Champ<TextBox>(f, champ).Text = texte;
        }

        [Fact]
        public void Ok_Ecrit_Chaque_Reglage_Au_Format_De_Son_Lecteur()
        {
            // A unique folder named from a GUID, created so that PathCatalogue can point to an
            // existing folder.
            string d = Path.Combine(Path.GetTempPath(), "zn_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(d);
            using (ConfigForm f = new ConfigForm())
            {
                Outils.Plus_Tard(() =>
                {
                    Saisir(f, "NomAuteurTxt", "Zenle");
                    // Spaces after commas are dropped on save: "Serie, Titre,Auteur,Queue" becomes
                    // "Serie,Titre,Auteur,Queue".
                    Saisir(f, "FichierListTxt", "Serie, Titre,Auteur,Queue");
                    // "Non renseigné" is put first in every list. Already present, as in CatTxt,
                    // it moves to the front: "Huile,Non renseigné" becomes "Non renseigné,Huile".
                    // An empty GisTxt stores just "Non renseigné".
                    Saisir(f, "SerieTxt", "Grands Formats, Été");
                    Saisir(f, "CatTxt", "Huile,Non renseigné");
                    Saisir(f, "NatTxt", "Toile");
                    Saisir(f, "GisTxt", "");
                    Saisir(f, "CollecTxt", "Privée");
                    // Associations are name=values lines. Only "Grands Formats" is stored, because
                    // it is a listed series that has values, padded with "_" to four fields. "Été"
                    // has no values and "Inconnue" is not a series, so neither key is written.
                    Outils.Champ<TextBox>(f, "AssoTxt").Lines = new[] { "Grands Formats=Huile,Toile", "Été=", "Inconnue=Huile" };
                    Saisir(f, "DetailTagTxt", "Zoom");
                    Outils.Champ<CheckBox>(f, "QueueEditChk").Checked = true;
                    Outils.Champ<CheckBox>(f, "SuppQAccoladesChk").Checked = false;
                    Saisir(f, "CheminTxt", d);
                    f.AcceptButton.PerformClick();
                });
                Assert.Equal(DialogResult.OK, f.ShowDialog());
                Func<string, object> lu = cle => Outils.Appel(f, "Lit_Config", cle);
                Assert.Equal("Zenle", lu("NomAuteur"));
                Assert.Equal("Serie,Titre,Auteur,Queue", lu("FichierList"));
                Assert.Equal("Non renseigné,Grands Formats,Été", lu("SerieComboList"));
                Assert.Equal("Non renseigné,Huile", lu("CatComboList"));
                Assert.Equal("Non renseigné,Toile", lu("NatComboList"));
                Assert.Equal("Non renseigné", lu("GisComboList"));
                Assert.Equal("Non renseigné,Privée", lu("CollecComboList"));
                Assert.Equal("Huile,Toile,_,_", lu("AssoList_Grands Formats"));
                Assert.Null(lu("AssoList_Été"));
                Assert.Null(lu("AssoList_Inconnue"));
                Assert.Equal("Zoom", lu("DetailTag"));
                // Check boxes are stored as "Vrai" or "Faux", not as booleans.
                Assert.Equal("Vrai", lu("QueueEdit"));
                Assert.Equal("Faux", lu("SuppQAccolades"));
                Assert.Equal(d, lu("PathCatalogue"));
                // OK also marks the configuration validated and sets New_Database to "Faux".
                Assert.Equal("Vrai", lu("ConfigValidated"));
                Assert.Equal("Faux", lu("New_Database"));
            }
        }

        [Fact]
        public void Annuler_Ne_Change_Rien()
        {
            string avant = Contenu_Config();
            using (ConfigForm f = new ConfigForm())
            {
                Outils.Plus_Tard(() =>
                {
                    Saisir(f, "NomAuteurTxt", "Autre");
                    Saisir(f, "CheminTxt", Path.GetTempPath());
                    f.CancelButton.PerformClick();
                });
                Assert.Equal(DialogResult.Cancel, f.ShowDialog());
            }
            // The file must match text for text, even though a name and a path were typed before
            // cancelling.
            Assert.Equal(avant, Contenu_Config());
        }
    }
}
