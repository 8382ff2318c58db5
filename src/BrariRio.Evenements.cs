/*
 * Event handlers of the main window: hover tooltips, deleting a card, launching batch treatments,
 * pinning field values on the Modif tab, and keeping the thumbnail views and the trees on the same
 * selection. A batch runs on BackWorkerSequence behind the modal frmPgBar, and the window
 * refreshes only after that form closes. FlagSequence is set during a batch and during selection
 * copies so that the tree's selection handlers stay quiet. The fields isFirstClick, isDoubleClick
 * and milliseconds are shared by all six pinnable labels.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using JR.Utils.GUI.Forms;

namespace ZenleNix
{
    public partial class BrariRio : Form
    {
        #region Infobulles

        /// <summary>
        /// SetToolTip runs on every hover, and each call replaces that control's previous text with
        /// the same string.
        /// </summary>
        private void Couleur2Btn_MouseEnter(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(Couleur2Btn, "Sélectionner une couleur");
        }

        private void Couleur3Btn_MouseEnter(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(Couleur3Btn, "Sélectionner une couleur");
        }

        private void VsBtn_MouseEnter(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(VsBtn, "Intervertir la hauteur et la largeur");
        }

        private void PropBtn_MouseEnter(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(PropBtn, "Reprendre les données proposées par le nom du fichier");
        }

        private void AnnulePropBtn_MouseEnter(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(AnnulePropBtn, "Annuler les propositions et revenir aux données de la fiche");
        }

        private void MasqueRechercheBtn_MouseEnter(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(MasqueRechercheBtn, "Masquer les résultats de la recherche");
        }

        private void AfficheRechercheBtn_MouseEnter(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(AfficheRechercheBtn, "Afficher les résultats de la recherche");
        }

        private void SearchMargeLabel_MouseEnter(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(SearchMargeLabel, "Marge d'erreur ajoutée et retranchée aux dimensions recherchées");
        }

        #endregion

        #region Fiche

        private void EnregistrerBouton_Click(object sender, EventArgs e)
        {
            EnregistrementFiche();
        }

        // fiche d'un fichier manquant ou vide : on supprime sa ligne puis on reconstruit l'arbre
        private void SuppFicheBtn_Click(object sender, EventArgs e)
        {
            // Button2 is the default, so pressing Enter answers No. The row is deleted only on an
            // explicit Yes.
            if (FlexibleMessageBox.Show("Supprimer la fiche N° " + CleCatalogue + " ?", "Suppression de fiche",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes) return;
            // The command runs on the connection just as CreateConnection returns it, because
            // nothing here calls Open. The connection is closed right after the delete.
            connexion = CreateConnection();
            SQLiteCommand Commande = new SQLiteCommand("DELETE FROM Items WHERE REF = @REF", connexion);
            // CleCatalogue is bound as a parameter instead of being concatenated into the SQL
            // text.
            Commande.Parameters.AddWithValue("@REF", CleCatalogue);
            Commande.ExecuteNonQuery();
            connexion.Close();
            Pas_De_Donnees();
            Refresh_All();
        }

        #endregion

        #region Traitements automatiques

        // fichiers sélectionnés (enfants de la racine) qui portent un numéro de catalogue, dans l'ordre de l'arbre ; avecFiche : seulement ceux qui ont une fiche
        private List<string> Fichiers_Selectionnes(bool avecFiche)
        {
            // The Cast is needed because TreeNodeCollection is not generic. A negative result from
            // ExtractNumRefCatalogue drops the file. With avecFiche set, only nodes showing image
            // index 0 (files that have a card) are kept.
            return arbreRepertoire.Nodes[0].Nodes.Cast<TreeNode>()
                .Where(n => arbreRepertoire.SelectedNodes.Contains(n) && ExtractNumRefCatalogue(n.Text) >= 0 && (!avecFiche || n.ImageIndex == 0))
                .Select(n => n.Text).ToList();
        }

        // arguments : [0] les fichiers, [1] l'action, [2] les modifications ; question : confirmation, {0} = nombre de fichiers
        private void Lance_Sequence(string question, params object[] arguments)
        {
            List<string> fichiers = (List<string>)arguments[0];
            // An empty list returns silently, and so does a worker that is already running, so a
            // second batch can't start on top of one in progress.
            if (fichiers.Count == 0 || BackWorkerSequence.IsBusy) return;
            // A null question skips confirmation. Otherwise {0} gets the count, so three files
            // give "Renommer les 3 fichier(s) sélectionné(s) ?".
            if (question != null && FlexibleMessageBox.Show(String.Format(question, fichiers.Count), "Traitement automatique",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            FlagSequence = true;
            // The worker receives the arguments as one List<object>: files, action, and the
            // modifications only when they were passed.
            BackWorkerSequence.RunWorkerAsync(arguments.ToList());
            // ShowDialog blocks here until the batch ends, so the refresh below sees the finished
            // results.
            frmPgBar.ShowDialog(); // fermée par BackWorkerSequence_RunWorkerCompleted
            Refresh_All(); // branche FlagSequence
            FlagSequence = false;
            // The card of the first selected node is shown again after the rebuild.
            ArbreRepertoire_Selection(arbreRepertoire.SelectedNodes[0].Text, arbreRepertoire.SelectedNodes[0].Index);
            arbreRepertoire_Icones_Multiselect();
        }

        private void créationDeFichesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Creation takes every selected numbered file and asks no confirmation.
            Lance_Sequence(null, Fichiers_Selectionnes(false), "Creation");
        }

        // "" garde la valeur de chaque fiche : un champ resté égal à la fiche affichée n'est pas recopié
        private void modificationsDeFichesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A field still equal to the displayed card's value yields "", so each file keeps its
            // own value. For example, ModifAnnee showing 1990 on a card holding 1990 gives "",
            // while 2001 gives 2001 for every file. A missing key leaves v null, so the field's
            // text is sent.
            Func<string, Control, string> valeur = (cle, champ) =>
            {
                string v;
                DataSetFiche.TryGetValue(cle, out v);
                return champ.Text == v ? "" : champ.Text;
            };
            // These keys are the names of the batch modifications, which differ from the
            // DataSetFiche keys (Categorie against Cat). Titre and the colours are not part of a
            // batch modification.
            SortedList<string, string> modifs = new SortedList<string, string> {
                { "Serie", valeur("Serie", ModifComboSerie) }, { "Categorie", valeur("Cat", ModifComboCat) },
                { "Nature", valeur("Nat", ModifComboNat) }, { "Collection", valeur("Collec", ModifComboCollec) },
                { "Gisement", valeur("Gis", ModifComboGis) }, { "Annee", valeur("Annee", ModifAnnee) },
                { "DimV", valeur("DimV", ModifDimV) }, { "DimH", valeur("DimH", ModifDimH) },
                { "Tag1", valeur("Tag1", ModifTag1Txt) }, { "Tag2", valeur("Tag2", ModifTag2Txt) }, { "Tag3", valeur("Tag3", ModifTag3Txt) },
                { "Tag4", valeur("Tag4", ModifTag4Txt) }, { "Tag5", valeur("Tag5", ModifTag5Txt) } };
            Lance_Sequence("Appliquer les modifications aux {0} fiche(s) sélectionnée(s) ?", Fichiers_Selectionnes(false), "Modification", modifs);
        }

        private void RenommageAutomatiqueToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Lance_Sequence("Renommer les {0} fichier(s) sélectionné(s) ?", Fichiers_Selectionnes(false), "Renommage");
        }

        private void Icon_Inversion_Click(object sender, EventArgs e)
        {
            // Only selected files that already have a card are passed.
            Lance_Sequence(null, Fichiers_Selectionnes(true), "Inversion");
        }

        #endregion

        #region Epingles des libellés de l'onglet Modif

        // premier clic : on lance le timer du libellé ; second clic dans le délai : double-clic
        private void Clic_Epingle(Timer timer)
        {
            // The first click starts the label's timer. A second click counts as a double-click
            // only while milliseconds, advanced by Tick_Epingle, is still below the system
            // double-click time. Clicks after that change nothing until Tick_Epingle resets the
            // state.
            if (isFirstClick) { isFirstClick = false; timer.Start(); }
            else if (milliseconds < SystemInformation.DoubleClickTime) isDoubleClick = true;
        }

        // délai écoulé : un clic épingle la valeur du champ, un double-clic la retire
        private void Tick_Epingle(Timer timer, Label label, TextBox champ)
        {
            // Elapsed time is estimated by adding Interval on each tick. With a 100 ms interval
            // and a 500 ms double-click time, four ticks return early and the fifth decides.
            milliseconds += timer.Interval;
            if (milliseconds < SystemInformation.DoubleClickTime) return;
            timer.Stop();
            // Tag holds the pinned value, and null means unpinned. The year label shows its state
            // by colour, the tag labels by bold text.
            label.Tag = isDoubleClick ? null : champ.Text;
            if (label == ModifAnneeLabel) label.ForeColor = isDoubleClick ? SystemColors.ControlText : Color.Crimson;
            else label.Font = new Font(label.Font, isDoubleClick ? FontStyle.Regular : FontStyle.Bold);
            // The shared state is reset so the next click on any label starts fresh.
            isFirstClick = true;
            isDoubleClick = false;
            milliseconds = 0;
        }

        /// <summary>
        /// Each tag label drives its own timer, and timer 6 belongs to the year label.
        /// </summary>
        private void ModifTag1Label_MouseDown(object sender, MouseEventArgs e) { Clic_Epingle(doubleClickTimer1); }
        private void ModifTag2Label_MouseDown(object sender, MouseEventArgs e) { Clic_Epingle(doubleClickTimer2); }
        private void ModifTag3Label_MouseDown(object sender, MouseEventArgs e) { Clic_Epingle(doubleClickTimer3); }
        private void ModifTag4Label_MouseDown(object sender, MouseEventArgs e) { Clic_Epingle(doubleClickTimer4); }
        private void ModifTag5Label_MouseDown(object sender, MouseEventArgs e) { Clic_Epingle(doubleClickTimer5); }
        private void ModifAnneeLabel_MouseDown(object sender, MouseEventArgs e) { Clic_Epingle(doubleClickTimer6); }

        private void doubleClickTimer1_Tick(object sender, EventArgs e) { Tick_Epingle(doubleClickTimer1, ModifTag1Label, ModifTag1Txt); }
        private void doubleClickTimer2_Tick(object sender, EventArgs e) { Tick_Epingle(doubleClickTimer2, ModifTag2Label, ModifTag2Txt); }
        private void doubleClickTimer3_Tick(object sender, EventArgs e) { Tick_Epingle(doubleClickTimer3, ModifTag3Label, ModifTag3Txt); }
        private void doubleClickTimer4_Tick(object sender, EventArgs e) { Tick_Epingle(doubleClickTimer4, ModifTag4Label, ModifTag4Txt); }
        private void doubleClickTimer5_Tick(object sender, EventArgs e) { Tick_Epingle(doubleClickTimer5, ModifTag5Label, ModifTag5Txt); }
        private void doubleClickTimer6_Tick(object sender, EventArgs e) { Tick_Epingle(doubleClickTimer6, ModifAnneeLabel, ModifAnnee); }

        #endregion

        #region Vignettes et arbre

        private void ImagesView_ItemMouseHover(object sender, ListViewItemMouseHoverEventArgs e)
        {
            // The hovered item's index and image key are kept and also shown in the two labels.
            ImageHoverIndex = e.Item.Index;
            ImageHoverKey = e.Item.ImageKey;
            ImageHoverIndexLabel.Text = ImageHoverIndex.ToString();
            ImageHoverKeyLabel.Text = ImageHoverKey;
        }

        private void SearchImagesView_ItemMouseHover(object sender, ListViewItemMouseHoverEventArgs e)
        {
            SearchImageHoverIndex = e.Item.Index;
            SearchImageHoverKey = e.Item.ImageKey;
            SearchImageHoverIndexLabel.Text = SearchImageHoverIndex.ToString();
            SearchImageHoverKeyLabel.Text = SearchImageHoverKey;
        }

        // les vignettes suivent l'ordre des noeuds de l'arbre : même index ; FlagSequence tient
        // AfterSelect/AfterDeselect tranquilles pendant la copie
        private void Copie_Selection(ListView vue, CodersLab.Windows.Controls.TreeView arbre)
        {
            FlagSequence = true;
            // Clearing first means nodes that are no longer selected in the view are also
            // deselected in the tree.
            arbre.SelectedNodes.Clear();
            foreach (int i in vue.SelectedIndices) arbre.SelectedNodes.Add(arbre.Nodes[0].Nodes[i]);
            FlagSequence = false;
        }

        private void ImagesView_MouseUp(object sender, MouseEventArgs e)
        {
            Copie_Selection(ImagesView, arbreRepertoire);
            // Only a click on an item changes the current card. A click on empty space just copies
            // the selection.
            ListViewItem item = ImagesView.GetItemAt(e.X, e.Y);
            if (item != null)
            {
                ArbreRepertoire_Selection(arbreRepertoire.Nodes[0].Nodes[item.Index].Text, item.Index);
                Ensure_Visible_Arbrerepertoire(item.Index);
            }
            // Runs after the selection copy, so the batch icons reflect the new count.
            arbreRepertoire_Icones_Multiselect();
        }

        private void SearchImagesView_MouseUp(object sender, MouseEventArgs e)
        {
            Copie_Selection(SearchImagesView, SearchTreeView);
            ListViewItem item = SearchImagesView.GetItemAt(e.X, e.Y);
            // Empty space leaves the search card unchanged, but the selection is still copied.
            if (item == null) return;
            SearchHoverIndex = item.Index;
            SearchHoverText = SearchTreeView.Nodes[0].Nodes[item.Index].Text;
            SearchTreeView_Action(false);
        }

        private void arbreRepertoire_DoubleClick(object sender, EventArgs e)
        {
            Start_Show_Image();
        }

        private void arbreRepertoire_MouseUp(object sender, MouseEventArgs e)
        {
            // The tree drives the icons first, and then the thumbnails follow the tree's
            // selection, the reverse of ImagesView_MouseUp.
            arbreRepertoire_Icones_Multiselect();
            Select_Items_IMAGES_TreeView();
        }

        #endregion

        #region Onglets, menus, boutons de test

        private void TabDonnees_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // Cancelling the event is what stops a disabled page from being opened.
            if (!e.TabPage.Enabled) e.Cancel = true;
        }

        private void TabConsult_Enter(object sender, EventArgs e)
        {
        }

        private void button3_Click_1(object sender, EventArgs e)
        {
        }

        private void pauseresumeButton_Click(object sender, EventArgs e)
        {
            // The button text holds the state: "Pause" means the worker is running.
            bool pause = pauseresumeButton.Text == "Pause";
            if (pause) PauseWorker(); else ResumeWorker();
            pauseresumeButton.Text = pause ? "Reprendre" : "Pause";
        }

        private void QuitterMenu_Click(object sender, EventArgs e)
        {
            menuItemQuitter_Click(sender, e);
        }

        private void MenuApropos_Click(object sender, EventArgs e)
        {
            MessageBox.Show(Application.ProductName + " " + Application.ProductVersion + "\n" + CopyrightLabel.Text,
                "À propos", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #endregion
    }
}
