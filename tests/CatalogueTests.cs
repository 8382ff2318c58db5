/*
 * Integration tests for the catalogue commands of the main window. They cover saving a .zcat with
 * its .zdb and .zpref files, reopening it, starting a new catalogue through InitForm, cancelling
 * or overwriting with Save As, and refusing files that are malformed or of the wrong kind. The
 * window's methods are invoked by name, and each check reads the database, the settings or the
 * files on disk.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ZenleNix.Tests
{
    public class CatalogueTests
    {
        [Fact]
        public void Un_Catalogue_Enregistre_Se_Rouvre_Et_Nouveau_Le_Vide()
        {
            // Preparer returns the images folder's path. Its parent folder holds the catalogue
            // files written below.
            string images = Fenetre.Preparer("000001_Vase.jpg");
            string dossier = Path.GetDirectoryName(images);
            Fenetre.Sql("INSERT INTO Items (REF, Titre) VALUES (1, 'Vase'), (2, 'Pot')");
            // The comma inside this title is a deliberate test. If it split the field on reload,
            // Collection would shift and the check on REF 3 below would fail.
            Fenetre.Sql("INSERT INTO Items (REF, Titre, Collection) VALUES (3, 'Nature morte, fleurs', 'Privée')");
            Fenetre.Ecrit_Config("SerieComboList", "Fleurs,Visages");
            string zcat = Path.Combine(dossier, "expo.zcat");
            using (BrariRio f = Fenetre.Ouvrir())
            {
                // Un catalogue déjà nommé : l'enregistrement remplace ses fichiers sans boîte
                Fenetre.Ecrit_Config("ActifCat", zcat);
                Fenetre.Ecrit_Config("ActiveBdD", Path.Combine(dossier, "expo_0.zdb"));
                Fenetre.Ecrit_Config("ActivePref", Path.Combine(dossier, "expo_0.zpref"));
                // The .zdb and .zpref are found by pattern, not by the names just configured.
                // Single requires exactly one of each in the folder.
                Outils.Appel(f, "Enregistrer_Cat");
                Assert.True(File.Exists(zcat));
                // The "2,Pot," fragment shows the rows are written as comma-separated text, with
                // REF then Titre first.
                Assert.Contains("2,Pot,", File.ReadAllText(Directory.GetFiles(dossier, "expo_*.zdb").Single()));
                Assert.Contains("SerieComboList;Fleurs,Visages", File.ReadAllText(Directory.GetFiles(dossier, "expo_*.zpref").Single()));

                // Items and the setting are changed here so that the checks after reopening can
                // only pass if Ouvrir_Cat restored them from the files.
                Fenetre.Sql("DELETE FROM Items");
                Fenetre.Ecrit_Config("SerieComboList", "Autre");
                Outils.Appel(f, "Ouvrir_Cat", zcat);
                Fenetre.Attendre(f);
                Assert.Equal("Pot", Fenetre.Sql("SELECT Titre FROM Items WHERE REF = 2"));
                Assert.Equal("Privée", Fenetre.Sql("SELECT Collection FROM Items WHERE REF = 3"));
                // This must be the value restored from the .zpref, not "Autre", which was written
                // just before opening.
                Assert.Equal("Fleurs,Visages", Outils.Appel(f, "Lit_Config", "SerieComboList"));

                // Nouveau catalogue : on choisit le dossier des images dans InitForm et on valide
                Outils.Plus_Tard(() =>
                {
                    // Scheduled before the menu handler is called, so it can answer the InitForm
                    // that the handler shows. It picks the images folder and validates.
                    InitForm choix = Application.OpenForms.OfType<InitForm>().First();
                    Fenetre.Choisir_Dossier(choix, images);
                    Outils.Champ<Button>(choix, "InitValidBtn").PerformClick();
                });
                Outils.Appel(f, "nouveauCatalogueToolStripMenuItem_Click", f, EventArgs.Empty);
                Fenetre.Attendre(f);
                // A new catalogue empties Items, is named "Sans nom" and leaves no active database
                // setting.
                Assert.Equal(0L, Fenetre.Sql("SELECT COUNT(*) FROM Items"));
                Assert.Equal("Sans nom", Outils.Appel(f, "Lit_Config", "ActifCat"));
                Assert.Null(Outils.Appel(f, "Lit_Config", "ActiveBdD"));

                // Le marqueur de détail reste : une fiche du nouveau catalogue s'affiche
                Assert.Equal("Détail", Outils.Appel(f, "Lit_Config", "DetailTag"));
                // The row is inserted after the new catalogue exists. Getting Vase in ModifTitre
                // after selecting it proves the detail display still works.
                Fenetre.Sql("INSERT INTO Items (REF, Titre) VALUES (1, 'Vase')");
                Fenetre.Selectionne(f, 0);
                Assert.Equal("Vase", Outils.Champ<TextBox>(f, "ModifTitre").Text);
            }
        }

        [Fact]
        public void Enregistrer_Sous_Annule_N_Ecrit_Rien_Et_Ne_Propose_Que_Ses_Fichiers()
        {
            string images = Fenetre.Preparer("000001_Vase.jpg");
            string expo = Path.Combine(Path.GetDirectoryName(images), "expo");
            Directory.CreateDirectory(expo);
            // A file belonging to another catalogue in the same folder. It must survive the
            // overwrite below.
            File.WriteAllText(Path.Combine(expo, "autre_000000.zdb"), "");
            File.WriteAllText(Path.Combine(expo, "expo_000000.zdb"), "");
            using (BrariRio f = Fenetre.Ouvrir())
            {
                // DoitSauvegarder flags unsaved changes. With no file chosen in the dialog, the
                // save does nothing and the flag must stay "Vrai".
                Fenetre.Ecrit_Config("DoitSauvegarder", "Vrai");
                Fenetre.Choisir_Fichier(null);
                Outils.Appel(f, "Enregistrer_Cat_Sous");
                Assert.Equal("Vrai", Outils.Appel(f, "Lit_Config", "DoitSauvegarder"));

                // Dans un dossier au nom du catalogue, seuls ses anciens fichiers sont proposés
                Fenetre.Choisir_Fichier(Path.Combine(expo, "expo.zcat"));
                // "Yes" answers the offer to replace the catalogue's earlier files. Only expo_*
                // files go; autre_* stays.
                Outils.Repondre("Yes");
                Outils.Appel(f, "Enregistrer_Cat_Sous");
                Assert.False(File.Exists(Path.Combine(expo, "expo_000000.zdb")));
                Assert.True(File.Exists(Path.Combine(expo, "autre_000000.zdb")));
            }
        }

        [Fact]
        public void Un_Catalogue_Non_Conforme_Laisse_Les_Fiches_Et_La_Base_Active()
        {
            string images = Fenetre.Preparer("000001_Vase.jpg");
            string dossier = Path.GetDirectoryName(images);
            Fenetre.Sql("INSERT INTO Items (REF, Titre) VALUES (1, 'Vase')");
            Fenetre.Ecrit_Config("DoitSauvegarder", "Faux");
            // A recognisable active database value, checked at the end to show that failed opens
            // do not replace it.
            Fenetre.Ecrit_Config("ActiveBdD", "avant.zdb");
            string zcat = Path.Combine(dossier, "expo.zcat"), zdb = Path.Combine(dossier, "expo_1.zdb"), zpref = Path.Combine(dossier, "expo_1.zpref");
            // The .zcat is a list of key;value lines giving the paths of the .zdb, the .zpref and
            // the image folder.
            File.WriteAllText(zcat, "ActiveBdD;" + zdb + "\nActivePref;" + zpref + "\nPathCatalogue;" + images + "\n");
            File.WriteAllText(zpref, "NomAuteur;Auteur\n");
            using (BrariRio f = Fenetre.Ouvrir())
            {
                // Une base sans toutes ses colonnes, puis une base absente
                File.WriteAllText(zdb, "REF,Titre\n2,Pot\n");
                // One "OK" dismisses the message about the missing columns. The absent-file case
                // below needs two answers.
                Outils.Repondre("OK");
                Outils.Appel(f, "Ouvrir_Cat", zcat);
                Fenetre.Attendre(f);
                File.Delete(zdb);
                Outils.Repondre("OK", "OK");
                Outils.Appel(f, "Ouvrir_Cat", zcat);
                Fenetre.Attendre(f);
                // Neither failed open touched the existing Vase row or the active database
                // setting.
                Assert.Equal("Vase", Fenetre.Sql("SELECT Titre FROM Items WHERE REF = 1"));
                Assert.Equal("avant.zdb", Outils.Appel(f, "Lit_Config", "ActiveBdD"));

                // Un fichier qui n'est pas un catalogue n'est pas ouvert
                Outils.Repondre("OK");
                // A .zpref passed as a catalogue is refused, and ActifCat still holds the .zcat
                // path.
                Outils.Appel(f, "Ouvrir_Cat", zpref);
                Assert.Equal(zcat, Outils.Appel(f, "Lit_Config", "ActifCat"));
            }
        }
    }
}
