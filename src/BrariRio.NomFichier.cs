/*
 * Builds a proposed file name for the current image from the catalogue fields, in the order given
 * by the FichierList config, and renames the image on disk to it; it also handles the search
 * fields, thumbnail loading and tab layout of the form. Proposition_Nom_Fichier writes the
 * proposal into PropNomFichierTxt and ends with EgauxPictureCheck, which compares it with
 * NomFichierTxt. The proposal link then hands that text to the rename handler. Both locate the
 * image as the first tree root's text plus TextMemoNode, and read the old name's tail from the
 * last entry of ExtraireTableau. A successful rename updates TextMemoNode and the tree node at
 * IndexMemoNode, so later calls find the renamed file.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Collections.Generic;
using CodersLab.Windows.Controls;
using System.Threading;
using System.Diagnostics.CodeAnalysis;


namespace ZenleNix
{
    public partial class BrariRio : System.Windows.Forms.Form
    {

        /// <summary>
        /// The sender is not used. The name starts with the six-digit catalogue key, then adds one
        /// "_"-prefixed segment per FichierList term, in config order, and ends with ".jpg".
        /// Example: key 42, FichierList "titre,annee", title "Lune" and an empty year give
        /// "000042_Lune_A{}.jpg".
        /// </summary>
        private void Proposition_Nom_Fichier( Object sender)
        {

            // Without a valid image the proposal label is hidden and nothing is computed.
            if ( ! ImageValide ) { PropNomFichierTxt.Visible = false; return; }

            Console.WriteLine("Proposition_Nom_Fichier");

            string validated = Lit_Config("ConfigValidated");
            // This return comes before the label text is cleared, so with "Faux" the label keeps
            // whatever text it already had.
            if (validated == "Faux") return;

            string new_name_image = "";

            string nomcomplet;
            Int32 pos; 

            //construit le nom de fichier à partir des infos du catalogue et dans l'ordre imposé par Config    

            List<string> list = new List<string>();
            string FichierList = "";
            string rem;

            string auteur;

            PropNomFichierTxt.Text ="";

                auteur = Lit_Config("NomAuteur");
 

                FichierList = Lit_Config("FichierList");

                // Splits the config on commas. For example "serie,titre,taille" gives
                // ["serie","titre","taille"]. Entries are kept exactly as written; only
                // lower-casing and RemoveDiacritics are applied before they are matched.
                if ( FichierList != "" && FichierList != null )
                {
                    rem = FichierList;

                    while (rem.IndexOf(",") > -1)
                    {
                        // pos points just past the comma, so Substring(0, pos - 1) takes the text
                        // before it and rem continues after it.
                        pos = rem.IndexOf(",") + ",".Length;

                        nomcomplet = rem.Substring(0, pos - 1);

                        list.Add(nomcomplet);

                        rem = rem.Substring(pos);
                    }
                    list.Add(rem);
                }

            string cle_catalogue = "";

            // The zero-padded format gives at least six digits: 42 becomes "000042". A longer key
            // such as 1234567 is kept whole.
            cle_catalogue = string.Format("{0:000000}", CleCatalogue);

            new_name_image = cle_catalogue;

                string titrecor = ModifTitre.Text.Trim();
                string catLib = ModifComboCat.Text.Trim();
                string natLib = ModifComboNat.Text.Trim(); //nature de l'oeuvre
                string serieLib = ModifComboSerie.Text.Trim();
                string anneeCreation = ModifAnnee.Text.Trim(); //annee de creation de l'oeuvre
                string dimVert = ModifDimV.Text.Trim(); //dimension vertical
                string dimHoriz = ModifDimH.Text.Trim(); //dimension horizontal
                string collectionLib = ModifComboCollec.Text.Trim();
                string gisementLib = ModifComboGis.Text.Trim();

                System.GC.Collect(); // calme un peu la charge...

                // The image path is the text of the first root node joined with the remembered
                // node name; Start_Show_Image and the rename handler rebuild the same path.
                string file_fullpath = Path.Combine(arbreRepertoire.Nodes[0].Text, TextMemoNode);

                string imtaille ="";
                System.IO.FileStream fs = null;
                
                try
                {
                    // The file is opened read-only and shares read/write access, so a file that is
                    // already open elsewhere can still be read. The size term is the longer side:
                    // a 3000x2000 image gives "3000pix". If opening throws an IOException,
                    // imtaille stays empty and a "taille" term adds only "_".
                    fs = new System.IO.FileStream(file_fullpath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
           
                    Image image = Image.FromStream(fs);

                    if (image.Width > image.Height)
                    {
                        imtaille = image.Width.ToString() + "pix";
                    }
                    else
                    {
                         imtaille = image.Height.ToString() + "pix";
                    }

                    image.Dispose();
                    fs.Close();
                    fs.Dispose();



                }
                    catch (Exception ex) when (ex is OutOfMemoryException || ex is ArgumentException)
                    {
                        // An unreadable image closes its stream and takes the size of a bundled image.
                        if (fs != null) fs.Close();
                        Image image = Properties.Resources.titre_site_2020;
                        if (image.Width > image.Height)
                        {
                            imtaille = image.Width.ToString() + "pix";
                        }
                        else
                        {
                            imtaille = image.Height.ToString() + "pix";
                        }
                        image.Dispose();
                    }
                catch (IOException)
                {

                }

                // The tail of the current name is cleared when it equals any value of
                // DonneesFiche, with or without a leading "_", so that a field value already in
                // the name is not carried over as a tail.
                string A_queue = ExtraireTableau[ExtraireTableau.Count - 1].Trim();

                foreach (KeyValuePair<string, string> donnee in DonneesFiche  )
                 {
                    if (A_queue == "_" + donnee.Value) A_queue = "";

                    if (A_queue == donnee.Value) A_queue = "";
                }

                // Empty fields get letter placeholders such as "T{}" or "A{}", and "Non renseigné"
                // counts as empty for the combo boxes. Collection and gisement become "" instead,
                // because their switch cases wrap the value themselves and produce "_Co{}" and
                // "_G{}".
                if (ModifTitre.Text.Trim() == "") titrecor = "T{}";
                 if (ModifComboSerie.Text.Trim() == "" || ModifComboSerie.Text.Trim() == "Non renseigné") serieLib = "S{}";
                 if (ModifComboNat.Text.Trim() == "" || ModifComboNat.Text.Trim() == "Non renseigné") natLib = "N{}";
                 if (ModifComboCat.Text.Trim() == "" || ModifComboCat.Text.Trim() == "Non renseigné") catLib = "C{}";
                 if (ModifAnnee.Text.Trim() == "") anneeCreation = "A{}";
                 if (ModifDimV.Text.Trim() == "") dimVert = "V{}";
                 if (ModifDimH.Text.Trim() == "") dimHoriz = "H{}";
                 if (ModifComboCollec.Text.Trim() == "" || ModifComboCollec.Text.Trim() == "Non renseigné") collectionLib = "";
                 if (ModifComboGis.Text.Trim() == "" || ModifComboGis.Text.Trim() == "Non renseigné") gisementLib = "";

                 // A tail that is only the extension, with or without an underscore, counts as no
                 // tail.
                 if (A_queue.Trim() == ".jpg" || A_queue.Trim() == "_.jpg" ) A_queue = "";

                 // A tail longer than one character that contains "_" anywhere loses only its
                 // first character: "_abc" becomes "abc", and "a_b" becomes "_b". Tails of zero or
                 // one character are dropped.
                 if ( A_queue.Length > 1 )
                 {

                    pos = A_queue.IndexOf("_");
                    if (pos > -1)
                     {
                         A_queue = A_queue.Substring(1, A_queue.Length - 1);
                     }
                     else
                     {
                     }
                }
                else
                 {
                     A_queue = "";
                 }

                 new_name_image = cle_catalogue;

                 for (int ii = 0; ii < list.Count; ii++)
                 {

                    // Each term is lower-cased and passed through RemoveDiacritics before it is
                    // matched. A term that matches no case adds nothing, and a repeated term adds
                    // its segment again.
                    String terme = RemoveDiacritics(list[ii].ToLower());


                    // Dimensions are joined vertical first: V 50 and H 70 give "_50x70". With both
                    // empty the segment is "_V{}xH{}".
                    switch (terme)
                     {
                         case "serie": new_name_image = new_name_image + "_" + serieLib; break;
                         case "titre": new_name_image = new_name_image + "_" + titrecor; break;
                         case "categorie": new_name_image = new_name_image + "_" + catLib; break;
                         case "nature": new_name_image = new_name_image + "_" + natLib; break;
                         case "collection": new_name_image = new_name_image + "_Co{" + collectionLib + "}"; break;
                         case "gisement": new_name_image = new_name_image + "_G{" + gisementLib + "}"; break;
                         case "auteur": new_name_image = new_name_image + "_" + auteur; break;
                         case "annee": new_name_image = new_name_image + "_" + anneeCreation; break;
                         case "dimensions": new_name_image = new_name_image + "_" + dimVert + "x" + dimHoriz; break;
                         case "taille": new_name_image = new_name_image + "_" + imtaille; break;
                         // The tail is always wrapped in a marker, even when empty, which gives
                         // "_Q{}".
                         case "queue":
                             new_name_image = new_name_image + "_Q{" + A_queue + "}";
                             break;
                     }//switch
                 }//for
     

                // With "Vrai", Moulinette_Marqueur gets "Q{" when there is a tail and "_Q{" when
                // there is none, so the preceding underscore belongs to the marker only in the
                // empty case.
                string supp_accolades_val = Lit_Config("SuppQAccolades");

                if (supp_accolades_val == "Vrai")
                {

                    if (A_queue != "")
                    {

                        new_name_image = Moulinette_Marqueur(new_name_image, "Q{", "}");
                     }
                    else
                    {
                        new_name_image = Moulinette_Marqueur(new_name_image, "_Q{", "}");
                    }

                }

                // ".jpg" is always appended, whatever the real extension of the image.
                PropNomFichierTxt.Text = new_name_image + ".jpg";

                // Visibility follows the no-image mode. The Enabled setting below depends on
                // ImageValide, which was already required on entry.
                if (FlagModeSansImage == false )
                 {
                     PropNomFichierTxt.Visible = true;
                 }
                 else
                 {
                     PropNomFichierTxt.Visible = false;
                 }

                 if (!ImageValide)
                 {
                     PropNomFichierTxt.Enabled = false;
                 }
                 else
                 {
                     PropNomFichierTxt.Enabled = true;
                }

                // An empty term list blanks the proposal even though the key was computed, so a
                // missing FichierList shows no name.
                if (list.Count == 0) PropNomFichierTxt.Text = "";

                // The check runs last so it compares the finished proposal. It can also override
                // the Enabled state set just above.
                EgauxPictureCheck();
           
        }

        // demarrage d'un fichier image
        private void Start_Show_Image()
        {
            // The path is built the same way as in Proposition_Nom_Fichier. On Windows the image
            // file itself is started, and elsewhere xdg-open is given the path in quotes. The
            // window is hidden and no console window is created.
            if ( ! ImageValide ) return;

            ProcessStartInfo proc = new ProcessStartInfo();
            proc.Arguments = "";

            // ReSharper disable once LocalizableElement
            string file = Path.Combine(arbreRepertoire.Nodes[0].Text, TextMemoNode);

            proc.FileName = file;
            // Off Windows, the file is handed to the desktop's image viewer through xdg-open.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT) { proc.FileName = "xdg-open"; proc.Arguments = "\"" + file + "\""; }
            proc.WindowStyle = ProcessWindowStyle.Hidden;
            proc.CreateNoWindow = true;
            Process.Start(proc);

        }

        /// <summary>
        /// Clicking the current file name opens the image, but only when an image is valid.
        /// </summary>
        private void NomFichierTxt_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (!ImageValide) return;

            Start_Show_Image();
        }

        /// <summary>
        /// In no-image mode this returns without touching either control. The equality check is
        /// ordinal and case-sensitive after trimming, so "A.jpg" and "a.jpg" count as different.
        /// </summary>
        private void EgauxPictureCheck()
        {

            Console.WriteLine("EgauxPictureCheck");

            if (FlagModeSansImage) return;


            if (String.Equals(NomFichierTxt.Text.Trim(), PropNomFichierTxt.Text.Trim()) )
            {
                EgauxPicture.Visible = true;
            }
            else
            {
                EgauxPicture.Visible = false;
            }

            // The proposal link is disabled only when title, category and nature are all exactly
            // empty. The texts are not trimmed here, so a field holding only spaces keeps it
            // enabled.
            if (ModifTitre.Text == "" & ModifComboCat.Text == "" & ModifComboNat.Text == "")
            {
                PropNomFichierTxt.Enabled = false;
            }
            else
            {
                PropNomFichierTxt.Enabled = true;
            }
        }

        #region EffectAcryl

        #endregion

        #region Init
        
        private void ImagesTab_Click(object sender, EventArgs e)
        {

        }

        #endregion
        
        private void button3_Click(object sender, EventArgs e)
        {
        }

        #region CHAMPS DE RECHERCHE

        /// <summary>
        /// Every Validated handler in this region shows its field's cancel icon when the text is
        /// not empty. None of them hides it; only the cancel clicks do.
        /// </summary>
        private void SearchComboTitre_Validated(object sender, EventArgs e)
        {
            if (SearchComboTitre.Text != "") CancelIconTitre.Visible = true;

        }

        private void SearchComboSerie_Validated(object sender, EventArgs e)
        {
            if (SearchComboSerie.Text != "") CancelIconSerie.Visible = true;
    
        }

        private void SearchComboCat_Validated(object sender, EventArgs e)
        {
            if (SearchComboCat.Text != "") CancelIconCat.Visible = true;
        }

        private void SearchComboNat_Validated(object sender, EventArgs e)
        {
            if (SearchComboNat.Text != "") CancelIconNat.Visible = true;
        }

        private void SearchComboCollec_Validated(object sender, EventArgs e)
        {
            if (SearchComboCollec.Text != "") CancelIconCollec.Visible = true;
        }

        private void SearchComboGis_Validated(object sender, EventArgs e)
        {
            if (SearchComboGis.Text != "") CancelIconGis.Visible = true;
        }

        private void SearchTagTxt_Validated(object sender, EventArgs e)
        {
            if (SearchTagTxt.Text != "") CancelIconTag.Visible = true;
        }

        private void SearchComboAnnee_Validated(object sender, EventArgs e)
        {
            if (SearchComboAnnee.Text != "") CancelIconAnnee.Visible = true;
        }

        private void SearchDimVTxt_Validated(object sender, EventArgs e)
        {
            if (SearchDimVTxt.Text != "") CancelIconDimV.Visible = true;
        }

        private void SearchDimHTxt_Validated(object sender, EventArgs e)
        {
            if (SearchDimHTxt.Text != "") CancelIconDimH.Visible = true;
        }

        private void SearchMargeTxt_Validated(object sender, EventArgs e)
        {
            if (SearchMargeTxt.Text != "") CancelIconMarge.Visible = true;
        }

        private void SearchRefTxt_Validated(object sender, EventArgs e)
        {
            if (SearchRefTxt.Text != "") CancelIconRef.Visible = true;
        }

        /// <summary>
        /// Every cancel icon click clears its field and hides the icon. A search is rerun at once
        /// only if Ctrl is held, and focus then moves to the reference label.
        /// </summary>
        private void CancelIconRef_Click(object sender, EventArgs e)
        {
            SearchRefTxt.Text = "";
            CancelIconRef.Visible = false;
            if (Control.ModifierKeys.HasFlag(Keys.Control)) Recherche_SQL();
            ActiveControl = SearchRefLabel;
        }

        private void CancelIconTitre_Click(object sender, EventArgs e)
        {
            SearchComboTitre.Text = "";
            CancelIconTitre.Visible = false;
            if (Control.ModifierKeys.HasFlag(Keys.Control)) Recherche_SQL();
            ActiveControl = SearchRefLabel;
        }

        private void CancelIconSerie_Click(object sender, EventArgs e)
        {
            SearchComboSerie.Text = "";
            CancelIconSerie.Visible = false;
            if (Control.ModifierKeys.HasFlag(Keys.Control)) Recherche_SQL();
            ActiveControl = SearchRefLabel;
        }

        private void CancelIconCat_Click(object sender, EventArgs e)
        {
            SearchComboCat.Text = "";
            CancelIconCat.Visible = false;
            if (Control.ModifierKeys.HasFlag(Keys.Control)) Recherche_SQL();
            ActiveControl = SearchRefLabel;
        }

        private void CancelIconNat_Click(object sender, EventArgs e)
        {
            SearchComboNat.Text = "";
            CancelIconNat.Visible = false;
            if (Control.ModifierKeys.HasFlag(Keys.Control)) Recherche_SQL();
            ActiveControl = SearchRefLabel;
        }

        private void CancelIconCollec_Click(object sender, EventArgs e)
        {
            SearchComboCollec.Text = "";
            CancelIconCollec.Visible = false;
            if (Control.ModifierKeys.HasFlag(Keys.Control)) Recherche_SQL();
            ActiveControl = SearchRefLabel;
        }

        private void CancelIconGis_Click(object sender, EventArgs e)
        {
            SearchComboGis.Text = "";
            CancelIconGis.Visible = false;
            if (Control.ModifierKeys.HasFlag(Keys.Control)) Recherche_SQL();
            ActiveControl = SearchRefLabel;
        }

        private void CancelIconTag_Click(object sender, EventArgs e)
        {
            SearchTagTxt.Text = "";
            CancelIconTag.Visible = false;
            if (Control.ModifierKeys.HasFlag(Keys.Control)) Recherche_SQL();
            ActiveControl = SearchRefLabel;
        }

        private void CancelIconDimV_Click(object sender, EventArgs e)
        {
            SearchDimVTxt.Text = "";
            CancelIconDimV.Visible = false;
            if (Control.ModifierKeys.HasFlag(Keys.Control)) Recherche_SQL();
            ActiveControl = SearchRefLabel;
        }

        private void CancelIconDimH_Click(object sender, EventArgs e)
        {
            SearchDimHTxt.Text = "";
            CancelIconDimH.Visible = false;
            if (Control.ModifierKeys.HasFlag(Keys.Control)) Recherche_SQL();
            ActiveControl = SearchRefLabel;
        }

        private void CancelIconMarge_Click(object sender, EventArgs e)
        {
            SearchMargeTxt.Text = "";
            CancelIconMarge.Visible = false;
            if (Control.ModifierKeys.HasFlag(Keys.Control)) Recherche_SQL();
            ActiveControl = SearchRefLabel;
        }
        
        private void CancelIconAnnee_Click(object sender, EventArgs e)
        {
            SearchComboAnnee.Text = "";
            CancelIconAnnee.Visible = false;
            if (Control.ModifierKeys.HasFlag(Keys.Control)) Recherche_SQL();
            ActiveControl = SearchRefLabel;
        }

        /// <summary>
        /// Clears all twelve search fields and the three colour picks before any search runs, so
        /// with Ctrl held Recherche_SQL runs once, on fully cleared criteria.
        /// </summary>
        private void ALL_SearchCancelled(object sender, EventArgs e) //Annuler toutes les selections de recherche
        {
            
            
            SearchRefTxt.Text = "";
            CancelIconRef.Visible = false;

            SearchComboTitre.Text = "";
            CancelIconTitre.Visible = false;

            SearchComboSerie.Text = "";
            CancelIconSerie.Visible = false;

            SearchComboCat.Text = "";
            CancelIconCat.Visible = false;

            SearchComboNat.Text = "";
            CancelIconNat.Visible = false;

            SearchComboCollec.Text = "";
            CancelIconCollec.Visible = false;

            SearchComboGis.Text = "";
            CancelIconGis.Visible = false;

            SearchTagTxt.Text = "";
            CancelIconTag.Visible = false;

            SearchDimVTxt.Text = "";
            CancelIconDimV.Visible = false;

            SearchDimHTxt.Text = "";
            CancelIconDimH.Visible = false;

            SearchMargeTxt.Text = "";
            CancelIconMarge.Visible = false;

            SearchComboAnnee.Text = "";
            CancelIconAnnee.Visible = false;

            // couleur

            SearchIconeCouleur1.BackgroundImage = Properties.Resources.Icon_color_3_15px;
            // Each colour selector goes back to the default icon with no background colour and no
            // border.
            SearchIconeCouleur1.BackColor = Color.Transparent;
            SearchIconeCouleur1.BorderStyle = BorderStyle.None;

            SearchIconeCouleur2.BackgroundImage = Properties.Resources.Icon_color_3_15px;
            SearchIconeCouleur2.BackColor = Color.Transparent;
            SearchIconeCouleur2.BorderStyle = BorderStyle.None;

            SearchIconeCouleur3.BackgroundImage = Properties.Resources.Icon_color_3_15px;
            SearchIconeCouleur3.BackColor = Color.Transparent;
            SearchIconeCouleur3.BorderStyle = BorderStyle.None;

            // Emptying the colour labels completes the reset of the colour criteria.
            SearchCouleur1Label.Text = "";
            SearchCouleur2Label.Text = "";
            SearchCouleur3Label.Text = "";


            if (Control.ModifierKeys.HasFlag(Keys.Control)) Recherche_SQL();

        }

        #endregion

        #region ONGLET DE RECHERCHE

        /// <summary>
        /// Clears the search thumbnails, sets 150x150 icons, and starts BackWorkerImagesSearch with
        /// a List&lt;object&gt; holding the file list first and the count second. It returns true
        /// only when the worker starts. If the worker is busy, a cancel is requested and false is
        /// returned with no new run. A NullReferenceException, DirectoryNotFoundException or
        /// InvalidOperationException also gives false, and the last of these also requests a
        /// cancel.
        /// </summary>
        private Boolean Back_Chargement_Images_Recherche(int NBFics, List<String> ListeFichiers)
        {
            Application.DoEvents();
            Console.WriteLine("Back_Chargement_Images_Recherche");

            try
            {
                var arguments = new List<object>();
                arguments.Add(ListeFichiers);
                arguments.Add(NBFics);

                imageList3.Images.Clear();
                imageList3.ImageSize = new Size(150, 150);

                SearchImagesView.Clear();
                SearchImagesView.View = View.LargeIcon;
                SearchImagesView.LargeImageList = imageList3;
                SearchImagesView.Show();
                SearchImagesView.Visible = true;
                ProgBarImgSearch.Show();
                if (!BackWorkerImagesSearch.IsBusy)
                {
                    BackWorkerImagesSearch.RunWorkerAsync(arguments);
                    return true;
                }
                else
                {
                    BackWorkerImagesSearch.CancelAsync();
                    return false;
                }
            }
            catch (NullReferenceException)
            {
                return false;
            }
            catch (DirectoryNotFoundException)
            {
                return false;
            }
            catch (InvalidOperationException)
            {
                BackWorkerImagesSearch.CancelAsync();
                return false;

            }

        }

        /// <summary>
        /// Starts BackWorkerImage with four arguments in this order: the folder path, the count,
        /// false, and a null file list. The preferences menu is disabled while loading. A
        /// NullReferenceException or DirectoryNotFoundException ends the method silently.
        /// </summary>
        private void Back_Chargement_Images(String ImagesPath, int NBFics)
        {
            Application.DoEvents();
            Console.WriteLine("Back_Chargement_Images");

            try
            {

                List<String> ListeFichiers = null;
                var arguments = new List<object>();

                arguments.Add(ImagesPath);
                arguments.Add(NBFics);                   

                arguments.Add(false);
                arguments.Add(ListeFichiers);

                imageList1.Images.Clear();
                imageList1.ImageSize = new Size(150, 150);

                ImagesView.Clear();
                ImagesView.View = View.LargeIcon;
                ImagesView.LargeImageList = imageList1;
                ImagesView.Show();
                ImagesView.Visible = true;
                ProgBarImg.Show();
                PrefMenu.Enabled = false;
                BackWorkerImage.RunWorkerAsync(arguments);

                // The selection is cleared right after the worker starts, so no earlier selection
                // carries over to the new thumbnails.
                ImagesView.SelectedItems.Clear();

            }
            catch (NullReferenceException)
            {
              
            }
            catch (DirectoryNotFoundException)
            {
                
            }

            
        }

        /// <summary>
        /// Each thumbnail view scrolls to the hovered index when that index belongs to a selected
        /// tree node, and otherwise to the last selected node's index. This relies on tree node
        /// indexes matching list item indexes. With no selection, Count - 1 is -1, which throws;
        /// the catch then also skips the search view part.
        /// </summary>
        private void Ensure_Visible_Images()
        {
            try
            {
                Boolean found = false;
                foreach (TreeNode state in arbreRepertoire.SelectedNodes)
                {

                    if (state.Index == ArbreHoverIndex ) found = true;
                }

                if (found)
                {
                    ImagesView.Items[ArbreHoverIndex].EnsureVisible();
                }
                else
                {
                    ImagesView.Items[arbreRepertoire.SelectedNodes[arbreRepertoire.SelectedNodes.Count - 1].Index].EnsureVisible();
                }
                found = false;
                foreach (TreeNode state in SearchTreeView.SelectedNodes)
                {

                    if (state.Index == SearchHoverIndex) found = true;
                }

                if (found)
                {
                    SearchImagesView.Items[SearchHoverIndex].EnsureVisible();
                }
                else
                {
                    SearchImagesView.Items[SearchTreeView.SelectedNodes[SearchTreeView.SelectedNodes.Count - 1].Index].EnsureVisible();
                }
            }
            catch ( ArgumentOutOfRangeException)
            {
            }
           

        }

        #endregion

        #region DEFINIR LA SELECTION DE TAB

        /// <summary>
        /// Branches on ChoixTab.SelectedTab at the time of the event. The thumbnail layout widens
        /// the tab control to the right edge of TabDonnees, with a height of the window height less
        /// its top and 80 pixels. The views are hidden during the resize and shown again
        /// afterwards.
        /// </summary>
        private void ChoixTab_Selecting(object sender, TabControlCancelEventArgs e)
        {

            // vue des vignettes
            if (ChoixTab.SelectedTab == ChoixTab.TabPages["ImagesTab"])
            {

                ImagesTab.Hide();
                ImagesView.Hide();
                TabDonnees.Hide();
        

                ChoixTab.Size = new Size(TabDonnees.Left - ChoixTab.Left + TabDonnees.Width , (Height - ChoixTab.Top) - 80);
                    
                // The thumbnail view is inset 15 pixels in width and 58 in height from the tab
                // control. The search view takes the same place and size, and the progress bars
                // sit just below it.
                ImagesView.Size = new Size(ChoixTab.Width - 15, ChoixTab.Height - 58);
                     
                SearchImagesView.Location = ImagesView.Location;
                SearchImagesView.Size = ImagesView.Size;

                ProgBarImg.Top = ImagesView.Top + ImagesView.Height + 3;
                ProgBarImg.Width = ImagesView.Width - 15;

                ProgBarImgSearch.Width = ProgBarImg.Width;
                ProgBarImgSearch.Top = ProgBarImg.Top + 11;

                Thread.Sleep(50); //resize du form tarde à se passer
                ImagesTab.Show();
                ImagesView.Show();

                // Scrolling runs after the views are shown again, so the items are laid out at
                // their new size.
                Ensure_Visible_Images();

            }
            else 
            {
                TabDonnees.Show();

                // In the data layout the tab control ends 30 pixels before TabDonnees, and the
                // tree is 59 pixels shorter than it.
                ChoixTab.Size = new Size(TabDonnees.Left - 30, (Height - ChoixTab.Top) - 80);
                ImagesView.Size = new Size(ChoixTab.Height - 17, ChoixTab.Width - 56);
               
                SearchImagesView.Size = ImagesView.Size;               
                arbreRepertoire.Height = ChoixTab.Height - 59;
                ActiveControl = arbreRepertoire;

                ResumePanel.Visible = false;

            }
       }

        #endregion

        //-----------------------------Events Boutons--------------------------
        
       
        private void AnnulePropBtn_Click(object sender, EventArgs e)
        {

            // Resets the combos and refreshes the form with FlagSequence set only for the length
            // of the refresh. The colours are then reset, and the proposal is recomputed from the
            // reset fields.
            Zero_select_Combo();
            FlagSequence = true;
            Fiche_Modif_Refresh();
            FlagSequence = false;

            Init_Couleurs();

            Proposition_Nom_Fichier(AnnulePropBtn);

            ActiveControl = arbreRepertoire;
        }
 
        //--------------autres events --------------------------------

            private void PropNomFichierTxt_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
            {

                // Renames the image on disk to the proposal, after an optional tail edit and a
                // Yes/No confirmation. On a name clash it retries with numbered names. On any
                // other error it warns and keeps the old name.
                if (!ImageValide) return;

            string validated = Lit_Config("ConfigValidated");
            if (validated == "Faux") return;

            string racine = arbreRepertoire.Nodes[0].Text;

            var nouveau = PropNomFichierTxt.Text.Trim();
            var old_name = TextMemoNode.Trim();

            var queue_edit = Lit_Config("QueueEdit");

            if (queue_edit == "Vrai")
            {

                // The tail is taken as in Proposition_Nom_Fichier: if it contains "_" its first
                // character is dropped. It is cleared when it equals the record's title.
                string A_queue = ExtraireTableau[ExtraireTableau.Count - 1].Trim();

                Int32 pos = A_queue.IndexOf("_");
                if (pos > -1)
                {
                    A_queue = A_queue.Substring(1, A_queue.Length - 1);
                }
                if (A_queue == DonneesFiche["Titre"]) A_queue = "";

                using (QueueEditForm queuein = new QueueEditForm(A_queue))
                {
                    if (queuein.ShowDialog() == DialogResult.OK)
                    {
                        if (A_queue != "")
                         {
                            // An existing tail is replaced in the proposal by the text from the
                            // dialog.
                            nouveau = Moulinette_Remplace_Chaine(nouveau, A_queue, queuein.SelectedText);
                        }
                        else
                            {
                            if (queuein.SelectedText != "")
                            {
                                 pos = 0;
                                // With no old tail, the new text is added before the first ".jpg":
                                // "000042_Lune.jpg" with "v2" gives "000042_Lune_v2.jpg". An empty
                                // entry leaves the name as it was.
                                pos = nouveau.IndexOf(".jpg") + ".jpg".Length;
                                string nomfic = nouveau.Substring(0, pos - ".jpg".Length);
                                nouveau = nomfic + "_" + queuein.SelectedText + ".jpg";
                            }
                            else
                            {
                                 pos = 0;
                                pos = nouveau.IndexOf(".jpg") + ".jpg".Length;
                                string nomfic = nouveau.Substring(0, pos - ".jpg".Length);
                                nouveau = nomfic  + queuein.SelectedText + ".jpg";
                            }
                        }
                    }
                }
            }


            string supp_accolades_val = Lit_Config("SuppQAccolades");

            if (supp_accolades_val == "Vrai")
                {
                    nouveau = Moulinette_Marqueur(nouveau, "Q{", "}");
                }

            // A name ending in an empty segment, "..._.jpg", loses that underscore.
            Int32 pos1 = nouveau.IndexOf("_.jpg");

            if (pos1 > -1) nouveau = Moulinette_Remplace_Chaine(nouveau,"_.jpg",".jpg");

            Console.WriteLine(nouveau);

            string leMessage = "Voulez-vous renommer le fichier : \r\n" + old_name + "\r\n en : \r\n" + nouveau + " ?";
            string SMessage = "Renommer un fichier du disque";
            // The second button, No, is the default, so pressing Enter does not rename.
            DialogResult retour_dialogue = JR.Utils.GUI.Forms.FlexibleMessageBox.Show(  leMessage, SMessage ,MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            
            if (retour_dialogue ==  DialogResult.Yes )
            {

                     string cheminorigine = Path.Combine(arbreRepertoire.Nodes[0].Text, TextMemoNode);
                     FileInfo f_in = new FileInfo(cheminorigine);
                     // The target is built in the folder shown in the tree, the file's own folder,
                     // so the renamed node still points to the file.
                     string fileout = Path.Combine(racine, nouveau);


                //verif si le fichier d'origine existe encore
                    if (File.Exists(f_in.FullName))
                    {

                        if (fileout != string.Empty)
                        {
                            try
                            {
                                // File.Move throws an IOException when the target already exists,
                                // and that leads to the numbered retries below.
                                File.Move(f_in.FullName, fileout);
 
                                // The success message and the new TextMemoNode are set only when
                                // the target exists after the move.
                                if (File.Exists(fileout))
                                {
                                    string leMessage2 = "Le fichier a été renommé : \r\n" + nouveau;
                                    string SMessage2 = "Enregistrement";
                                    JR.Utils.GUI.Forms.FlexibleMessageBox.Show( leMessage2,SMessage2, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    TextMemoNode = nouveau;
                                }
                            }
                            catch (IOException ex)
                            {

                                {
                                    // The loop ends only after a successful move or through the
                                    // warning return below. ii starts at 2, so the first numbered
                                    // name is "_(2)".
                                    bool test = false;

                                    Int32 ii = 2;

                                    while (test == false)
                                    {
                                         pos1 = 0;

                                        // An error other than a name already taken (a locked file,
                                        // a missing folder) ends the tries: the file keeps its name.
                                        if (!File.Exists(fileout))
                                        {
                                            JR.Utils.GUI.Forms.FlexibleMessageBox.Show("Le fichier n'a pas pu être renommé : \r\n" + ex.Message, "Enregistrement", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            return;
                                        }

                                        // Each retry builds the next candidate from the base name:
                                        // "..._X.jpg" gives "..._X_(2).jpg", and if that also
                                        // clashes the "_(2)" is stripped back off, so the next try
                                        // is "..._X_(3).jpg" and never "..._X_(2)_(3).jpg".
                                        pos1 = fileout.IndexOf(".jpg") + ".jpg".Length;
                                        string nomfic = fileout.Substring(0, pos1 - ".jpg".Length);

                                        nomfic = nomfic + "_(" + ii.ToString() + ")";
                                        fileout = nomfic + ".jpg";

                                        try
                                        {
                                            File.Move(f_in.FullName, fileout);
                                            test = true;
                                        }
                                        catch (IOException exSuivant)
                                        {
                                            // The latest error is kept, so a final warning shows
                                            // the most recent failure.
                                            ex = exSuivant;
                                            // A failure while the candidate does not exist is not
                                            // a clash. Returning to the top of the loop then shows
                                            // the warning and returns.
                                            if (!File.Exists(fileout)) continue;
                                            pos1 = 0;
                                            pos1 = fileout.IndexOf(".jpg") + ".jpg".Length;
                                            nomfic = fileout.Substring(0, pos1 - ".jpg".Length);

                                            // Only the "_(n)" just added is cut off before ii is
                                            // raised, so the suffixes do not pile up.
                                            pos1 = nomfic.IndexOf("_(" + ii.ToString() + ")") + ("_(" + ii.ToString() + ")").Length;
                                            nomfic = nomfic.Substring(0, pos1 - ("_(" + ii.ToString() + ")").Length);

                                            fileout = nomfic + ".jpg";

                                            ii++;

                                        }


                                    }

                                    // The message and TextMemoNode use the name that finally
                                    // succeeded.
                                    nouveau = Path.GetFileName(fileout);

                                    string leMessage3 = "Le nom de fichier existait déjà. \nVotre fichier a été renommé : \n\n" + nouveau ;
                                    string SMessage3 = "Enregistrement";  
                                    JR.Utils.GUI.Forms.FlexibleMessageBox.Show(leMessage3 , SMessage3,MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    TextMemoNode = nouveau;
              
                                }

                            }

                            // The tree node is renamed and reselected once the first move or a
                            // numbered retry has succeeded, so the node text follows
                            // TextMemoNode.
                            arbreRepertoire.SelectedNodes.Clear();
                            // The child at IndexMemoNode under the first root is renamed and
                            // reselected. This step is skipped when the warning return leaves the
                            // method.
                            arbreRepertoire.Nodes[0].Nodes[IndexMemoNode].Text = TextMemoNode;
                            arbreRepertoire.SelectedNodes.Add(arbreRepertoire.Nodes[0].Nodes[IndexMemoNode]);

                            ActiveControl = arbreRepertoire;
                        }

                    }
                    else
                    {
                        // If the source file has gone from the folder, only a warning is shown and
                        // the tree is left unchanged.
                        const string leMessage2 = "Le fichier n'est plus dans le répertoire.";
                        const string SMessage2 = "Enregistrement";
                        MessageBox.Show(leMessage2, SMessage2, MessageBoxButtons.OK,MessageBoxIcon.Warning);

                    }

                    

                }

           

        }

        private void Inversion_Dim(object sender, EventArgs e)
        {

            // Swaps the two dimensions through a temporary, then calls both dimension Validated
            // handlers with VsBtn as sender, so each field is validated with its new value.
            var ancienneDimV = ModifDimV.Text;
            ModifDimV.Text = ModifDimH.Text;
            ModifDimH.Text = ancienneDimV;
            ModifDimVTxt_Validated(VsBtn, e);
            ModifDimHTxt_Validated(VsBtn, e);

        }

        private void VsBtn_Click(object sender, EventArgs e)
        {
            // The swap button only delegates to Inversion_Dim and passes its own sender and event
            // arguments.
            Inversion_Dim(sender, e);
        }
    }
}
