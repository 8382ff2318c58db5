using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZenleNix
{
    public partial class BrariRio : Form
    {
        private string text_Tmp;
        private int numoeu_Tmp;

        /// <summary>
        /// Les clés de DataSetFiche, dans l'ordre où SQL_Charge_Dataset_Items les remplit.
        /// </summary>
        private static readonly string[] ClesFiche = { "Titre", "Serie", "Cat", "Nat", "Annee", "Collec", "Gis",
            "Tag1", "Tag2", "Tag3", "Tag4", "Tag5", "Couleur1", "Couleur2", "Couleur3", "DimV", "DimH" };

        /// <summary>
        /// Taille en cm de la personne à côté de l'œuvre, et hauteur en pixels de la plus haute des
        /// deux vignettes.
        /// </summary>
        private const int TaillePersonne = 170;
        private const int HauteurVignettes = 120;

        #region Affichage de la fiche

        /// <summary>
        /// Valeur enregistrée sous la clé ; une clé absente ou une valeur nulle donne "".
        /// </summary>
        private static string Valeur_Fiche(string cle)
        {
            string valeur;
            return DataSetFiche.TryGetValue(cle, out valeur) && valeur != null ? valeur : "";
        }

        private static int Entier(string texte)
        {
            int valeur;
            int.TryParse(texte, out valeur);
            return valeur;
        }

        /// <summary>
        /// Couleur de la palette qui porte ce nom ; Transparent quand il n'y en a pas.
        /// </summary>
        private static Color Couleur_Nommee(string nom)
        {
            Color couleur;
            return nom != null && Palette_Form.Couleurs.TryGetValue(nom, out couleur) ? couleur : Color.Transparent;
        }

        /// <summary>
        /// L'icône montre la couleur nommée ; sans couleur, elle reprend l'icône par défaut, comme
        /// dans ALL_SearchCancelled.
        /// </summary>
        private static void Icone_Couleur(PictureBox icone, string nom)
        {
            icone.BackColor = Couleur_Nommee(nom);
            bool aucune = icone.BackColor == Color.Transparent;
            icone.BackgroundImage = aucune ? Properties.Resources.Icon_color_3_15px : null;
            icone.BorderStyle = aucune ? BorderStyle.None : BorderStyle.FixedSingle;
        }

        /// <summary>
        /// Les champs de l'onglet Consultation, dans l'ordre de ClesFiche.
        /// </summary>
        private Label[] Champs_Consult()
        {
            return new[] { Titre, Serie, CategorieLabel2, NatureLabel2, Annee, Collec, GisementLabel2,
                Tag1Txt, Tag2Txt, Tag3Txt, Tag4Txt, Tag5Txt, Couleur1Txt, Couleur2Txt, Couleur3Txt, DimVLabel, DimHLabel2 };
        }

        private void Clear_Donnees_Fiche()
        {
            RefTxt.Text = "";
            foreach (Label champ in Champs_Consult()) champ.Text = "";
            IconeCouleur1.BackColor = IconeCouleur2.BackColor = IconeCouleur3.BackColor = Color.Transparent;
            CheckPictureFiche.Visible = false;
            CheckPictureModif.Visible = false;
        }

        private void Affiche_Donnees_Fiche()
        {
            RefTxt.Text = String.Format("{0:000000}", CleCatalogue);
            Label[] champs = Champs_Consult();
            for (int i = 0; i < ClesFiche.Length; i++) champs[i].Text = Valeur_Fiche(ClesFiche[i]);
            IconeCouleur1.BackColor = Couleur_Nommee(Couleur1Txt.Text);
            IconeCouleur2.BackColor = Couleur_Nommee(Couleur2Txt.Text);
            IconeCouleur3.BackColor = Couleur_Nommee(Couleur3Txt.Text);
        }

        /// <summary>
        /// Fiche neuve : chaque clé est là, sans valeur, pour les lecteurs qui testent != null.
        /// </summary>
        private void Donnees_Nulles()
        {
            DataSetFiche.Clear();
            foreach (string cle in ClesFiche) DataSetFiche.Add(cle, null);
        }

        /// <summary>
        /// Recharge l'onglet Modification depuis DataSetFiche et efface les marques de saisie.
        /// FlagSequence tient les gestionnaires de changement tranquilles pendant le remplissage.
        /// </summary>
        private void Fiche_Modif_Refresh()
        {
            bool sequence = FlagSequence;
            FlagSequence = true;
            ModifRefTxt.Text = String.Format("{0:000000}", CleCatalogue);
            Control[] champs = { ModifTitre, ModifAnnee, ModifDimV, ModifDimH, ModifTag1Txt, ModifTag2Txt, ModifTag3Txt,
                ModifTag4Txt, ModifTag5Txt, ModifCouleur1Txt, ModifCouleur2Txt, ModifCouleur3Txt };
            string[] cles = { "Titre", "Annee", "DimV", "DimH", "Tag1", "Tag2", "Tag3", "Tag4", "Tag5", "Couleur1", "Couleur2", "Couleur3" };
            for (int i = 0; i < champs.Length; i++)
            {
                champs[i].Text = Valeur_Fiche(cles[i]);
                champs[i].BackColor = SystemColors.Window;
            }
            ComboBox[] combos = { ModifComboSerie, ModifComboCat, ModifComboNat, ModifComboCollec, ModifComboGis };
            string[] clesCombos = { "Serie", "Cat", "Nat", "Collec", "Gis" };
            string[] sansValeur = { "S{}", "C{}", "N{}", "Co{}", "G{}" };
            for (int i = 0; i < combos.Length; i++)
            {
                // L'élément de la liste s'il y est, sinon le texte enregistré tel quel ; la marque
                // enregistrée pour « sans valeur » donne un champ vide
                string valeur = Valeur_Fiche(clesCombos[i]) == sansValeur[i] ? "" : Valeur_Fiche(clesCombos[i]);
                combos[i].SelectedIndex = combos[i].FindStringExact(valeur);
                if (combos[i].SelectedIndex == -1) combos[i].Text = valeur;
                combos[i].BackColor = SystemColors.Window;
            }
            foreach (Control memo in new Control[] { MemoModifAnneeTxt, MemoBisModifAnneeTxt, MemoModifDimVTxt, MemoBisModifDimVTxt,
                MemoModifDimHTxt, MemoBisModifDimHTxt, MemoModifCatTxt, MemoModifNatTxt, MemoModifCollecTxt, MemoModifGisTxt })
            {
                memo.Text = "";
                memo.Visible = false;
            }
            AssoLabel.Visible = false;
            AnnulePropBtn.Enabled = false;
            FlagSequence = sequence;
        }

        private void Init_Couleurs()
        {
            Label[] modif = { ModifCouleur1Txt, ModifCouleur2Txt, ModifCouleur3Txt };
            Label[] consult = { Couleur1Txt, Couleur2Txt, Couleur3Txt };
            PictureBox[] boutons = { Couleur1Btn, Couleur2Btn, Couleur3Btn };
            PictureBox[] icones = { IconeCouleur1, IconeCouleur2, IconeCouleur3 };
            for (int i = 0; i < 3; i++)
            {
                modif[i].Text = consult[i].Text = Valeur_Fiche("Couleur" + (i + 1));
                Icone_Couleur(boutons[i], modif[i].Text);
                icones[i].BackColor = boutons[i].BackColor;
            }
        }

        /// <summary>
        /// L'œuvre à côté d'une personne, à la même échelle et posées sur la même ligne : la plus
        /// haute des deux fait HauteurVignettes pixels. Sans les deux dimensions, rien n'est montré.
        /// </summary>
        private void Proportions_Deux_Images()
        {
            int v = Entier(Valeur_Fiche("DimV")), h = Entier(Valeur_Fiche("DimH"));
            bool visibles = v > 0 && h > 0;
            VignetteOeuvre.Visible = visibles;
            VignettePersonne.Visible = visibles;
            if (!visibles) return;
            double echelle = (double)HauteurVignettes / Math.Max(v, TaillePersonne);
            int bas = VignettePersonne.Bottom;
            Image silhouette = VignettePersonne.BackgroundImage;
            VignettePersonne.BackgroundImageLayout = ImageLayout.Stretch;
            VignettePersonne.Size = new Size((int)(TaillePersonne * echelle * silhouette.Width / silhouette.Height), (int)(TaillePersonne * echelle));
            VignettePersonne.Top = bas - VignettePersonne.Height;
            VignetteOeuvre.Size = new Size((int)(h * echelle), (int)(v * echelle));
            VignetteOeuvre.Location = new Point(VignettePersonne.Right + 10, bas - VignetteOeuvre.Height);
            VignetteOeuvre.Image = GetReducedImage(VignetteOeuvre.Width, VignetteOeuvre.Height, OeuvreBox.Image);
        }

        /// <summary>
        /// Le bouton d'inversion ne sert que pour deux dimensions positives et différentes.
        /// </summary>
        private void Dim_Inversion_Visible()
        {
            int v = Entier(ModifDimV.Text), h = Entier(ModifDimH.Text);
            VsBtn.Visible = v > 0 && h > 0 && v != h;
        }

        #endregion

        #region Sélections tenues ensemble

        /// <summary>
        /// Sélectionne dans la vue les vignettes des fichiers sélectionnés dans l'arbre, par la clé
        /// de la vignette (le nom du fichier), sinon par l'index du noeud, et fait défiler la vue
        /// jusqu'au fichier courant. La sélection de l'arbre ne change pas.
        /// </summary>
        private void Select_Vignettes(CodersLab.Windows.Controls.TreeView arbre, ListView vue)
        {
            // SelectedItems.Clear() ne fait rien sous Mono tant que la vue n'a pas été affichée
            foreach (ListViewItem vignette in vue.Items) vignette.Selected = false;
            foreach (TreeNode noeud in arbre.SelectedNodes)
            {
                if (noeud.Parent == null) continue;
                ListViewItem vignette = vue.Items.Cast<ListViewItem>().FirstOrDefault(x => x.ImageKey == noeud.Text)
                    ?? (noeud.Index < vue.Items.Count ? vue.Items[noeud.Index] : null);
                if (vignette == null) continue;
                vignette.Selected = true;
                if (noeud.Text == TextMemoNode) vignette.EnsureVisible();
            }
        }

        private void Select_Items_IMAGES_TreeView()
        {
            // Pendant le chargement des vignettes, la vue n'est pas encore remplie
            if (!BackWorkerImage.IsBusy) Select_Vignettes(arbreRepertoire, ImagesView);
        }

        private void Select_Items_Search_IMAGES_TreeView()
        {
            if (!BackWorkerImagesSearch.IsBusy) Select_Vignettes(SearchTreeView, SearchImagesView);
        }

        private void Ensure_Visible_Arbrerepertoire(int index)
        {
            if (index >= 0 && index < arbreRepertoire.Nodes[0].Nodes.Count) arbreRepertoire.Nodes[0].Nodes[index].EnsureVisible();
        }

        /// <summary>
        /// Les traitements par lot ne servent qu'à plusieurs fichiers sélectionnés.
        /// </summary>
        private void arbreRepertoire_Icones_Multiselect()
        {
            bool plusieurs = arbreRepertoire.SelectedNodes.Count > 1;
            Icon_Crea.Enabled = Icon_Modif.Enabled = Icon_Rename.Enabled = Icon_Inversion.Enabled = plusieurs;
            Icon_Crea.Image = plusieurs ? Properties.Resources.Auto_Crea_01 : Properties.Resources.Auto_Crea_false_01;
            Icon_Modif.Image = plusieurs ? Properties.Resources.Auto_Modif_01 : Properties.Resources.Auto_Modif_false_01;
            Icon_Rename.Image = plusieurs ? Properties.Resources.Auto_Rename_01 : Properties.Resources.Auto_Rename_false_01;
            Icon_Inversion.Image = plusieurs ? Properties.Resources.Auto_Inversion_03_16px : Properties.Resources.Auto_Inversion_false_16px;
            CountSelectLabel.Text = arbreRepertoire.SelectedNodes.Count + " sélectionné(s)";
            CountSelectLabel.Visible = plusieurs;
        }

        #endregion

        #region Evènements

        private void Icon_Annule_Filtre(object sender, EventArgs e)
        {
            toolTip1.SetToolTip((Control)sender, "Effacer ce filtre (Ctrl + clic : et relancer la recherche)");
        }

        /// <summary>
        /// La palette s'ouvre sous l'icône cliquée. La couleur choisie va dans le champ que lit
        /// EnregistrementFiche (icône de l'onglet Modification, marqué s'il change la fiche) ou
        /// Recherche_SQL (icône de recherche) ; l'icône la montre.
        /// </summary>
        private void Choix_Couleurs_Btn(object sender, EventArgs e)
        {
            PictureBox icone = (PictureBox)sender;
            Rectangle bureau = Screen.FromControl(icone).WorkingArea;
            Point dessous = icone.PointToScreen(new Point(0, icone.Height));
            // La palette fait 125 × 150 et se place par rapport au bureau
            using (Palette_Form palette = new Palette_Form(Math.Min(dessous.X, bureau.Right - 125) - bureau.X, Math.Min(dessous.Y, bureau.Bottom - 150) - bureau.Y))
            {
                palette.ShowDialog();
                if (String.IsNullOrEmpty(palette.SelectedText)) return;
                PictureBox[] icones = { Couleur1Btn, Couleur2Btn, Couleur3Btn, SearchIconeCouleur1, SearchIconeCouleur2, SearchIconeCouleur3 };
                Label[] champs = { ModifCouleur1Txt, ModifCouleur2Txt, ModifCouleur3Txt, SearchCouleur1Label, SearchCouleur2Label, SearchCouleur3Label };
                int n = Array.IndexOf(icones, icone);
                champs[n].Text = palette.SelectedText;
                if (n < 3) champs[n].BackColor = champs[n].Text == Valeur_Fiche("Couleur" + (n + 1)) ? SystemColors.Window : Color.FromArgb(255, 255, 190);
                Icone_Couleur(icone, champs[n].Text);
            }
        }

        #endregion
    }
}
