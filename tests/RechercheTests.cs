/*
 * Seeds three image files, two series and three database rows, opens the main window and drives
 * its search handlers through reflection, then checks the result count, the result tree and that
 * cancelling clears the criteria.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ZenleNix.Tests
{
    public class RechercheTests
    {
        [Fact]
        public void La_Recherche_Filtre_Les_Fiches_Et_S_Annule()
        {
            Fenetre.Preparer("000001_Vase.jpg", "000002_Pot.jpg", "000003_Portrait.jpg");
            Fenetre.Ecrit_Config("SerieComboList", "Fleurs,Visages");
            Fenetre.Sql("INSERT INTO Items (REF, Titre, Serie, Annee, Couleur1) VALUES (1, 'Vase', 'Fleurs', 2020, 'Rouge'), "
                + "(2, 'Pot', 'Fleurs', 2021, 'Bleu'), (3, 'Portrait', 'Visages', 2020, 'Rouge')");
            using (BrariRio f = Fenetre.Ouvrir())
            {
                TreeView resultats = Outils.Champ<TreeView>(f, "SearchTreeView");
                Label compte = Outils.Champ<Label>(f, "SearchResultLabel");
                ComboBox serie = Outils.Champ<ComboBox>(f, "SearchComboSerie");
                ComboBox titre = Outils.Champ<ComboBox>(f, "SearchComboTitre");

                serie.Text = "Fleurs";
                Outils.Champ<TextBox>(f, "SearchDimVTxt").Text = "99999999999"; // hors des entiers : sans filtre
                Outils.Appel(f, "IconSearch_Click", f, EventArgs.Empty);
                // The search runs on a background worker, so the count and tree are read only
                // after waiting for it.
                Fenetre.Attendre(f, "BackWorkerImagesSearch");
                Assert.Equal("2 résultat(s)", compte.Text);
                Assert.True(resultats.Visible);
                // Rows 1 and 2 belong to the Fleurs series, and row 3, in Visages, is excluded.
                Assert.Equal(new[] { "000001_Vase.jpg", "000002_Pot.jpg" }, resultats.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));

                // Entrée dans le titre : aucun portrait dans la série
                titre.Text = "Portrait";
                // Pressing Enter in the title box reruns the search, and Fleurs combined with
                // Portrait matches no row, so the tree is hidden.
                Outils.Appel(f, "Search_PressEnter", titre, new KeyEventArgs(Keys.Return));
                Assert.Equal("0 résultat(s)", compte.Text);
                Assert.False(resultats.Visible);

                Outils.Appel(f, "ALL_SearchCancelled", f, EventArgs.Empty);
                // Cancelling empties both the series and the title boxes.
                Assert.Equal(new[] { "", "" }, new[] { serie.Text, titre.Text });
            }
        }
    }
}
