/*
 * Handles the search tree, the preferences menu, dragging entries out of ListExtraire onto the
 * edit fields, and checking of the year and dimension fields. Click, deselect, key-up and hover
 * events on SearchTreeView all lead to SearchTreeView_Action. It selects the nodes under
 * arbreRepertoire's first root whose text matches the selected search nodes, then resyncs the
 * image view. Hover stores the static SearchHoverText/SearchHoverIndex that later events read, and
 * the static FlagSequence marks a batch of selections so that reacting handlers stand aside. Edit
 * fields compare their text with the static DataSetFiche entries to pick a background colour, and
 * year and dimension fields keep an earlier value in a Memo/MemoBis control pair that a click
 * restores.
 */
#region using
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;
#endregion

namespace ZenleNix
{
    public partial class BrariRio : Form
    {

        #region Events for select item

        // Un item a été sélectionné sur l'arbre des images : le repérer sur l'arbre documentaire puis dans l'image view
        private void SearchTreeView_Action(Boolean KeyUpDownPress)
        {
            // Désélectionner toutes les images
            this.arbreRepertoire.SelectedNodes.Clear();
            // Only NullReferenceException is caught, and it returns at once, so
            // Select_Items_Search_IMAGES_TreeView is skipped on that path and the image view keeps
            // its old selection.
            try
            {
                // mySearchItem is the text of the root child at SearchHoverIndex, the last node
                // hovered, so SearchHoverIndex must be a valid index into Nodes[0].Nodes when this
                // runs.
                String myItem = SearchTreeView.SelectedNodes[0].Text;
                String mySearchItem = this.SearchTreeView.Nodes[0].Nodes[SearchHoverIndex].Text;
                String myArbreItem;
                // The multi-select branch is taken when the image view has more than one selected
                // index, or when the tree has several selected nodes and exactly Shift or exactly
                // Control is held. The == test compares the whole modifier set, so Shift and
                // Control held together does not match here.
                if ((SearchImagesView.SelectedIndices.Count > 1) || (SearchTreeView.SelectedNodes.Count > 1 && (Control.ModifierKeys == Keys.Shift || Control.ModifierKeys == Keys.Control)))
                {
                    Console.WriteLine("*********** VVV ************************** : Multiselect");

                    // Raised for the whole loop so that handlers reacting to selection changes,
                    // such as SearchTreeView_AfterDeselect and Comportement_Couleur_Texte, return
                    // early while nodes are added one at a time.
                    BrariRio.FlagSequence = true;

                    // Each selected search node is matched by a linear scan of the directory
                    // root's children, costing search count times directory count comparisons.
                    for (int i = 0; i <= SearchTreeView.SelectedNodes.Count - 1; i += 1)
                        // Vérifier que l'image en cours n'est pas déjà sélectionnée : sinon, je l'ajoute à SelectedNodes
                    {
                        myItem = this.SearchTreeView.SelectedNodes[i].Text;

                        // Matching is by exact text only. If two directory nodes share the same
                        // text, the break below stops at the first one, so only that one gets
                        // selected.
                        for (int j = 0; j <= this.arbreRepertoire.Nodes[0].Nodes.Count - 1; j += 1)
                        {
                            myArbreItem = this.arbreRepertoire.Nodes[0].Nodes[j].Text;
                            if (myArbreItem == myItem)
                            {
                                arbreRepertoire.SelectedNodes.Add(this.arbreRepertoire.Nodes[0].Nodes[j]);
                                // The hovered item becomes the directory tree's hover target. If
                                // the hovered item is not among the matches, ArbreHoverText and
                                // ArbreHoverIndex keep whatever values they held before this call.
                                if (myArbreItem == mySearchItem)
                                {
                                    ArbreHoverText = this.arbreRepertoire.Nodes[0].Nodes[j].Text;
                                    ArbreHoverIndex = this.arbreRepertoire.Nodes[0].Nodes[j].Index;
                                }
                                break;

                            }
                        }
                    }
                    // Cleared before the redisplay so that ArbreRepertoire_Selection and the
                    // handlers it triggers run normally again.
                    BrariRio.FlagSequence = false;

                    // Réafficher les valeurs associées
                    this.ArbreRepertoire_Selection(ArbreHoverText, ArbreHoverIndex);

                    // Called after the field values are refreshed, so the tree scrolls to the node
                    // whose data is now on screen.
                    this.Ensure_Visible_Arbrerepertoire(ArbreHoverIndex);

                    // Refreshes the directory tree icons to show the new selection set; the
                    // single-select branch ends the same way.
                    this.arbreRepertoire_Icones_Multiselect();
                    Console.WriteLine("*********** ^^^^ ************************** : Multiselect");
                }
                else
                // S'il n'y a qu'une seule image on se contente de la sélectionner
                // Vérifier que l'image en cours n'est pas déjà sélectionnée : sinon, je l'ajoute à SelectedNodes
                {
                    Console.WriteLine("*********** VVV ************************** : Single select");
                    // With arrow keys the pointer has not moved, so the hovered text would name
                    // the wrong node. The selected node's text is used instead. Example: hover on
                    // item 3, then press Down to select item 5, and item 5 is the one searched
                    // for.
                    if (KeyUpDownPress) mySearchItem = myItem;
                    // This branch adds at most one node, does not raise FlagSequence and does not
                    // call ArbreRepertoire_Selection.
                    for (int j = 0; j <= this.arbreRepertoire.Nodes[0].Nodes.Count - 1; j += 1)
                    {
                        myArbreItem = this.arbreRepertoire.Nodes[0].Nodes[j].Text;
                        if (myArbreItem == mySearchItem)
                        {
                            arbreRepertoire.SelectedNodes.Add(this.arbreRepertoire.Nodes[0].Nodes[j]);
                            ArbreHoverText = this.arbreRepertoire.Nodes[0].Nodes[j].Text;
                            ArbreHoverIndex = this.arbreRepertoire.Nodes[0].Nodes[j].Index;
                            this.Ensure_Visible_Arbrerepertoire(ArbreHoverIndex);

                            break;
                        }
                    }
                    this.arbreRepertoire_Icones_Multiselect();
                    Console.WriteLine("*********** ^^^^ ************************** : Single select");
                }
            }
            catch (NullReferenceException)
            {
                return;
            }

            // Runs after either branch to bring the image list into line with the search tree
            // selection.
            this.Select_Items_Search_IMAGES_TreeView();

        }

        /// <summary>
        /// A click on the hovered node while it is selected is treated as a selection. Any other
        /// click is taken as a deselection, which clears every search selection and refreshes the
        /// image view and the directory icons.
        /// </summary>
        void SearchTreeView_Click(object sender, EventArgs e)
        {
            // Après le déselect du noeud (événement AfterDeselect)
            // si le click se fait sur le noeud sélectionné, on traite MouseClick comme AfterDeselect : cf. SearchTreeView_AfterDeselect
            if (this.SearchTreeView.SelectedNodes.Contains(this.SearchTreeView.Nodes[0].Nodes[SearchHoverIndex]))
            {
                SearchTreeView_Action(false);
            }
            else
                // Si c'est une action de désélection on désélctionne toutes les images
            {
                // Clearing here, followed by both refresh calls, leaves the search tree, the image
                // view and the directory icons all showing no selection.
                this.SearchTreeView.SelectedNodes.Clear();
                this.Select_Items_Search_IMAGES_TreeView();
                this.arbreRepertoire_Icones_Multiselect();
            }
        }

        void SearchTreeView_AfterDeselect(object sender, TreeViewEventArgs e)
        {
            // Acts only when exactly one node remains selected and no batch is in progress.
            // Deselect events raised while SearchTreeView_Action adds nodes are ignored.
            if (this.SearchTreeView.SelectedNodes.Count != 1 || FlagSequence)
            {

                return;
            }

            SearchTreeView_Action(false);

        }

        /// <summary>
        /// Down, Up and Return are handled on key-up, after the tree has already moved its
        /// selection, so SelectedNodes[0] is the new node when SearchTreeView_Action reads it.
        /// </summary>
        private void SearchTreeView_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up || e.KeyCode == Keys.Return)
            {
                SearchTreeView_Action(true);
                // Focus is put back on the search tree so that further arrow presses keep moving
                // through it.
                this.ActiveControl = SearchTreeView;
            }
        }

        /// <summary>
        /// Records the hovered node's text and index in static fields and echoes them in two
        /// labels. These values are what SearchTreeView_Action and SearchTreeView_Click later use
        /// as the pointed-at node.
        /// </summary>
        void SearchTreeView_NodeMouseHover(object sender, TreeNodeMouseHoverEventArgs e)
        {
            BrariRio.SearchHoverText = e.Node.Text;
            BrariRio.SearchHoverIndex = e.Node.Index;

            this.SearchHoverTextLabel.Text = BrariRio.SearchHoverText;
            this.SearchHoverIndexLabel.Text = BrariRio.SearchHoverIndex.ToString();

            // When the hovered node is already selected, its data is shown at once through
            // ArbreRepertoire_Selection, which is passed index 0 here and not the node's position.
            if (this.SearchTreeView.SelectedNodes.Contains(this.SearchTreeView.Nodes[0].Nodes[BrariRio.SearchHoverIndex]))
            {
                this.ArbreRepertoire_Selection(BrariRio.SearchHoverText, 0);
            }
        }

        #endregion

        private void label3_Click(object sender, EventArgs e)
        {

        }

        // --------------------------------- PREFERENCE ----------------------------------------------
        // ---  Menu PREFERENCE  ------------
        private void PrefMenu_Click(object sender, EventArgs e)
        {
            String OldPath = "";
            String NewPath = "";
            String NewDB = "";

            // The catalogue path is read before the dialog so that a change made in it can be
            // detected afterwards.
            OldPath = Lit_Config("PathCatalogue");

            ConfigForm myForm = new ConfigForm();
            // ShowDialog is modal and returns only when the dialog closes, so the reads below see
            // whatever it stored.
            myForm.ShowDialog();

            NewPath = Lit_Config("PathCatalogue");
            NewDB = Lit_Config("New_Database");
            // A full refresh runs when the catalogue path changed or the New_Database setting
            // reads "Vrai". Other settings changes skip the refresh.
            if (NewPath != OldPath || NewDB == "Vrai")
            {
                Refresh_All();
            }

            String valide = Lit_Config("ConfigValidated");
            // When ConfigValidated reads "Vrai", the proposed file name is cleared and rebuilt
            // with a null argument.
            if (valide == "Vrai")
            {
                this.PropNomFichierTxt.Text = "";
                this.Proposition_Nom_Fichier(null);
            }

            // The combos are refilled and reset on every close of the dialog, even with nothing
            // changed, and the first data tab is brought to the front.
            this.Rempli_Combo();


            Zero_select_Combo();

            this.TabDonnees.SelectedTab = this.TabDonnees.TabPages[0];


        }


        private void menuItem8_Click_1(object sender, EventArgs e)
        {
            Application.Exit();
        }

        // ----------- Gestion de la sélection multiple -----------------------------

        private void ListExtraire_MouseDown(object sender, MouseEventArgs e)
        {
            // IndexFromPoint returns -1 when the press is not over an item, and then no drag box
            // is set. Otherwise the box is DragSize wide and centred on the press. Example: a 4x4
            // drag size and a press at (100,50) give a box from (98,48) to (102,54).
            this.indexItem = ListExtraire.IndexFromPoint(e.X, e.Y);
            if (indexItem != -1)
            {
                System.Drawing.Size dragSize = SystemInformation.DragSize;
                dragBox = new Rectangle(new Point(e.X - (dragSize.Width / 2),
                                          e.Y - (dragSize.Height / 2)), dragSize);

            }
            else
                dragBox = Rectangle.Empty;
        }

        private void listExtraire_MouseMove(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {

                // A drag starts only once the pointer, with the left button held, leaves the small
                // box around the press. This keeps an ordinary click from starting a drag.
                if (dragBox != Rectangle.Empty && !dragBox.Contains(e.X, e.Y))
                {

                    this.screenOffset = SystemInformation.WorkingArea.Location;

                    // DoDragDrop blocks until the drop ends and returns the effect the target
                    // chose. The dragged data is the item object under the press, offered for copy
                    // only.
                    DragDropEffects dropEffect = ListExtraire.DoDragDrop(ListExtraire.Items[indexItem], DragDropEffects.Copy);

                    if (dropEffect == DragDropEffects.Move)
                    {
                        ListExtraire.Items.RemoveAt(indexItem);

                        if (indexItem > 0)
                            ListExtraire.SelectedIndex = indexItem - 1;
                        else if (ListExtraire.Items.Count > 0)
                            ListExtraire.SelectedIndex = 0;

                    }
                }
            }


        }

        private void listExtraire_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing the button clears the box, so later movement without a new press cannot
            // start a drag.
            dragBox = Rectangle.Empty;
        }

        private void ListExtraire_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {

        }

        private void ListExtraire_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
        {
            // The list's bounds come from its Location and size, and they are tested against the
            // pointer converted with the form's PointToClient.
            Rectangle rect = new Rectangle(this.ListExtraire.Location, new Size(this.ListExtraire.Width, this.ListExtraire.Height));

            // When the left button is no longer down and the pointer lies outside that rectangle,
            // the drag is cancelled. Otherwise the action is left as the framework set it.
            if (Control.MouseButtons != MouseButtons.Left && 
                !rect.Contains(PointToClient(Control.MousePosition)))
            {
                e.Action = DragAction.Cancel;
                return;
            }

        }

        private void ListExtraire_MouseMove(object sender, MouseEventArgs e)
        {
            return;
        }

        // ----------- Gestion du Drag and Drop  -----------------------------

        private void comboNat_DragDrop(object sender, DragEventArgs e)
        {
            // A dropped string is prefix-matched against the combo items with FindString, which
            // ignores case and returns the first item that starts with the text. Example: dropping
            // "pay" onto a list holding "Paysage" selects "Paysage" and shows it on a light cyan
            // background. Text with no match is typed in as-is on a light orange background.
            if (e.Data.GetDataPresent(typeof(String)))
            {
                Object texteDepose = e.Data.GetData(typeof(String));

                if (this.ModifComboNat.FindString(texteDepose.ToString()) != -1)
                {
                    this.ModifComboNat.SelectedIndex = this.ModifComboNat.FindString(texteDepose.ToString());
                    this.ModifComboNat.Text = this.ModifComboNat.GetItemText(this.ModifComboNat.SelectedItem);
                    this.ModifComboNat.BackColor = Color.FromArgb(192, 255, 255);
                }
                else
                {
                    this.ModifComboNat.Text = texteDepose.ToString();
                    this.ModifComboNat.BackColor = Color.FromArgb(255, 224, 192);
                }
            }
        }

        private void comboNat_DragEnter(object sender, DragEventArgs e)
        {
            // Only text data is accepted. Anything else gets the None effect, so the pointer shows
            // no drop and DragDrop is not raised.
            if (e.Data.GetDataPresent(DataFormats.Text))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }

        private void comboNat_DragOver(object sender, DragEventArgs e)
        {

        }

        /// <summary>
        /// Same pattern as comboNat_DragDrop, applied to ModifComboGis.
        /// </summary>
        private void ModifComboGis_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(String)))
            {
                Object texteDepose = e.Data.GetData(typeof(String));

                if (this.ModifComboGis.FindString(texteDepose.ToString()) != -1)
                {
                    this.ModifComboGis.SelectedIndex = this.ModifComboGis.FindString(texteDepose.ToString());
                    this.ModifComboGis.Text = this.ModifComboGis.GetItemText(this.ModifComboGis.SelectedItem);
                    this.ModifComboGis.BackColor = Color.FromArgb(192, 255, 255);
                }
                else
                {
                    this.ModifComboGis.Text = texteDepose.ToString();
                    this.ModifComboGis.BackColor = Color.FromArgb(255, 224, 192);
                }
            }
        }

        private void ModifComboGis_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.Text))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }
        // ---------- Gestion du Drag and Drop pour l'ANNEE mais pas de choix par la liste ---------------
        private void ModifAnneeTxt_DragDrop(object sender, DragEventArgs e)
        {
            // The year has no list, so the dropped text replaces the field as-is. When it differs
            // from the current text, the old text goes into MemoModifAnneeTxt, which is shown so a
            // click can restore it, and the field turns pale yellow. MemoBisModifAnneeTxt is left
            // untouched.
            if (e.Data.GetDataPresent(typeof(String)))
            {
                Object texteDepose = e.Data.GetData(typeof(String));

                if (texteDepose.ToString() != this.ModifAnnee.Text)
                {
                    this.ModifAnnee.BackColor = Color.FromArgb(255, 255, 190);
                    this.MemoModifAnneeTxt.Visible = true;
                    this.MemoModifAnneeTxt.Text = this.ModifAnnee.Text;
                    this.ModifAnnee.Text = texteDepose.ToString();
                }
            }
        }

        private void ModifAnneeTxt_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.Text))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// Same pattern as comboNat_DragDrop, applied to ModifComboCat.
        /// </summary>
        private void ModifComboCat_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(String)))
            {
                Object texteDepose = e.Data.GetData(typeof(String));

                if (this.ModifComboCat.FindString(texteDepose.ToString()) != -1)
                {
                    this.ModifComboCat.SelectedIndex = this.ModifComboCat.FindString(texteDepose.ToString());
                    this.ModifComboCat.Text = this.ModifComboCat.GetItemText(this.ModifComboCat.SelectedItem);
                    this.ModifComboCat.BackColor = Color.FromArgb(192, 255, 255);
                }
                else
                {
                    this.ModifComboCat.Text = texteDepose.ToString();
                    this.ModifComboCat.BackColor = Color.FromArgb(255, 224, 192);
                }
            }
        }

        private void ModifComboCat_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.Text))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }
 
        private void ModifAnneeTxt_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Return triggers checking; other keys pass straight through.
            if (e.KeyCode != Keys.Return) return;
            Boolean valIsNumber;
            Int32 yearInt;
            
            valIsNumber = Int32.TryParse(this.ModifAnnee.Text, out yearInt);
            
            if (valIsNumber)
            {
                // Both bounds are exclusive, so 1951 through 2099 are accepted while 1950 and 2100
                // are refused. The single & evaluates both sides, which is harmless for integers.
                if (yearInt > 1950 & yearInt < 2100)
                {
                    try
                    {
                        // MemoModifAnneeTxt holds the value a click will restore, and
                        // MemoBisModifAnneeTxt holds the last accepted entry. Example: the record
                        // has 1990, the user enters 2001, and since MemoBis is empty, Memo becomes
                        // 1990 and is shown while MemoBis becomes 2001. A later entry of 2005
                        // moves Memo to 2001 and MemoBis to 2005.
                        if (this.ModifAnnee.Text != BrariRio.DataSetFiche["Annee"])
                        {
                            // When the record's year is null or empty, nothing is memorised,
                            // because there is no earlier value to offer back.
                            if (BrariRio.DataSetFiche["Annee"] != null & BrariRio.DataSetFiche["Annee"] != "")
                            {
                                if (this.MemoBisModifAnneeTxt.Text=="")
                                {
                                    this.MemoModifAnneeTxt.Text = BrariRio.DataSetFiche["Annee"];
                                    this.MemoModifAnneeTxt.Visible = true;
                                    this.MemoBisModifAnneeTxt.Text = this.ModifAnnee.Text;
                                }
                                else
                                {
                                    this.MemoModifAnneeTxt.Text = this.MemoBisModifAnneeTxt.Text;
                                    this.MemoBisModifAnneeTxt.Text = this.ModifAnnee.Text;
                                }
                            }
                        }
                        else
                        {
                            // Typing back the record's own value sets both memos to it, so Memo
                            // then offers the stored year again.
                            this.MemoBisModifAnneeTxt.Text = this.ModifAnnee.Text;
                            this.MemoModifAnneeTxt.Text = this.ModifAnnee.Text;
                        }
                    }
                    catch (KeyNotFoundException)
                    {
                        // When DataSetFiche has no "Annee" key, the memos are left as they were
                        // and only a console line is written.
                        Console.WriteLine("Pas de chance : DataSetFiche key n'existe pas ! ");
                    };
                }
                else
                {
                    MessageBox.Show("La valeur doit être comprise entre 1950 et 2100", "Erreur de saisie");
                    // An out-of-range number is replaced by the last accepted entry, or cleared
                    // when none exists yet.
                    if (this.MemoBisModifAnneeTxt.Text != "")
                    {
                        this.ModifAnnee.Text = this.MemoBisModifAnneeTxt.Text;
                    }
                    else
                    {
                        this.ModifAnnee.Text = "";
                    }
                }
            }
            else
            {
                // Text that is not a number is replaced by MemoBis, which may itself be empty.
                // Example: "abc" with MemoBis "2001" becomes "2001". An empty field stays empty.
                if (this.ModifAnnee.Text != "")
                {
                    this.ModifAnnee.Text = this.MemoBisModifAnneeTxt.Text;
                }
                else
                {
                    this.ModifAnnee.Text = "";
                }
            }
            
            // The colour is recomputed on the final text, and a new file name is proposed only
            // when ExtraireTableau holds at least one entry.
            this.Comportement_Couleur_Texte(this.ModifAnnee);
            if (ExtraireTableau.Count > 0) this.Proposition_Nom_Fichier(this.ModifAnnee);
        }

        /// <summary>
        /// Runs when the field loses focus and repeats the KeyDown checks with one difference. Once
        /// MemoBis is set, only MemoBis advances and Memo keeps the first saved value. After Enter
        /// and then leaving the field, this second pass finds MemoBis already non-empty and
        /// rewrites it with the same text.
        /// </summary>
        private void ModifAnneeTxt_Validated(object sender, System.EventArgs e)
        {
            Boolean valIsNumber;
            Int32 yearInt;

            valIsNumber = Int32.TryParse(this.ModifAnnee.Text, out yearInt);

            if (valIsNumber)
            {
                if (yearInt > 1950 & yearInt < 2100)
                {
                    try
                    {
                        if (this.ModifAnnee.Text != BrariRio.DataSetFiche["Annee"])
                        {
                            if (BrariRio.DataSetFiche["Annee"] != null & BrariRio.DataSetFiche["Annee"] != "")
                            {
                                if (this.MemoBisModifAnneeTxt.Text == "")
                                {
                                    this.MemoModifAnneeTxt.Text = BrariRio.DataSetFiche["Annee"];
                                    this.MemoModifAnneeTxt.Visible = true;
                                    this.MemoBisModifAnneeTxt.Text = this.ModifAnnee.Text;
                                }
                                else
                                {
                                    this.MemoBisModifAnneeTxt.Text = this.ModifAnnee.Text;
                                }
                            }

                        }
                        else
                        {
                            this.MemoBisModifAnneeTxt.Text = this.ModifAnnee.Text;
                            this.MemoModifAnneeTxt.Text = this.ModifAnnee.Text;
                        }
                    }
                    catch (KeyNotFoundException)
                    {
                        Console.WriteLine("Pas de chance : DataSetFiche key n'existe pas ! ");
                    };
                }
                else
                {
                    MessageBox.Show("La valeur doit être comprise entre 1950 et 2100", "Erreur de saisie");
                    if (this.MemoBisModifAnneeTxt.Text != "")
                    {
                        this.ModifAnnee.Text = this.MemoBisModifAnneeTxt.Text;
                    }
                    else
                    {
                        this.ModifAnnee.Text = "";
                    }
                }
            }
            else
            {
                if (this.ModifAnnee.Text != "")
                {
                    this.ModifAnnee.Text = this.MemoBisModifAnneeTxt.Text;
                }
                else
                {
                    this.ModifAnnee.Text = "";
                }
            }

            this.Comportement_Couleur_Texte(this.ModifAnnee);
            if (ExtraireTableau.Count > 0) this.Proposition_Nom_Fichier(this.ModifAnnee);
        }

        /// <summary>
        /// Clicking the memo restores its value, empties and hides both memos, and recolours the
        /// field. Because MemoBis is emptied, the next accepted entry takes the first-change path
        /// again and reads the record value.
        /// </summary>
        private void MemoModifAnneeTxt_Click(object sender, EventArgs e)
        {
            this.ModifAnnee.Text = this.MemoModifAnneeTxt.Text;
            this.MemoModifAnneeTxt.Text = "";
            this.MemoBisModifAnneeTxt.Text = "";
            this.MemoModifAnneeTxt.Visible = false;
            this.Comportement_Couleur_Texte(this.ModifAnnee);
            if (ExtraireTableau.Count > 0) this.Proposition_Nom_Fichier(this.ModifAnnee);
            // Focus moves to TabModif after the restore.
            this.ActiveControl = this.TabModif;
        }

        /// <summary>
        /// The same memo scheme as the year field, applied to the vertical dimension. The memo is
        /// shown only when its text is non-empty, and the file-name proposal also requires
        /// PropNomFichierTxt to be visible.
        /// </summary>
        private void ModifDimVTxt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return) return;
            Boolean valIsNumber;
            Int32 dimInt;

            valIsNumber = Int32.TryParse(this.ModifDimV.Text, out dimInt);

            if (valIsNumber)
            {
                // Exclusive bounds again, so 2 through 4999 are accepted and 1 or 5000 are
                // refused.
                if (dimInt > 1 & dimInt < 5000)
                {
                    try
                    {
                        if (this.ModifDimV.Text != BrariRio.DataSetFiche["DimV"])
                        {
                            if (BrariRio.DataSetFiche["DimV"] != null & BrariRio.DataSetFiche["DimV"] != "")
                            {
                                if (this.MemoBisModifDimVTxt.Text == "")
                                {
                                    this.MemoModifDimVTxt.Text = BrariRio.DataSetFiche["DimV"];
                                    if (this.MemoModifDimVTxt.Text != "") this.MemoModifDimVTxt.Visible = true;
                                    this.MemoBisModifDimVTxt.Text = this.ModifDimV.Text;
                                }
                                else
                                {
                                    this.MemoModifDimVTxt.Text = this.MemoBisModifDimVTxt.Text;
                                    if (this.MemoModifDimVTxt.Text != "") this.MemoModifDimVTxt.Visible = true;
                                    this.MemoBisModifDimVTxt.Text = this.ModifDimV.Text;
                                }
                            }
                        }
                        else
                        {
                            this.MemoBisModifDimVTxt.Text = this.ModifDimV.Text;
                            this.MemoModifDimVTxt.Text = this.ModifDimV.Text;
                        }
                    }
                    catch (KeyNotFoundException)
                    {
                        Console.WriteLine("Pas de chance : DataSetFiche key n'existe pas ! ");
                    };
                }
                else
                {
                    MessageBox.Show("La valeur doit être comprise entre 1 et 5 000 cm (50 m)", "Dimension : Erreur de saisie");
                    if (this.MemoBisModifDimVTxt.Text != "")
                    {
                        this.ModifDimV.Text = this.MemoBisModifDimVTxt.Text;
                    }
                    else
                    {
                        this.ModifDimV.Text = "";
                    }
                }
            }
            else
            {
                if (this.ModifDimV.Text != "")
                {
                    this.ModifDimV.Text = this.MemoBisModifDimVTxt.Text;
                }
                else
                {
                    this.ModifDimV.Text = "";
                }
            }

            this.Comportement_Couleur_Texte(this.ModifDimV);
            // Unlike the year and combo handlers, Proposition_Nom_Fichier is passed the sender's
            // Name string and not the control itself.
            if (ExtraireTableau.Count > 0 & this.PropNomFichierTxt.Visible) this.Proposition_Nom_Fichier(((Control)sender).Name);
        }

        /// <summary>
        /// Focus-loss twin of ModifDimVTxt_KeyDown. As with the year, once MemoBis is set only
        /// MemoBis is updated and the shown memo keeps its first value.
        /// </summary>
        private void ModifDimVTxt_Validated(object sender, EventArgs e)
        {
            Boolean valIsNumber;
            Int32 dimInt;

            valIsNumber = Int32.TryParse(this.ModifDimV.Text, out dimInt);

            if (valIsNumber)
            {
                if (dimInt > 1 & dimInt < 5000)
                {
                    try
                    {
                        if (this.ModifDimV.Text != BrariRio.DataSetFiche["DimV"])
                        {
                            if (BrariRio.DataSetFiche["DimV"] != null & BrariRio.DataSetFiche["DimV"] != "")
                            {
                                if (this.MemoBisModifDimVTxt.Text == "")
                                {
                                    this.MemoModifDimVTxt.Text = BrariRio.DataSetFiche["DimV"];
                                    if (this.MemoModifDimVTxt.Text != "") this.MemoModifDimVTxt.Visible = true;
                                    this.MemoBisModifDimVTxt.Text = this.ModifDimV.Text;
                                }
                                else
                                {
                                    this.MemoBisModifDimVTxt.Text = this.ModifDimV.Text;
                                }
                            }

                        }
                        else
                        {
                            this.MemoBisModifDimVTxt.Text = this.ModifDimV.Text;
                            this.MemoModifDimVTxt.Text = this.ModifDimV.Text;
                        }
                    }
                    catch (KeyNotFoundException)
                    {
                        Console.WriteLine("Pas de chance : DataSetFiche key n'existe pas ! ");
                    };
                }
                else
                {
                    MessageBox.Show("La valeur doit être comprise entre 1 et 5 000 cm (50 m)", "Dimension : Erreur de saisie");
                    if (this.MemoBisModifDimVTxt.Text != "")
                    {
                        this.ModifDimV.Text = this.MemoBisModifDimVTxt.Text;
                    }
                    else
                    {
                        this.ModifDimV.Text = "";
                    }
                }
            }
            else
            {
                if (this.ModifDimV.Text != "")
                {
                    this.ModifDimV.Text = this.MemoBisModifDimVTxt.Text;
                }
                else
                {
                    this.ModifDimV.Text = "";
                }
            }

            this.Comportement_Couleur_Texte(this.ModifDimV);
            if (ExtraireTableau.Count > 0 & this.PropNomFichierTxt.Visible) this.Proposition_Nom_Fichier(((Control)sender).Name);
        }

        /// <summary>
        /// Restores the saved vertical dimension like the year memo does, but does not call
        /// Proposition_Nom_Fichier, so the proposed name is not rebuilt after this restore.
        /// </summary>
        private void MemoModifDimVTxt_Click(object sender, EventArgs e)
        {
            this.ModifDimV.Text = this.MemoModifDimVTxt.Text;
            this.MemoModifDimVTxt.Text = "";
            this.MemoBisModifDimVTxt.Text = "";
            this.MemoModifDimVTxt.Visible = false;
            this.Comportement_Couleur_Texte(this.ModifDimV);
            this.ActiveControl = this.TabModif;
        }

        /// <summary>
        /// Same checks as the vertical dimension, on ModifDimH and the "DimH" key, with the same 2
        /// to 4999 range.
        /// </summary>
        private void ModifDimHTxt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return) return;
            Boolean valIsNumber;
            Int32 dimInt;

            valIsNumber = Int32.TryParse(this.ModifDimH.Text, out dimInt);

            if (valIsNumber)
            {
                if (dimInt > 1 & dimInt < 5000)
                {
                    try
                    {
                        if (this.ModifDimH.Text != BrariRio.DataSetFiche["DimH"])
                        {
                            if (BrariRio.DataSetFiche["DimH"] != null & BrariRio.DataSetFiche["DimH"] != "")
                            {
                                if (this.MemoBisModifDimHTxt.Text == "")
                                {
                                    this.MemoModifDimHTxt.Text = BrariRio.DataSetFiche["DimH"];
                                    if (this.MemoModifDimHTxt.Text != "") this.MemoModifDimHTxt.Visible = true;
                                    this.MemoBisModifDimHTxt.Text = this.ModifDimH.Text;
                                }
                                else
                                {
                                    this.MemoModifDimHTxt.Text = this.MemoBisModifDimHTxt.Text;
                                    // In this repeat-change branch the memo is made visible
                                    // without first checking that its text is non-empty, unlike
                                    // the branch above.
                                    this.MemoModifDimHTxt.Visible = true;
                                    this.MemoBisModifDimHTxt.Text = this.ModifDimH.Text;
                                }
                            }
                        }
                        else
                        {
                            this.MemoBisModifDimHTxt.Text = this.ModifDimH.Text;
                            this.MemoModifDimHTxt.Text = this.ModifDimH.Text;
                        }
                    }
                    catch (KeyNotFoundException)
                    {
                        Console.WriteLine("Pas de chance : DataSetFiche key n'existe pas ! ");
                    };
                }
                else
                {
                    MessageBox.Show("La valeur doit être comprise entre 1 et 5 000 cm (50 m)", "Dimension : Erreur de saisie");
                    if (this.MemoBisModifDimHTxt.Text != "")
                    {
                        this.ModifDimH.Text = this.MemoBisModifDimHTxt.Text;
                    }
                    else
                    {
                        this.ModifDimH.Text = "";
                    }
                }
            }
            else
            {
                if (this.ModifDimH.Text != "")
                {
                    this.ModifDimH.Text = this.MemoBisModifDimHTxt.Text;
                }
                else
                {
                    this.ModifDimH.Text = "";
                }
            }

            this.Comportement_Couleur_Texte(this.ModifDimH);
            if (ExtraireTableau.Count > 0 & this.PropNomFichierTxt.Visible) this.Proposition_Nom_Fichier(((Control)sender).Name);
        }

        /// <summary>
        /// Focus-loss twin of ModifDimHTxt_KeyDown, where the repeat-change branch updates only
        /// MemoBis.
        /// </summary>
        private void ModifDimHTxt_Validated(object sender, EventArgs e)
        {
            Boolean valIsNumber;
            Int32 dimInt;

            valIsNumber = Int32.TryParse(this.ModifDimH.Text, out dimInt);

            if (valIsNumber)
            {
                if (dimInt > 1 & dimInt < 5000)
                {
                    try
                    {
                        if (this.ModifDimH.Text != BrariRio.DataSetFiche["DimH"])
                        {
                            if (BrariRio.DataSetFiche["DimH"] != null & BrariRio.DataSetFiche["DimH"] != "")
                            {
                                if (this.MemoBisModifDimHTxt.Text == "")
                                {
                                    this.MemoModifDimHTxt.Text = BrariRio.DataSetFiche["DimH"];
                                    if (this.MemoModifDimHTxt.Text != "") this.MemoModifDimHTxt.Visible = true;
                                    this.MemoBisModifDimHTxt.Text = this.ModifDimH.Text;
                                }
                                else
                                {
                                    this.MemoBisModifDimHTxt.Text = this.ModifDimH.Text;
                                }
                            }
                        }
                        else
                        {
                            this.MemoBisModifDimHTxt.Text = this.ModifDimH.Text;
                            this.MemoModifDimHTxt.Text = this.ModifDimH.Text;
                        }
                    }
                    catch (KeyNotFoundException)
                    {
                        Console.WriteLine("Pas de chance : DataSetFiche key n'existe pas ! ");
                    };
                }
                else
                {
                    MessageBox.Show("La valeur doit être comprise entre 1 et 5 000 cm (50 m)", "Dimension : Erreur de saisie");
                    if (this.MemoBisModifDimHTxt.Text != "")
                    {
                        this.ModifDimH.Text = this.MemoBisModifDimHTxt.Text;
                    }
                    else
                    {
                        this.ModifDimH.Text = "";
                    }
                }
            }
            else
            {
                if (this.ModifDimH.Text != "")
                {
                    this.ModifDimH.Text = this.MemoBisModifDimHTxt.Text;
                }
                else
                {
                    this.ModifDimH.Text = "";
                }
            }

            this.Comportement_Couleur_Texte(this.ModifDimH);
            if (ExtraireTableau.Count > 0 & this.PropNomFichierTxt.Visible) this.Proposition_Nom_Fichier(((Control)sender).Name);
        }

        /// <summary>
        /// Restores the saved horizontal dimension like MemoModifDimVTxt_Click does, also without
        /// rebuilding the proposed file name.
        /// </summary>
        private void MemoModifDimHTxt_Click(object sender, EventArgs e)
        {
            this.ModifDimH.Text = this.MemoModifDimHTxt.Text;
            this.MemoModifDimHTxt.Text = "";
            this.MemoBisModifDimHTxt.Text = "";
            this.MemoModifDimHTxt.Visible = false;
            this.Comportement_Couleur_Texte(this.ModifDimH);
            this.ActiveControl = this.TabModif;
        }

        private void ModifComboSerie_KeyDown(object sender, KeyEventArgs e)
        {
            // For combos, the value is accepted by Return or by a change of selection. Both paths
            // recolour through Comportement_Couleur_Combo and then rebuild the proposed name when
            // ExtraireTableau is not empty.
            if (e.KeyCode != Keys.Return) return;
            this.Comportement_Couleur_Combo(this.ModifComboSerie);
            if (ExtraireTableau.Count > 0) this.Proposition_Nom_Fichier(this.ModifComboSerie);
        }

        private void ModifComboSerie_Validated(object sender, System.EventArgs e)
        {
        }

        private void ModifComboSerie_SelectedValueChanged(object sender, EventArgs e)
        {
            // Selecting an item also fires this handler, so a drop that sets SelectedIndex
            // recolours and re-proposes through here as well.
            this.Comportement_Couleur_Combo(this.ModifComboSerie);
            if (ExtraireTableau.Count > 0) this.Proposition_Nom_Fichier(this.ModifComboSerie);
        }

        private void ModifComboCat_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return) return;
            this.Comportement_Couleur_Combo(this.ModifComboCat);
            if (ExtraireTableau.Count > 0) this.Proposition_Nom_Fichier(this.ModifComboCat);
        }

        private void ModifComboCat_Validated(object sender, System.EventArgs e)
        {
        }

        private void ModifComboCat_SelectedValueChanged(object sender, EventArgs e)
        {
            this.Comportement_Couleur_Combo(this.ModifComboCat);
            if (ExtraireTableau.Count > 0) this.Proposition_Nom_Fichier(this.ModifComboCat);
        }

        private void ModifComboNat_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return) return;
            this.Comportement_Couleur_Combo(this.ModifComboNat);
            if (ExtraireTableau.Count > 0) this.Proposition_Nom_Fichier(this.ModifComboNat);
        }

        private void ModifComboNat_Validated(object sender, System.EventArgs e)
        {
        }

        private void ModifComboNat_SelectedValueChanged(object sender, EventArgs e)
        {
            this.Comportement_Couleur_Combo(this.ModifComboNat);
            if (ExtraireTableau.Count > 0) this.Proposition_Nom_Fichier(this.ModifComboNat);
        }

        private void ModifComboGis_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return) return;
            this.Comportement_Couleur_Combo(this.ModifComboGis);
            if (ExtraireTableau.Count > 0) this.Proposition_Nom_Fichier(this.ModifComboGis);
        }

        private void ModifComboGis_Validated(object sender, System.EventArgs e)
        {
        }

        private void ModifComboGis_SelectedValueChanged(object sender, EventArgs e)
        {
            this.Comportement_Couleur_Combo(this.ModifComboGis);
            if (ExtraireTableau.Count > 0) this.Proposition_Nom_Fichier(this.ModifComboGis);
        }

        private void ModifComboCollec_Validated(object sender, System.EventArgs e)
        {

        }

        private void ModifComboCollec_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return) return;

            this.Comportement_Couleur_Combo(this.ModifComboCollec);
            if (ExtraireTableau.Count > 0) this.Proposition_Nom_Fichier(this.ModifComboCollec);
        }

        private void ModifComboCollec_SelectedValueChanged(object sender, EventArgs e)
        {
            this.Comportement_Couleur_Combo(this.ModifComboCollec);
            if (ExtraireTableau.Count > 0) this.Proposition_Nom_Fichier(this.ModifComboCollec);
        }

        private void Comportement_Couleur_Texte(Object sender)
        {
            // Does nothing during a FlagSequence batch, so fields filled during a multi-selection
            // are not recoloured one by one.
            if (BrariRio.FlagSequence) return;

            // sender must be a TextBox. With any other control, myField is null and reading its
            // Text below throws a NullReferenceException that is not caught here.
            TextBox myField = sender as TextBox;
            String myFieldName;
            String SenderName = ((Control)sender).Name.Trim();
            Console.WriteLine("Comportement_Couleur_Texte -------------------------------- : " + SenderName);

            // The record key is the control name without its first five characters, so
            // "ModifAnnee" maps to "Annee" and "ModifDimV" to "DimV". A trimmed name shorter than
            // five characters makes Substring throw.
            myFieldName = SenderName.Substring(5, SenderName.Length - 5);
            try
            {
                // Text equal to the stored value gets the system window colour, and any difference
                // gets pale yellow, marking an unsaved edit.
                if (myField.Text == BrariRio.DataSetFiche[myFieldName])
                {
                    myField.BackColor = System.Drawing.SystemColors.Window;
                }
                else
                {
                    myField.BackColor = Color.FromArgb(255, 255, 190);
                }
            }
            catch (KeyNotFoundException)
            {
                // When the key is absent from DataSetFiche, an empty field counts as unchanged and
                // any text counts as an edit.
                if (myField.Text == "")
                {
                    myField.BackColor = System.Drawing.SystemColors.Window;
                }
                else
                {
                    myField.BackColor = Color.FromArgb(255, 255, 190);
                }
            };
        }

 
    }
}
