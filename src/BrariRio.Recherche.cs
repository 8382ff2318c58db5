using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.IO.Compression;
using JR.Utils.GUI.Forms;
using System.Data.Common;
using System.Data.SQLite;
using System.Linq;
using System.CodeDom.Compiler;
using System.Diagnostics;

namespace ZenleNix
{
    public partial class BrariRio : Form
    {

        /// <summary>
        /// Builds one filter query from every search field and shows the matches as a child list of
        /// a copy of the root of arbreRepertoire. A criterion that is empty or unparsable is sent
        /// as NULL, and the query then ignores it.
        /// </summary>
        private void Recherche_SQL()
        {
            connexion = CreateConnection();

            // on vérifie qu'un numéro de REF valide
            int? RECHERCHE_REF;
            try
            {
                RECHERCHE_REF = int.Parse(SearchRefTxt.Text);
            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException)
            {
                RECHERCHE_REF = null;
            }
            // on vérifie qu'une dimension valide V
             int? RECHERCHE_DIMENSIONV;
            try
            {
                // Empty or non-numeric text, or a number outside the int range, leaves the height
                // filter off.
                RECHERCHE_DIMENSIONV = int.Parse(SearchDimVTxt.Text);
            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException)
            {
                RECHERCHE_DIMENSIONV = null;
                // "Non renseigné" turns into 0 rather than null, so it keeps a filter on and looks
                // for stored heights near 0.
                if (SearchDimVTxt.Text == "Non renseigné") RECHERCHE_DIMENSIONV = 0;
            }
            // on vérifie qu'une dimension valide H
            int? RECHERCHE_DIMENSIONH;
            try
            {
                RECHERCHE_DIMENSIONH = int.Parse(SearchDimHTxt.Text);
            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException)
            {
                RECHERCHE_DIMENSIONH = null;
                if (SearchDimHTxt.Text == "Non renseigné") RECHERCHE_DIMENSIONH = 0;
            }
            // on traite la marge d'erreur
            int MARGEERREUR;
            try
            {
                MARGEERREUR = int.Parse(SearchMargeTxt.Text);
            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException)
            {
                // An unreadable margin falls back to 0, which turns the size search into an exact
                // match.
                MARGEERREUR = 0;
            }
            // on vérifie qu'une annee valide
            int? RECHERCHE_ANNEE;
            try
            {
                RECHERCHE_ANNEE = int.Parse(SearchComboAnnee.Text);
            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException)
            {
                RECHERCHE_ANNEE = null;
                // As with the sizes, "Non renseigné" searches for year 0 instead of dropping the
                // year filter.
                if ((SearchComboAnnee.Text == "Non renseigné")) RECHERCHE_ANNEE = 0;
            }
            // on valide le titre
            string RECHERCHE_TITRE = SearchComboTitre.Text.Trim();
            // "Non renseigné" is sent as the literal text T{}. Because the title is wrapped in %
            // further down, it matches any title that contains that text.
            if (SearchComboTitre.Text == "Non renseigné") RECHERCHE_TITRE = "T{}";
            // on valide les couleurs
            string RECHERCHE_COULEUR1 = SearchCouleur1Label.Text.Trim();
            string RECHERCHE_COULEUR2 = SearchCouleur2Label.Text.Trim();
            string RECHERCHE_COULEUR3 = SearchCouleur3Label.Text.Trim();

            // on valide la collection
            string RECHERCHE_COLLECTION = SearchComboCollec.Text.Trim();
            // The placeholders Co{}, S{}, C{}, N{} and G{} go to the database as they are.
            // Categorie, Serie, Nature and Gisement are compared with =, so they must equal the
            // stored value exactly.
            if (SearchComboCollec.Text == "Non renseigné") RECHERCHE_COLLECTION = "Co{}";
            // on valide la série
            string RECHERCHE_SERIE = SearchComboSerie.Text.Trim();
            if (SearchComboSerie.Text == "Non renseigné") RECHERCHE_SERIE = "S{}";
            // on valide la catégorie
            string RECHERCHE_CATEGORIE = SearchComboCat.Text.Trim();
            if (SearchComboCat.Text == "Non renseigné") RECHERCHE_CATEGORIE = "C{}";
            // on valide la nature
            string RECHERCHE_NATURE = SearchComboNat.Text.Trim();
            if (SearchComboNat.Text == "Non renseigné") RECHERCHE_NATURE = "N{}";
            // on valide le gisement
            string RECHERCHE_GISEMENT = SearchComboGis.Text.Trim();
            if (SearchComboGis.Text == "Non renseigné") RECHERCHE_GISEMENT = "G{}";
            // on valide le tag
            string RECHERCHE_TAG = SearchTagTxt.Text.Trim();

            

            // Each nested level applies one group of filters to the rows kept by the level inside
            // it. Every condition has the form "column test OR @param IS NULL", so a parameter set
            // to DBNull switches that test off. Moving a condition to another level does not
            // change the result.
            SQLiteCommand recherche_Items = new SQLiteCommand("SELECT * FROM " +
                "(SELECT * FROM " +
                "(SELECT * FROM " +
                "(SELECT * FROM " +
                "(SELECT * FROM " +
                "(SELECT * FROM " +
                "(SELECT * FROM Items WHERE ((DimensionV BETWEEN @DimensionMinV and @DimensionMaxV) OR " +
                "(@DimensionMinV IS NULL OR @DimensionMaxV IS NULL)) " +
                "AND ((DimensionH BETWEEN @DimensionMinH and @DimensionMaxH) OR (@DimensionMinH IS NULL OR @DimensionMaxH IS NULL))) " +
                "AS Niveau7 " +

                "WHERE (Couleur1 = @Couleur1 OR Couleur2 = @Couleur1 OR Couleur3 = @Couleur1 OR @Couleur1 IS NULL) " +
                "AND (Couleur1 = @Couleur2 OR Couleur2 = @Couleur2 OR Couleur3 = @Couleur2 OR @Couleur2 IS NULL) " +
                "AND (Couleur1 = @Couleur3 OR Couleur2 = @Couleur3 OR Couleur3 = @Couleur3 OR @Couleur3 IS NULL)) " +
                "AS Niveau6 " +

                "WHERE Annee = @Annee OR @Annee IS NULL) " +
                "AS Niveau5 " +

                "WHERE (Tag1 LIKE @Tag OR Tag2 LIKE @Tag OR Tag3 LIKE @Tag  OR Tag4 LIKE @Tag OR Tag5 LIKE @Tag OR @Tag IS NULL)) " +
                "AS Niveau4 " +

                "WHERE Collection LIKE @Collection OR @Collection IS NULL ) " +
                "AS Niveau3 " +

                "WHERE (Titre LIKE @Titre OR @Titre IS NULL) " +
                "AND (Categorie = @Categorie OR @Categorie IS NULL) " +
                "AND (Serie = @Serie OR @Serie IS NULL) " +
                "AND (Nature = @Nature OR @Nature IS NULL) " +
                "AND (Gisement = @Gisement OR @Gisement IS NULL)) " +
                "AS Niveau2 " +

                "WHERE REF = @REF OR @REF IS NULL"

                , connexion);

            // initialisaton parametres associes a la requete SQL
            recherche_Items.Parameters.Add("@REF", System.Data.DbType.Int32);
            recherche_Items.Parameters["@REF"].Value = RECHERCHE_REF;
            // A REF of 0 is handled like an empty field, so no search can target REF 0.
            if (RECHERCHE_REF == null || RECHERCHE_REF == 0) // on a demande une recherche sur aucun REF
                recherche_Items.Parameters["@REF"].Value = DBNull.Value;
            recherche_Items.Parameters.Add("@Titre", System.Data.DbType.String);
            // Titre, Tag and Collection use LIKE with % on both sides, so "vase" also matches
            // "grand vase bleu".
            recherche_Items.Parameters["@Titre"].Value = "%" + RECHERCHE_TITRE + "%";
            if (RECHERCHE_TITRE == null || RECHERCHE_TITRE == "") // on a demande une recherche sur aucun Titre
                recherche_Items.Parameters["@Titre"].Value = DBNull.Value;
            recherche_Items.Parameters.Add("@Serie", System.Data.DbType.String);
            recherche_Items.Parameters["@Serie"].Value = RECHERCHE_SERIE;
            if (RECHERCHE_SERIE == null || RECHERCHE_SERIE == "") // on a demande une recherche sur aucune Serie
                recherche_Items.Parameters["@Serie"].Value = DBNull.Value;
            recherche_Items.Parameters.Add("@Categorie", System.Data.DbType.String);
            recherche_Items.Parameters["@Categorie"].Value = RECHERCHE_CATEGORIE;
            if (RECHERCHE_CATEGORIE == null || RECHERCHE_CATEGORIE == "") // on a demande une recherche sur aucune Categorie
                recherche_Items.Parameters["@Categorie"].Value = DBNull.Value;
            recherche_Items.Parameters.Add("@Nature", System.Data.DbType.String);
            recherche_Items.Parameters["@Nature"].Value = RECHERCHE_NATURE;
            if (RECHERCHE_NATURE == null || RECHERCHE_NATURE == "") // on a demande une recherche sur aucune Nature
                recherche_Items.Parameters["@Nature"].Value = DBNull.Value;
            recherche_Items.Parameters.Add("@Gisement", System.Data.DbType.String);
            recherche_Items.Parameters["@Gisement"].Value = RECHERCHE_GISEMENT;
            if (RECHERCHE_GISEMENT == null || RECHERCHE_GISEMENT == "") // on a demande une recherche sur aucun Gisement
                recherche_Items.Parameters["@Gisement"].Value = DBNull.Value;
            recherche_Items.Parameters.Add("@Couleur1", System.Data.DbType.String);
            recherche_Items.Parameters["@Couleur1"].Value = RECHERCHE_COULEUR1;
            if (RECHERCHE_COULEUR1 == null || RECHERCHE_COULEUR1 == "") // on a demande une recherche sur aucune Couleur1
                recherche_Items.Parameters["@Couleur1"].Value = DBNull.Value;
            recherche_Items.Parameters.Add("@Couleur2", System.Data.DbType.String);
            recherche_Items.Parameters["@Couleur2"].Value = RECHERCHE_COULEUR2;
            if (RECHERCHE_COULEUR2 == null || RECHERCHE_COULEUR2 == "") // on a demande une recherche sur aucune Couleur2
                recherche_Items.Parameters["@Couleur2"].Value = DBNull.Value;
            recherche_Items.Parameters.Add("@Couleur3", System.Data.DbType.String);
            recherche_Items.Parameters["@Couleur3"].Value = RECHERCHE_COULEUR3;
            if (RECHERCHE_COULEUR3 == null || RECHERCHE_COULEUR3 == "")  // on a demande une recherche sur aucune Couleur3
                recherche_Items.Parameters["@Couleur3"].Value = DBNull.Value;
            recherche_Items.Parameters.Add("@DimensionMinV", System.Data.DbType.Int32);
            // The size window is value ± margin. For example, 50 with a margin of 5 gives BETWEEN
            // 45 AND 55, and "Non renseigné" (0) with margin 5 gives -5 to 5.
            recherche_Items.Parameters["@DimensionMinV"].Value = RECHERCHE_DIMENSIONV - MARGEERREUR;
            // Null arithmetic on int? already gives null here. The explicit DBNull is still
            // needed, because the SQL tests the parameter with IS NULL.
            if (RECHERCHE_DIMENSIONV == null) // on a demande une recherche sur aucune DimensionV
                recherche_Items.Parameters["@DimensionMinV"].Value = DBNull.Value;
            recherche_Items.Parameters.Add("@DimensionMaxV", System.Data.DbType.Int32);
            recherche_Items.Parameters["@DimensionMaxV"].Value = RECHERCHE_DIMENSIONV + MARGEERREUR;
            if (RECHERCHE_DIMENSIONV == null) // on a demande une recherche sur aucune DimensionV
                recherche_Items.Parameters["@DimensionMaxV"].Value = DBNull.Value;
            recherche_Items.Parameters.Add("@DimensionMinH", System.Data.DbType.Int32);
            recherche_Items.Parameters["@DimensionMinH"].Value = RECHERCHE_DIMENSIONH - MARGEERREUR;
            if (RECHERCHE_DIMENSIONH == null) // on a demande une recherche sur aucune DimensionH
                recherche_Items.Parameters["@DimensionMinH"].Value = DBNull.Value;
            recherche_Items.Parameters.Add("@DimensionMaxH", System.Data.DbType.Int32);
            recherche_Items.Parameters["@DimensionMaxH"].Value = RECHERCHE_DIMENSIONH + MARGEERREUR;
            if (RECHERCHE_DIMENSIONH == null) // on a demande une recherche sur aucune DimensionH
                recherche_Items.Parameters["@DimensionMaxH"].Value = DBNull.Value;
            recherche_Items.Parameters.Add("@Annee", System.Data.DbType.Int32);
            recherche_Items.Parameters["@Annee"].Value = RECHERCHE_ANNEE;
            if (RECHERCHE_ANNEE == null) // on a demande une recherche sur aucune année
                recherche_Items.Parameters["@Annee"].Value = DBNull.Value;
            recherche_Items.Parameters.Add("@Tag", System.Data.DbType.String);
            recherche_Items.Parameters["@Tag"].Value = "%" + RECHERCHE_TAG + "%";
            if (RECHERCHE_TAG == null || RECHERCHE_TAG == "") // on a demande une recherche sur aucune Tag
                recherche_Items.Parameters["@Tag"].Value = DBNull.Value;
            recherche_Items.Parameters.Add("@Collection", System.Data.DbType.String);
            recherche_Items.Parameters["@Collection"].Value = "%" + RECHERCHE_COLLECTION + "%";
            if (RECHERCHE_COLLECTION == null || RECHERCHE_COLLECTION == "") // on a demande une recherche sur aucune collection
                recherche_Items.Parameters["@Collection"].Value = DBNull.Value;

            // The adapter's select command is replaced on every search, so later uses of
            // itemsTableAdapter run the most recent search query.
            builderItems = new SQLiteCommandBuilder(itemsTableAdapter);
            builderItems.DataAdapter = itemsTableAdapter;
            itemsTableAdapter.SelectCommand = recherche_Items;

            DataSet dset = new DataSet();

            builderItems.DataAdapter.Fill(dset, "Items");

            SearchResultLabel.Text = dset.Tables["Items"].Rows.Count.ToString() + " résultat(s)";

            if (dset.Tables["Items"].Rows.Count > 0) // on a qqch  a afficher
            {
                // When FlagSequence is set and the result tree is still hidden, the tree stays
                // hidden, and only the counter text below is updated.
                if (FlagSequence && !SearchTreeView.Visible) // initialisation
                { // rien
                }
                else
                {
                    SearchTreeView.Location = arbreRepertoire.Location;
                    SearchTreeView.Size = arbreRepertoire.Size;
                    SearchTreeView.Visible = true;
                    CountSearchLabel.Location = CountLabel.Location;
                    CountLabel.Visible = false;
                    CountSearchLabel.Visible = true;
                    // initialisation des boutons recherche
                    AfficheRechercheBtn.Enabled = false;
                    AfficheRechercheBtn.Image = Properties.Resources.Afficher_disabled1;
                    MasqueRechercheBtn.Enabled = true;
                    MasqueRechercheBtn.Image = Properties.Resources.Masquer_enabled1;
                }
                CountSearchLabel.Text = "Résultat de la recherche : " + dset.Tables["Items"].Rows.Count.ToString() + " élément(s)";
            }
            else // on a rien a montrer donc on reste sur l'arbre normal
            {
                // With no match, the function hides the result view, disables both show/hide
                // buttons, closes the connection and returns before the tree is rebuilt.
                SearchTreeView.Visible = false;
                SearchImagesView.Visible = false;
                CountSearchLabel.Visible = false;
                AfficheRechercheBtn.Enabled = false;
                AfficheRechercheBtn.Image = Properties.Resources.Afficher_disabled1;
                MasqueRechercheBtn.Enabled = false;
                MasqueRechercheBtn.Image = Properties.Resources.Masquer_disabled1;
                connexion.Close();
                return;
            }

            SearchTreeView.Nodes.Clear(); // preparation nouvel arbre
            SearchTreeView.Nodes.Add(arbreRepertoire.Nodes[0].Text);
            SearchTreeView.Nodes[0].ImageIndex = 2;
            SearchTreeView.Nodes[0].SelectedImageIndex = 2;

            // Nodes are added in row order, so child i always matches row i. The loop below
            // depends on that to set the tags.
            for (int i = 0; i < dset.Tables["Items"].Rows.Count; i++)
            {
                text_Tmp = dset.Tables["Items"].Rows[i]["REF"].ToString();
                numoeu_Tmp = int.Parse(text_Tmp);
                // The REF is padded to six digits, so 42 becomes "000042". The Tag holds the same
                // padded string.
                string refTag = String.Format("{0:000000}", numoeu_Tmp);
                SearchTreeView.Nodes[0].Nodes.Add(refTag);
                SearchTreeView.Nodes[0].Nodes[i].ImageIndex = 0;
                SearchTreeView.Nodes[0].Nodes[i].SelectedImageIndex = 0;
            }

            for (int i = 0; i < SearchTreeView.Nodes[0].Nodes.Count; i++)
            {
                text_Tmp = dset.Tables["Items"].Rows[i]["REF"].ToString();
                numoeu_Tmp = int.Parse(text_Tmp);
                SearchTreeView.Nodes[0].Nodes[i].Tag = String.Format("{0:000000}", numoeu_Tmp);
            }

            // boucle pour mettre a jour l'affichage avec le nom du fichier
            for (int i = 0; i < SearchTreeView.Nodes[0].Nodes.Count; i++)
            {
                String nodeTag = SearchTreeView.Nodes[0].Nodes[i].Tag.ToString();
                int value = int.Parse(nodeTag);
                // The REF is compared with the Tag of each catalogue node. A node whose name
                // contains "detail" (any case, with or without accents) is skipped. If several
                // nodes match, the last one wins. With no match, the node keeps the padded REF as
                // its text.
                for (int j = 0; j < arbreRepertoire.Nodes[0].Nodes.Count; j++)
                {
                    numoeu_Tmp = int.Parse(arbreRepertoire.Nodes[0].Nodes[j].Tag.ToString());
                    if (numoeu_Tmp == value)
                    {
                        if (RemoveDiacritics(arbreRepertoire.Nodes[0].Nodes[j].Text.ToLower()).IndexOf("detail") == -1)
                            SearchTreeView.Nodes[0].Nodes[i].Text = arbreRepertoire.Nodes[0].Nodes[j].Text;
                    }
                }
            }




            // chargement des petites icones pour SearchTreeView :

            string path = Lit_Config("PathCatalogue");

            List<string> fichiers_Tmp = new List<string>();

            for (int i = 0; i < SearchTreeView.Nodes[0].Nodes.Count; i++)
            {
                // Paths are built from the node text, so they point to real files only for nodes
                // that were renamed in the loop above.
                fichiers_Tmp.Add(Path.Combine(path, SearchTreeView.Nodes[0].Nodes[i].Text));
            }

            // On false, the loading is tried a second time. The result of that second try is not
            // checked.
            if (!Back_Chargement_Images_Recherche(SearchTreeView.Nodes[0].Nodes.Count, fichiers_Tmp)) //si renvoie false :
            {
                // on reboucle
                Back_Chargement_Images_Recherche(SearchTreeView.Nodes[0].Nodes.Count, fichiers_Tmp);
                Console.WriteLine("Back 2nd fois");
            }

            SearchTreeView.ExpandAll();
            SearchTreeView.SelectedNodes.Add(SearchTreeView.Nodes[0]);

            // With at least one result, the connection is closed once the tree is built.
            connexion.Close();
        }

        private void MasqueRechercheBtn_Click(object sender, EventArgs e)
        {
            
            SearchTreeView.Visible = false; // on rend invisible l'arbre des images résultant de la recherche
            SearchImagesView.Visible = false;
            CountSearchLabel.Visible = false;
            // The selection counter is shown only when two or more nodes are selected, and it is
            // placed to the right of the catalogue counter.
            if (arbreRepertoire.SelectedNodes.Count < 2) // on a rien de selectionné
            {
                CountSelectLabel.Visible = false;
            }
            else
            {
                CountSelectLabel.Visible = true;
                CountSelectLabel.Top = CountLabel.Top;
                CountSelectLabel.Left = CountLabel.Width + 15;
            }
            CountLabel.Visible = true;
            this.ActiveControl = arbreRepertoire;
            // on désactive le du bouton masquer
            AfficheRechercheBtn.Enabled = true;
            AfficheRechercheBtn.Image = Properties.Resources.Afficher_enabled1;
            MasqueRechercheBtn.Enabled = false;
            MasqueRechercheBtn.Image = Properties.Resources.Masquer_disabled1;
            
            // The buttons are swapped: showing the results is possible again, hiding them is not.
            Ensure_Visible_Images();
        }

        private void AfficheRechercheBtn_Click(object sender, EventArgs e)
        {
            SearchTreeView.Visible = true; // on affiche l'arbre des images résultant de la recherche
            SearchImagesView.Visible = true;
            CountSearchLabel.Visible = true;
            // Same rule as when hiding, but the counter is placed next to the search counter.
            if (arbreRepertoire.SelectedNodes.Count < 2) // on a rien de selectionné
            {
                CountSelectLabel.Visible = false;
            }
            else
            {
                CountSelectLabel.Visible = true;
                CountSelectLabel.Top = CountSearchLabel.Top;
                CountSelectLabel.Left = CountSearchLabel.Width + 15;
            }
            CountLabel.Visible = false;
            this.ActiveControl = SearchTreeView;
            // on active le bouton masquer masquage
            MasqueRechercheBtn.Enabled = true;
            MasqueRechercheBtn.Image = Properties.Resources.Masquer_enabled1;
            AfficheRechercheBtn.Enabled = false;
            AfficheRechercheBtn.Image = Properties.Resources.Afficher_disabled1;

            Ensure_Visible_Images();
        }

        // si click sur icone rechercher une image
        private void IconSearch_Click(object sender, EventArgs e)
        {
            CountSelectLabel.Visible = false;
            // The thumbnails are refreshed after the search, so they follow the new result tree.
            Recherche_SQL(); // on recupere les criteres de recherche saisis par l'utilisateur
            arbreRepertoire_Icones_Multiselect();
        }

        private void SearchRefTxt_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {

                try
                {
                    // on vérifie qu'un numéro de REF valide
                    int RECHERCHE_REF = int.Parse(SearchRefTxt.Text);

                    // Return pads the REF to six digits, so "42" becomes "000042". Text that is
                    // not a number, or out of the int range, is cleared.
                    SearchRefTxt.Text = String.Format("{0:000000}", RECHERCHE_REF);

                }
                catch (Exception ex) when (ex is FormatException || ex is OverflowException)
                {
                    SearchRefTxt.Text = "";
                }

            }
        }

        private void SearchRefTxt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Recherche_SQL(); // on recupere les criteres de recherche saisis par l'utilisateur
            }
        }

        private void Search_PressEnter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Recherche_SQL(); // on recupere les criteres de recherche saisis par l'utilisateur
            }
        }

        // fonction traitant les demandes de fermeture de l'appli
        private void menuItemQuitter_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }
        
        
        /// <summary>
        /// Rescans the image folder, rebuilds the database and the tree, then restores the
        /// selection and the window title. When the PathCatalogue setting is empty, nothing is
        /// reloaded and the preferences menu stays enabled.
        /// </summary>
        private void Refresh_All()
        {
            Console.WriteLine("Refresh_All");
            // on desactive le menu offrant les choix de refresh, config, etc, etc...
            PrefMenu.Enabled = false;

            string pathCatalogue = Lit_Config("PathCatalogue"); // on recupere le dossier des images a afficher

            if (pathCatalogue != "" && pathCatalogue != null)
            {
                try
                {
                    // Process the list of files found in the directory.
                    string[] fileEntries = Directory.GetFiles(pathCatalogue, "*.jpg");

                    // No .jpg in the folder switches to the no-image mode. This method never sets
                    // the flag back to false.
                    if (fileEntries.Length == 0) FlagModeSansImage = true;

                    int nbImages = fileEntries.Length;

                    connexion = CreateConnection(); // on nettoie et lit la base SQLite

                    Init_Dataset_Items(); // on reconstruit la base SQLitet

                    BackWorkerLoad.RunWorkerAsync(pathCatalogue);

                    // ShowDialog blocks until the progress form is closed, so the code below runs
                    // after the background load has filled the tree.
                    frmPgBar.ShowDialog();

                    if (FlagModeSansImage)
                    {
                        EgauxPicture.Visible = false;
                        PropNomFichierTxt.Visible = false;
                        NomFichierLabel.Text = "Fichier ? :";
                        // pas d'image chargeable
                        //(typage mp4, GIF ou autres non chargeables...)
                    }
                    else
                    {
                        NomFichierLabel.Text = "Fichier du disque :";

                    }

                    arbreRepertoire.ExpandAll(); // on popule l'arbre des images

                    if (FlagSequence) // affichage en double
                    {
                        OeuvreBox.Image = null; // on efface l'image au cas ou y'a une image de chargée en accueil
                        VignetteOeuvre.Visible = false;
                        VignettePersonne.Visible = false;

                        // The search is run again only if one was done before, so that renamed
                        // files show up in the results.
                        if (SearchResultLabel.Text != "") Recherche_SQL(); // RECALCUL LES IMAGES DE RECHERCHE POUR MISE A JOUR (renommage, autres changements

                        // The selection is cleared before a node is added, because otherwise the
                        // border stays on the previously active nodes.
                        arbreRepertoire.SelectedNodes.Clear(); // bordure disparait des actives sinon

                        try
                        {
                            if (!FlagModeSansImage)
                            {
                                // IndexMemoNode may point past the last node once the tree has
                                // shrunk. In that case the catch falls back to the first node.
                                arbreRepertoire.SelectedNodes.Add(arbreRepertoire.Nodes[0].Nodes[IndexMemoNode]); // initialisation
                            }
                            else
                            {
                                IndexMemoNode = 0;
                                arbreRepertoire.SelectedNodes.Add(arbreRepertoire.Nodes[0].Nodes[IndexMemoNode]); // initialisation

                            }
                        }
                        catch (Exception)
                        {
                            arbreRepertoire.SelectedNodes.Add(arbreRepertoire.Nodes[0].Nodes[0]); // initialisation

                        }
                        PrefMenu.Enabled = true; // on reactive le menu offrant les choix de refresh, etc, etc...

                        // on evite les doublons search + rempli
                        Rempli_Combo(); // remplissage des gisements, natures etc..
                    }
                    else
                    {
                        Back_Chargement_Images(pathCatalogue, nbImages); // charge les images avec back_work

                        OeuvreBox.Image = null; // on efface l'image au cas ou y'a une image de chargée en accueil
                        VignetteOeuvre.Visible = false;
                        VignettePersonne.Visible = false;

                        arbreRepertoire.SelectedNodes.Clear(); // bordure disparait des actives sinon
                        try
                        {
                            arbreRepertoire.SelectedNodes.Add(arbreRepertoire.Nodes[0].Nodes[IndexMemoNode]); // initialisation
                        }
                        catch (ArgumentOutOfRangeException)
                        {
                            IndexMemoNode = 0;
                            arbreRepertoire.SelectedNodes.Add(arbreRepertoire.Nodes[0].Nodes[IndexMemoNode]); // initialisation

                        }

                        pathCatalogue = Lit_Config("PathCatalogue");
                        this.Text = "ZenleNix - " + pathCatalogue;
                        string titreFiche = Lit_Config("ActifCat");
                        if (titreFiche != "" && titreFiche != null)
                        {
                            // Only the file name is shown as the catalogue name.
                            titreFiche = Path.GetFileName(titreFiche);
                            this.Text = "ZenleNix - " + pathCatalogue + "  --  Catalogue : " + titreFiche;
                        }
                        else
                        {
                            // When no catalogue is set, "Sans nom" is written to the configuration
                            // as well as shown.
                            Ecrit_Config("ActifCat", "Sans nom");
                            this.Text = "ZenleNix - " + pathCatalogue + "  --  Catalogue : Sans nom";
                        }
                        if (Lit_Config("DoitSauvegarder") == "Vrai")
                        {
                            // An asterisk in the title marks unsaved changes. It is added at most
                            // once.
                            int index = this.Text.IndexOf("*");
                            if (index == -1) this.Text += "*";

                        }
                    }
                }
                catch (DirectoryNotFoundException)
                {
                    string message = "Le répertoire des images est introuvable.";
                    string title = "Problème d'accès";
                    DialogResult result = FlexibleMessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    PrefMenu.Enabled = true;
                }

            }
            else PrefMenu.Enabled = true; // sans dossier, le menu reste actif pour en choisir un
        }


        // menu Préférence Rafraîchir
        private void RefreshTree_Click(object sender, EventArgs e)
        {
            Refresh_All();
        }

        // on voit tout en grand 
        private void button1_Click(object sender, EventArgs e)
        {
            this.Height = 768; // les subtilités....
            this.Width = 1366;

        }

        // affiche séquentiel des images
        private void button2_Click(object sender, EventArgs e)
        {
            // A negative CleCatalogue means no current image, so nothing is read.
            if (CleCatalogue < 0) return;
            string pathImage = Path.Combine(arbreRepertoire.Nodes[0].Text, TextMemoNode);// lis fichier
            Image image = Image.FromFile(pathImage);
            Console.WriteLine("Width: " + image.Width + ", Height: " + image.Height);
            image.Dispose();
            System.IO.FileInfo fInfo = new System.IO.FileInfo(pathImage);
            string resInfo = fInfo.Length.ToString();
            Console.WriteLine(resInfo);

        }

        // double-clic permet de conssulter la fiche (information) sur l'image actuelle
        private void ImagesView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Start_Show_Image();
        }



        private void MemoModifCatTxt_Click(object sender, EventArgs e)
        {
            ModifComboCat.Text = MemoModifCatTxt.Text;
            Comportement_Couleur_Combo(ModifComboCat);
            MemoModifCatTxt.Visible = false;
            // A file name is proposed only when ExtraireTableau holds at least one entry.
            if (ExtraireTableau.Count > 0) Proposition_Nom_Fichier(ModifComboCat);
        }

        private void MemoModifNatTxt_Click(object sender, EventArgs e)
        {
            ModifComboNat.Text = MemoModifNatTxt.Text;
            Comportement_Couleur_Combo(ModifComboNat);
            MemoModifNatTxt.Visible = false;
            if (ExtraireTableau.Count > 0) Proposition_Nom_Fichier(ModifComboNat);
        }

        private void MemoModifCollecTxt_Click(object sender, EventArgs e)
        {
            ModifComboCollec.Text = MemoModifCollecTxt.Text;
            Comportement_Couleur_Combo(ModifComboCollec);
            MemoModifCollecTxt.Visible = false;
            if (ExtraireTableau.Count > 0) Proposition_Nom_Fichier(ModifComboCollec);
        }

        private void MemoModifGisTxt_Click(object sender, EventArgs e)
        {
            ModifComboGis.Text = MemoModifGisTxt.Text;
            Comportement_Couleur_Combo(ModifComboGis);
            MemoModifGisTxt.Visible = false;
            if (ExtraireTableau.Count > 0) Proposition_Nom_Fichier(ModifComboGis);
        }


        private void TabDonnees_Enter(object sender, EventArgs e)
        {
            // The tabs are disabled only when the image is invalid and CleCatalogue is negative.
            // Otherwise, with an invalid image, they keep their previous state.
            if (!ImageValide)
            {
                if (CleCatalogue < 0)
                {
                    TabModif.Enabled = false;
                    TabConsult.Enabled = false;
                }
            }
            else
            {
                TabModif.Enabled = true;
                TabConsult.Enabled = true;
            }
        }

        // fonctions appelées quand changement de valeur dans les champs REF, Annee, DimV, DimH
        private void ModifAnnee_TextChanged(object sender, EventArgs e)
        {
            Comportement_Couleur_Texte(ModifAnnee);
        }

        private void ModifDimV_TextChanged(object sender, EventArgs e)
        {
            Comportement_Couleur_Texte(ModifDimV);
        }

        private void ModifDimH_TextChanged(object sender, EventArgs e)
        {
            Comportement_Couleur_Texte(ModifDimH);
        }
        private void BrariRio_Resize(object sender, EventArgs e)
        {
            // on redimensionne le slideshow
            Point point = new Point(this.Width - 30 - OeuvreBoxPanel.Width, 215);
            // The image panel is kept 30 px from the right edge, and the data tabs sit 10 px to
            // its left.
            OeuvreBoxPanel.Location = point;

            //on reposition les informations
            Point pos = new Point(OeuvreBoxPanel.Left - 10 - TabDonnees.Width, 193);
            TabDonnees.Location = pos;

            //onre repositione les tableau
            ChoixTab.Size = new Size(TabDonnees.Left - ChoixTab.Left-10, this.Height - ChoixTab.Top -80);
            arbreRepertoire.Height = ChoixTab.Height-59; ;
            SearchTreeView.Size = arbreRepertoire.Size;

            Point point2 = new Point(RechercheGroup.Left + RechercheGroup.Width + 20 , 29);
            LogoImg.Location = point2;
            LogoImg.Size = new Size(300,95);

            if (LogoImg.Left + LogoImg.Width > this.Width) // si recouvrement entre menu et logo
            {
                // The logo keeps a 3:1 ratio. For example, with a width of 1366 and the logo at
                // 800, it becomes 536 × 182.
                Size sizeLogo = new Size(this.Width - LogoImg.Left - 20, (Width - LogoImg.Left - 20) / 3);
                LogoImg.Size = sizeLogo;
            }
            if (this.Width > LogoImg.Left + LogoImg.Width + 30)
            {
                Size sizeLogo = new Size(this.Width - LogoImg.Left - 30, (Width - LogoImg.Left - 20) / 3);
                LogoImg.Size = sizeLogo;
            }

            label19.Text = " V : "+this.Height.ToString();
            label20.Text = " H : "+this.Width.ToString();

            // on repositionne le resume en fonction des coordonnees de OeuvreBoxPanel
            ResumePanel.Top = OeuvreBoxPanel.Top + OeuvreBoxPanel.Height + 5;
            ResumePanel.Left = OeuvreBoxPanel.Left+30;

           
        }
        
        private void EgauxPicture_MouseEnter(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(EgauxPicture, "Les deux noms sont identiques");
        }

        private void NomFichierTxt_MouseEnter(object sender, EventArgs e)
        {
            if (!ImageValide) return;
            toolTip1.SetToolTip(NomFichierTxt, "Ouvrir l'image");
        }

        private void CheckPictureFiche_MouseEnter(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(CheckPictureFiche, "Enregistré dans la Base de donnée");
        }

        private void CheckPictureModif_MouseEnter_1(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(CheckPictureModif, "Enregistré dans la Base de donnée");
        }

        private void PropNomFichierTxt_MouseEnter(object sender, EventArgs e)
        {
            if (!ImageValide) return;
            // Substring over the full length keeps the whole name. The "..." is always appended.
            toolTip1.SetToolTip(PropNomFichierTxt, "Renommer le fichier en : " + PropNomFichierTxt.Text.Substring(0, PropNomFichierTxt.Text.Length) + "... ");
        }

        private void RefreshTree_MouseEnter(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(RefreshTree, "Rafraîchir");
        }

        private void IconSearch_MouseEnter(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(IconSearch, "Lancer la recherche");
        }

        private void IconTousFiltres_MouseEnter(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(IconTousFiltres, "Réinitialiser tous les filtres");
        }

        private void SearchIconeCouleur1_MouseEnter(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(SearchIconeCouleur1, "Sélectionner une couleur");
        }

        private void SearchIconeCouleur2_MouseEnter(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(SearchIconeCouleur2, "Sélectionner une couleur");
        }

        private void SearchIconeCouleur3_MouseEnter(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(SearchIconeCouleur3, "Sélectionner une couleur");
        }

        private void Couleur1Btn_MouseEnter(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(Couleur1Btn, "Sélectionner une couleur");
        }

    }
}
