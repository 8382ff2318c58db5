using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZenleNix
{
    partial class BrariRio
    {
        #region Propositions Combos Assos
        
        private void Comportement_Couleur_Combo(object sender)
        {
            // While FlagSequence is set, colors and associations are left unchanged.
            if (FlagSequence) return;
            string SerieTxt = "";
            string AssoTxt = "";
            var ItemTbl = "";
            ComboBox Combo = sender as ComboBox;
            String SenderName = (sender as Control).Name.Trim();
            System.Console.WriteLine("Comportement_Couleur_Combo -------------------------------- : " + SenderName);
            // The control name must be at least 10 characters long. Dropping the first 10 gives
            // the key into DataSetFiche, e.g. "ModifComboSerie" gives "Serie" and "ModifComboCat"
            // gives "Cat".
            var SubTag = SenderName.Substring(10, SenderName.Length - 10);
            if (Combo.Text != "")
            {
                // FindString is a case-insensitive prefix match. -1 means no item starts with the
                // typed text, and that case is handled as a manual entry further down.
                if (Combo.FindString(Combo.Text) != -1)
                {
                    // "Non renseigné" clears the selection and restores the default color.
                    if (Combo.Text == "Non renseigné")
                    {
                        Combo.SelectedIndex = -1;
                        Combo.BackColor = System.Drawing.SystemColors.Window;
                        ActiveControl = TabModif;
                    }
                    else
                    {
                        try
                        {
                            // Green when the combo equals the value loaded for this field; yellow
                            // when it differs or the record has no such key.
                            if (Combo.Text == DataSetFiche[SubTag])
                            {
                                //Combo auto sélectionné
                                Combo.BackColor = System.Drawing.Color.FromArgb(192, 255, 150);
                            }
                            else
                            {
                                // Valeur de Data saisie manuellement
                                Combo.BackColor = System.Drawing.Color.FromArgb(255, 255, 190);
                            }
                        }
                        catch (System.Collections.Generic.KeyNotFoundException) {
                            //Valeur de Data saisie manuellement
                            Combo.BackColor = System.Drawing.Color.FromArgb(255, 255, 190);
                            ActiveControl = TabModif;
                        }
                        //Gestion des propositions combos asso---------------------------------------------------------------
                        if (SenderName == "ModifComboSerie") //série = asso
                        {
                            // A NullReferenceException anywhere in the association step falls back
                            // to the record's own values in the handler below.
                            try {
                                SerieTxt = Combo.Text.Trim();
                                // The config entry lists the proposed Cat, Nat, Collec and Gis,
                                // comma-separated and in that order. A "_" in a slot clears that
                                // combo. A null entry leaves all four combos as they are.
                                AssoTxt = Lit_Config("AssoList_" + SerieTxt);
                                if (AssoTxt != null)
                                {
                                    for (var i = 0; i < 4; i++)
                                    {
                                        // With no comma left, Virgule is -1, so Substring(0) keeps
                                        // the whole remainder and every remaining field gets the
                                        // last item. For example "A,B" puts A in Cat and B in Nat,
                                        // Collec and Gis.
                                        Int32 Virgule = AssoTxt.IndexOf(",");
                                        if (Virgule > -1) { ItemTbl = AssoTxt.Substring(0, Virgule); } 
                                        else { ItemTbl = AssoTxt; }

                                        AssoTxt = AssoTxt.Substring(Virgule + 1);

                                        switch (i)
                                        {
                                            case 0: //proposition asso catégorie
                                                // The previous value is memorized only while no
                                                // association is shown. Switching from one series to
                                                // another therefore keeps the user's original value
                                                // in the memo, not the last proposal.
                                                if (!AssoLabel.Visible)
                                                {
                                                    if (ModifComboCat.Text != "") MemoModifCatTxt.Text = ModifComboCat.Text;
                                                    MemoModifCatTxt.BackColor = ModifComboCat.BackColor;
                                                }
                                                if (ItemTbl != "_") { ModifComboCat.Text = ItemTbl; } 
                                                else { ModifComboCat.Text = ""; ModifComboCat.SelectedIndex = -1; }
                                                // Pink marks a value proposed by the series
                                                // association rather than by the record or the user.
                                                ModifComboCat.BackColor = System.Drawing.Color.FromArgb(255, 192, 255);
                                                break;
                                            case 1: //proposition asso nature
                                                if (!AssoLabel.Visible)
                                                {
                                                    if (ModifComboNat.Text != "") MemoModifNatTxt.Text = ModifComboNat.Text;
                                                    MemoModifNatTxt.BackColor = ModifComboNat.BackColor;
                                                }
                                                if (ItemTbl != "_") { ModifComboNat.Text = ItemTbl; } 
                                                else { ModifComboNat.Text = ""; ModifComboNat.SelectedIndex = -1; }
                                                ModifComboNat.BackColor = System.Drawing.Color.FromArgb(255, 192, 255);
                                                break;
                                            case 2: //proposition asso collection
                                                if (!AssoLabel.Visible)
                                                {
                                                    if (ModifComboCollec.Text != "") MemoModifCollecTxt.Text = ModifComboCollec.Text;
                                                    MemoModifCollecTxt.BackColor = ModifComboCollec.BackColor;
                                                }
                                                if (ItemTbl != "_") { ModifComboCollec.Text = ItemTbl; } 
                                                else { ModifComboCollec.Text = ""; ModifComboCollec.SelectedIndex = -1; }
                                                ModifComboCollec.BackColor = System.Drawing.Color.FromArgb(255, 192, 255);
                                                break;
                                            case 3: //proposition asso gisement
                                                if (!AssoLabel.Visible)
                                                {
                                                    if (ModifComboGis.Text != "") MemoModifGisTxt.Text = ModifComboGis.Text;
                                                    MemoModifGisTxt.BackColor = ModifComboGis.BackColor;
                                                }
                                                if (ItemTbl != "_") { ModifComboGis.Text = ItemTbl; } 
                                                else { ModifComboGis.Text = ""; ModifComboGis.SelectedIndex = -1; }
                                                ModifComboGis.BackColor = System.Drawing.Color.FromArgb(255, 192, 255);
                                                break;
                                        }

                                    }
                                    //↑Résultat : Saisies proposées en fonction du combo Série
                                    //Contre-vérification pour affichage des mémos----------------
                                    Check_Memo_Asso();

                                    // The memo steps test AssoLabel.Visible to know whether an
                                    // association is already shown.
                                    ModifComboSerie.BackColor = System.Drawing.Color.FromArgb(255, 192, 255);
                                    //notice visuelle utilisateur : Séléctions par Asso
                                    AssoLabel.Visible = true;
                                }
                            }
                            catch (System.NullReferenceException)
                            {
                                //Hors mode asso, retour normal défaut
                                MemoModifCatTxt.Visible = false;
                                MemoModifNatTxt.Visible = false;
                                MemoModifCollecTxt.Visible = false;
                                MemoModifGisTxt.Visible = false;
                                AssoLabel.Visible = false;    
                                if (DataSetFiche["Cat"] != null) ModifComboCat.Text = DataSetFiche["Cat"];
                                if (DataSetFiche["Nat"] != null) ModifComboNat.Text = DataSetFiche["Nat"];
                                if (DataSetFiche["Collec"] != null) ModifComboCollec.Text = DataSetFiche["Collec"];
                                if (DataSetFiche["Gis"] != null) ModifComboGis.Text = DataSetFiche["Gis"];                         
                                MemoModifCatTxt.Text = "";
                                MemoModifNatTxt.Text = "";
                                MemoModifCollecTxt.Text = "";
                                MemoModifGisTxt.Text = "";
                                // These combos are not ModifComboSerie, so recoloring them never
                                // re-enters the association step.
                                Comportement_Couleur_Combo(ModifComboCat);
                                Comportement_Couleur_Combo(ModifComboNat);
                                Comportement_Couleur_Combo(ModifComboCollec);
                                Comportement_Couleur_Combo(ModifComboGis);
                            }
                        }
                        //Gestion des propositions combos asso---------------------------------------------------------------
                        Combo.Text = Combo.GetItemText(Combo.SelectedItem);
                        ActiveControl = TabModif;
                    }
                }
                else
                {
                    // Text that begins no list item is colored as a manual entry.
                    Combo.BackColor = System.Drawing.Color.FromArgb(255, 255, 190);
                    ActiveControl = TabModif;
                }
            }
            else
            {
                //Texte de combo absent
                if (SenderName == "ModifComboSerie")
                {
                    MemoModifCatTxt.Visible = false;
                    MemoModifNatTxt.Visible = false;
                    MemoModifCollecTxt.Visible = false;
                    MemoModifGisTxt.Visible = false;
                    AssoLabel.Visible = false;    
                    // Clearing the series leaves association mode as in the null fallback above,
                    // except that empty marker templates such as "C{}" are not copied back.
                    if (DataSetFiche["Cat"] != null && DataSetFiche["Cat"]!= "C{}") ModifComboCat.Text = DataSetFiche["Cat"];
                    if (DataSetFiche["Nat"] != null && DataSetFiche["Nat"] != "N{}") ModifComboNat.Text = DataSetFiche["Nat"];
                    if (DataSetFiche["Collec"] != null && DataSetFiche["Collec"] != "Co{}") ModifComboCollec.Text = DataSetFiche["Collec"];
                    if (DataSetFiche["Gis"] != null && DataSetFiche["Gis"] != "G{}") ModifComboGis.Text = DataSetFiche["Gis"];
                    MemoModifCatTxt.Text = "";
                    MemoModifNatTxt.Text = "";
                    MemoModifCollecTxt.Text = "";
                    MemoModifGisTxt.Text = "";
                    Comportement_Couleur_Combo(ModifComboCat);
                    Comportement_Couleur_Combo(ModifComboNat);
                    Comportement_Couleur_Combo(ModifComboCollec);
                    Comportement_Couleur_Combo(ModifComboGis);
               }
                else
                {
                    Combo.BackColor = System.Drawing.SystemColors.Window;
                }
                ActiveControl = TabModif;
            }
        }

        /// <summary>
        /// Hides every memo, then shows only those whose memorized text differs from the current
        /// combo text.
        /// </summary>
        private void Check_Memo_Asso()
        {
            System.Console.WriteLine("Check_Memo_Asso");
            MemoModifCatTxt.Visible = false;
            MemoModifNatTxt.Visible = false;
            MemoModifCollecTxt.Visible = false;
            MemoModifGisTxt.Visible = false;

            if (MemoModifCatTxt.Text != ModifComboCat.Text) MemoModifCatTxt.Visible = true;
            if (MemoModifNatTxt.Text != ModifComboNat.Text) MemoModifNatTxt.Visible = true;
            if (MemoModifCollecTxt.Text != ModifComboCollec.Text) MemoModifCollecTxt.Visible = true;
            if (MemoModifGisTxt.Text != ModifComboGis.Text) MemoModifGisTxt.Visible = true;
        }

        #endregion

        #region Gestion des Proposition des textbox
        private void ModifTitre_Validated(object sender, EventArgs e)
        {
            // Proposition_Nom_Fichier runs only once the file name has yielded tokens. On
            // validation it runs before recoloring; on Enter it runs after.
            if (ExtraireTableau.Count > 0) Proposition_Nom_Fichier(ModifTitre);
            Comportement_Couleur_Texte(ModifTitre);
        }
        private void ModifTitre_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Comportement_Couleur_Texte(ModifTitre);
                if (ExtraireTableau.Count > 0) Proposition_Nom_Fichier(ModifTitre);
            }
        }
        #endregion

        #region Gestion des propositions de la fiche

        private void PropBtn_Click(object sender, EventArgs e)
        {
            // Nothing is proposed without a valid image or without data collected from the file
            // name.
            if (!ImageValide) return;
            if (DonneesFiche.Count > 0)
            {
                Affiche_Tableau();
                Dim_Inversion_Visible();
                Proposition_Nom_Fichier(PropBtn); //reproposer nom du fichier en extra-tag              
            }
        }

        /// <summary>
        /// Splits the file name into underscore-separated tokens in ExtraireTableau. Example:
        /// "123_Portrait_s{}_3000pix_2020.jpg" gives "Portrait", "s{}" and "2020".
        /// </summary>
        private void Extraire(String NomFichierTxt)
        {
            if (!ImageValide) return;
            //nomfichier
            System.Console.WriteLine("Extraire");
            // The list is cleared before the reference check, so an early return leaves no tokens
            // from a previous file.
            ExtraireTableau.Clear(); //vide array tags temporaires
           
            int Resultat = ExtractNumRefCatalogue(NomFichierTxt);
            if (Resultat == -1)
            {
                return;
            }
            String nomfichier;
            nomfichier = NomFichierTxt;
            Int32 position_indexOf;
            position_indexOf = nomfichier.Length;
            // Everything up to and including the first "_" is dropped. With no "_", IndexOf gives
            // -1, the sum is 0 and the whole name is kept.
            position_indexOf = nomfichier.IndexOf("_") + "_".Length;
            nomfichier = nomfichier.Substring(position_indexOf, nomfichier.Length - position_indexOf);

                //on remove l'extension en dernière position, quelle qu'elle soit (.jpg, .JPG, .jpeg)
            nomfichier = System.IO.Path.GetFileNameWithoutExtension(nomfichier);

            // A "Q{...}" marker loses its braces but keeps its content, so "Q{12}" becomes "12".
            nomfichier = Moulinette_Marqueur(nomfichier, "Q{", "}");
            nomfichier = Moulinette_Supprime_TaillePix(nomfichier, "pix");
            // Empty pieces from "__" or from a leading "_" are skipped. The last piece is added
            // even when it is empty.
            while (nomfichier.IndexOf("_") > -1)
            {
                position_indexOf = nomfichier.IndexOf("_") + "_".Length;
                string debut;
                debut = nomfichier.Substring(0, position_indexOf - 1);
                if (debut != "") ExtraireTableau.Add(debut);
                nomfichier = nomfichier.Substring(position_indexOf, nomfichier.Length - position_indexOf);
    
            }
            ExtraireTableau.Add(nomfichier);

            listBox2.Items.Clear();
            listBox2.Items.Add("-- ExtraireTableau --");
            foreach (string TableauItem in ExtraireTableau)
            {
                listBox2.Items.Add(TableauItem);
            }
        }
        #endregion

        # region Fonctions "service" string

        /// <summary>
        /// Replaces only the first occurrence of SuppChaine and returns the string unchanged when
        /// it is absent.
        /// </summary>
        private string Moulinette_Remplace_Chaine(string ChaineNom, string SuppChaine, string InsertChaine)
        {
            string Debut, Fin;
            Int32 Position_indexOf = ChaineNom.IndexOf(SuppChaine);
            if (Position_indexOf > -1)
            {
                Debut = ChaineNom.Substring(0, Position_indexOf);
                Fin = ChaineNom.Substring(Position_indexOf + SuppChaine.Length, ChaineNom.Length - (Position_indexOf + SuppChaine.Length));
                ChaineNom = Debut + InsertChaine + Fin;
               
            }
            return ChaineNom;
        }

        /// <summary>
        /// Removes one size token ending in the marker, together with its leading "_". Example:
        /// "Portrait_3000pix_2020" gives "Portrait_2020", and "3000pix_a" gives "_a". Only the
        /// first occurrence of the marker is examined.
        /// </summary>
        private string Moulinette_Supprime_TaillePix(string ChaineNom, string Marqueur_Pixels)
        {
            string Debut, Fin, NouvelleChaine;
            Int32 position_indexOf = ChaineNom.IndexOf(Marqueur_Pixels);
            if (position_indexOf > -1)
            {
                Debut = ChaineNom.Substring(0, position_indexOf);
                Fin = ChaineNom.Substring(position_indexOf + Marqueur_Pixels.Length, ChaineNom.Length - (position_indexOf + Marqueur_Pixels.Length));
                position_indexOf = Debut.LastIndexOf("_");
                int taille;
                // seule une taille ("_3000pix", ou "3000pix" en tête) est retirée, pas un mot qui contient le marqueur
                if (int.TryParse(Debut.Substring(position_indexOf + 1), out taille))
                {
                    // Math.Max handles a size at the head of the string, where LastIndexOf
                    // returned -1.
                    NouvelleChaine = Debut.Substring(0, Math.Max(position_indexOf, 0));
                    ChaineNom = NouvelleChaine + Fin;
                }
            }
            return ChaineNom;
        }

        /// <summary>
        /// Replaces what lies between the two markers and keeps the markers: ("a_t{x}_b", "y",
        /// "t{", "}") gives "a_t{y}_b". The end marker must follow the start marker; otherwise
        /// Substring gets -1 and throws ArgumentOutOfRangeException.
        /// </summary>
        private string Moulinette_Contenu_Marqueur (string ChaineNom, string ModifChaine, string Marqueur_Debut, string Marqueur_Fin)
        {
        string Debut, Temp, Fin;
            Int32 position_indexOf = ChaineNom.IndexOf(Marqueur_Debut);
            if (position_indexOf > -1)
            {
                Debut = ChaineNom.Substring(0, position_indexOf + Marqueur_Debut.Length);
                Temp = ChaineNom.Substring(position_indexOf + Marqueur_Debut.Length, ChaineNom.Length - (position_indexOf + Marqueur_Debut.Length));
                position_indexOf = Temp.IndexOf(Marqueur_Fin);
                Fin = Temp.Substring(position_indexOf, Temp.Length - position_indexOf);
                ChaineNom = Debut + ModifChaine + Fin;
            }
            return ChaineNom;
        }

        /// <summary>
        /// Removes the first start marker and the first end marker after it, keeping the content
        /// between them: "Co{Louvre}_x" gives "Louvre_x". Without an end marker Substring throws
        /// ArgumentOutOfRangeException, which the callers in Traitement_Tableau catch as
        /// ArgumentException.
        /// </summary>
        private string Moulinette_Marqueur (string ChaineNom, string Marqueur_Debut, string Marqueur_Fin)
        {
            string Debut, Temp, Fin;
            Int32 position_indexOf = ChaineNom.IndexOf(Marqueur_Debut);
            if (position_indexOf > -1)
            {
                Debut = ChaineNom.Substring(0, position_indexOf);
                Temp = ChaineNom.Substring(position_indexOf + Marqueur_Debut.Length, ChaineNom.Length - (position_indexOf + Marqueur_Debut.Length));
                position_indexOf = Temp.IndexOf(Marqueur_Fin);
                Fin = Temp.Substring(0, position_indexOf);
                string Resultat = Temp.Substring(position_indexOf + Marqueur_Fin.Length, Temp.Length - (position_indexOf + Marqueur_Fin.Length));
                ChaineNom = Debut + Fin + Resultat;
            }
            return ChaineNom;
        }

        #endregion



        # region Fonctions d'extraction depuis nom fichier et tableau

        /// <summary>
        /// Moves what it recognizes in ExtraireTableau into DonneesFiche and removes those tokens.
        /// What remains gives the title (first token) and the extra tags, which are appended as one
        /// last string.
        /// </summary>
        private void Traitement_Tableau()
        {
            if (!ImageValide) return;
            //détection d'infos dans la ExtraireTableau / pour les combos c'est comparaison avec la liste
            System.Console.WriteLine("Traitement_Tableau");
            // A "Faux" flag stops here, before DonneesFiche is cleared, so the earlier data is
            // kept.
            String ConfigTxt = Lit_Config("ConfigValidated");
            if (ConfigTxt == "Faux") return;

            List<string> NatPropList = new List<string>();
            List<string> CatPropList = new List<string>();
            List<string> SeriePropList = new List<string>();
            NatPropList.Clear();
            CatPropList.Clear();
            SeriePropList.Clear();

            String ListTxt;
            String Element;
            bool Reconnu;
            int Validation;
            SortedList<string, string> Marqueur;

            // The lists are built in combo order, so an index into them is also an index into the
            // combo's Items.
            for (var i = 0; i < ModifComboNat.Items.Count; i++)
            {
                NatPropList.Add(ModifComboNat.GetItemText(ModifComboNat.Items[i]).Trim());
            }
            for (var i = 0; i < ModifComboCat.Items.Count; i++)
            {
                CatPropList.Add(ModifComboCat.GetItemText(ModifComboCat.Items[i]).Trim());
            }
            for (var i = 0; i < ModifComboSerie.Items.Count; i++)
            {
                SeriePropList.Add(ModifComboSerie.GetItemText(ModifComboSerie.Items[i]).Trim());
            }


            //Transfère ExtraireTableau et analyse spécifique
            #region Collecte des informations
            DonneesFiche.Clear(); //purge tableau propriétés : sera rempli avec ExtraireTableau
            Reconnu = false;  //Init test
            Marqueur = new SortedList<string, string>();

            // The author name is lowercased and stripped of accents so it can be compared with
            // tokens normalized the same way.
            String Nomauteur = RemoveDiacritics(Lit_Config("NomAuteur").ToLower());
            // Without an author name the config dialog opens and nothing is collected, so
            // DonneesFiche stays empty.
            if (Nomauteur == "" || Nomauteur == null)
            {
                String caption = "Nom de l'auteur non renseigné.";
                String message = "Paramètre manquant";
                DialogResult result = JR.Utils.GUI.Forms.FlexibleMessageBox.Show(caption, message, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                ConfigForm Formulaire = new ConfigForm();
                Formulaire.ShowDialog();
            }
            else
            {
                // These markers are the empty templates left in a file name. They are lowercase
                // because tokens are lowercased before comparison.
                Marqueur.Add("Titre", "t{}");
                Marqueur.Add("Serie", "s{}");
                Marqueur.Add("Categorie", "c{}");
                Marqueur.Add("Nature", "n{}");
                Marqueur.Add("Annee", "a{}");
                Marqueur.Add("Collection", "co{}");
                Marqueur.Add("Gisement", "g{}");
                Marqueur.Add("Dimensions", "v{}xh{}");

                if (Nomauteur != "" || Nomauteur != null || Nomauteur != "Auteur inconnu")
                {
                    Marqueur.Add("Auteur", Nomauteur);
                }
                else
                {
                    Marqueur.Add("Auteur", "aut{}");
                }

                //récursivité : 
                for (var a = 0; a < ExtraireTableau.Count; a++)
                {
                    // Tokens that are bare empty markers are dropped. The a-- after each Remove
                    // makes the next pass look at the token that moved into slot a.
                    Element = RemoveDiacritics(ExtraireTableau[a].ToString().ToLower() );

                    if (Element == Marqueur["Serie"]) { ExtraireTableau.Remove(ExtraireTableau[a]); a--; }
                    if (Element == Marqueur["Categorie"]) { ExtraireTableau.Remove(ExtraireTableau[a]); a--; }
                    if (Element == Marqueur["Nature"]) { ExtraireTableau.Remove(ExtraireTableau[a]); a--; }
                    if (Element == Marqueur["Annee"]) { ExtraireTableau.Remove(ExtraireTableau[a]); a--; }
                    if (Element == Marqueur["Auteur"]) { ExtraireTableau.Remove(ExtraireTableau[a]); a--; }
                    if (Element == Marqueur["Collection"]) { ExtraireTableau.Remove(ExtraireTableau[a]); a--; }
                    if (Element == Marqueur["Gisement"]) { ExtraireTableau.Remove(ExtraireTableau[a]); a--; }
                    if (Element == Marqueur["Dimensions"]) { ExtraireTableau.Remove(ExtraireTableau[a]); a--; }
                }


                for (var a = 0; a < ExtraireTableau.Count; a++)
                {
                    Element = RemoveDiacritics(ExtraireTableau[a].ToString().ToLower());

                    // Each check below catches ArgumentException. That covers a missing "}", which
                    // raises ArgumentOutOfRangeException, and a second Add of a key already in
                    // DonneesFiche, so the first value found for a key wins.
                    try
                    {
                        Validation = Element.IndexOf("co{");
                        if (Validation > -1) //> -1 = validation                    
                        {
                            // The regex turns "co{" in any case into "Co{", because
                            // Moulinette_Marqueur searches for it case-sensitively. The value
                            // comes from the original token, so it keeps its case and accents.
                            // Element then holds that value for the checks that follow.
                            Element = Moulinette_Marqueur(System.Text.RegularExpressions.Regex.Replace(ExtraireTableau[a].ToString(), "co\\{", "Co{", System.Text.RegularExpressions.RegexOptions.IgnoreCase), "Co{", "}");
                            DonneesFiche.Add("Collection", Element);
                            Reconnu = true;
                        }
                    }
                    catch (System.ArgumentException)
                    {
                        //dire non
                    }
                    try
                    {
                        Validation = Element.IndexOf("g{");
                        if (Validation > -1) //> -1 = validation 
                        {
                            Element = Moulinette_Marqueur(System.Text.RegularExpressions.Regex.Replace(ExtraireTableau[a].ToString(), "g\\{", "G{", System.Text.RegularExpressions.RegexOptions.IgnoreCase), "G{", "}");
                            DonneesFiche.Add("Gisement", Element);
                            Reconnu = true;
                        }
                    }
                    catch (System.ArgumentException)
                    {
                        //dire non
                    }
                    int Nombre;
                    try
                    {
                        // Only the first "x" splits the token: "30x40" gives DimV "30" and DimH
                        // "40". "30x40x2", or a word such as "box", fails the integer test and
                        // adds nothing.
                        Validation = Element.IndexOf("x");
                        if (Validation > -1) //boolean test contenu ?dimension H x V.?
                        {
                            Validation = Element.IndexOf("x") + "x".Length;
                            String debut;
                            debut = Element.Substring(0, Validation - 1);
                            bool TestDebutEntier;
                            TestDebutEntier = Int32.TryParse(debut, out Nombre);
                            String fin;
                            fin = Element.Substring(Validation, Element.Length - Validation);
                            bool TestFinEntier;
                            TestFinEntier = Int32.TryParse(fin, out Nombre);
                            if (TestDebutEntier & TestFinEntier)
                            {
                                DonneesFiche.Add("DimV", debut);
                                DonneesFiche.Add("DimH", fin);
                                Reconnu = true;
                            }
                        }
                    }
                    catch (System.ArgumentException)
                    {
                        //dire non
                    }
                    try
                    {
                        // A list item matches when it contains the token and is less than 5
                        // characters longer. "peinture" matches "Peintures" (9 < 13) but not
                        // "Peinture sur bois" (17). The stored value is the combo's own text, not
                        // the token.
                        for (var Sliprop = 0; Sliprop < NatPropList.Count; Sliprop++)
                        {
                            ListTxt = RemoveDiacritics(NatPropList[Sliprop].ToLower());
                            if (ListTxt.IndexOf(Element) != -1)
                            {
                                if (ListTxt.Length < Element.Length + 5)
                                {
                                    DonneesFiche.Add("Nature", ModifComboNat.GetItemText(ModifComboNat.Items[Sliprop]).Trim());
                                    Reconnu = true;
                                }

                            }

                        }
                    }
                    catch (System.ArgumentException)
                    {
                        //dire non
                    }
                    try
                    {
                        for (var Sli = 0; Sli < CatPropList.Count; Sli++)
                        {
                            ListTxt = RemoveDiacritics(CatPropList[Sli].ToLower());
                            if (ListTxt.IndexOf(Element) != -1)
                            {
                                if (ListTxt.Length < Element.Length + 5)
                                {
                                    DonneesFiche.Add("Categorie", ModifComboCat.GetItemText(ModifComboCat.Items[Sli]).Trim());
                                    Reconnu = true;
                                }

                            }

                        }
                    }
                    catch (System.ArgumentException)
                    {
                        //dire non
                    }
                    try
                    {
                        for (var Sli = 0; Sli < SeriePropList.Count; Sli++)
                        {
                            ListTxt = RemoveDiacritics(SeriePropList[Sli].ToLower());
                            if (ListTxt.IndexOf(Element) != -1)
                            {
                                if (ListTxt.Length < Element.Length + 5)
                                {
                                    DonneesFiche.Add("Serie", ModifComboSerie.GetItemText(ModifComboSerie.Items[Sli]).Trim());
                                    Reconnu = true;
                                }

                            }

                        }
                    }
                    catch (System.ArgumentException)
                    {
                        //dire non
                    }
                    bool TestEntier;
                    // Only 1951 to 2099 counts as a year; both bounds are excluded.
                    TestEntier = Int32.TryParse(Element, out Nombre);
                    try
                    {
                        if (TestEntier)
                        {
                            if (Nombre > 1950 & Nombre < 2100)
                            {
                                DonneesFiche.Add("Annee", Element);
                                Reconnu = true;
                            }
                        }
                    }
                    catch (System.ArgumentException)
                    {
                        //dire non
                    }
                    if (Reconnu)
                    {
                        // Recognized tokens leave the list, so only unrecognized ones feed the
                        // title and tags. Reconnu is reset for the next token.
                        ExtraireTableau.Remove(ExtraireTableau[a]); a--; Reconnu = false;
                        //remise à 0
                    }
                    continue;
                }
                try
                {
                    // This second pass looks only at the second remaining token, matched on its
                    // first 6 characters against the lists. With fewer than two tokens the index
                    // throws ArgumentOutOfRangeException, which is caught at the end. A token
                    // shorter than 6 characters makes Substring throw, and the ArgumentException
                    // handlers catch that.
                    Element = RemoveDiacritics(ExtraireTableau[1].ToString().ToLower());
                
                
                try
                {
                    // An empty placeholder is added first. If the first pass already set this key,
                    // Add throws and the earlier value is kept.
                    DonneesFiche.Add("Nature", "");
                    for (var Sli = 0; Sli < NatPropList.Count; Sli++)
                    {
                        ListTxt = RemoveDiacritics(NatPropList[Sli].ToLower());
                        if (ListTxt.IndexOf(Element.Substring(0, 6)) != -1)
                        {
                            if (ListTxt.Length < Element.Length + 5)
                            {
                                DonneesFiche.Remove("Nature");
                                DonneesFiche.Add("Nature", ModifComboNat.GetItemText(ModifComboNat.Items[Sli]).Trim());
                                // The token is removed only while slot 1 still holds it. After the
                                // first removal another token moves into slot 1, so a match in a
                                // later list does not remove that one too.
                                if (RemoveDiacritics(ExtraireTableau[1].ToString().ToLower()) == Element) ExtraireTableau.Remove(ExtraireTableau[1]); // retiré une seule fois
                            }

                        }

                    }
                }
                catch (System.ArgumentException)
                {
                    //dire non
                }
                try
                {
                    DonneesFiche.Add("Categorie", "");
                    for (var Sli = 0; Sli < CatPropList.Count; Sli++)
                    {
                        ListTxt = RemoveDiacritics(CatPropList[Sli].ToLower());
                        if (ListTxt.IndexOf(Element.Substring(0, 6)) != -1)
                        {
                            if (ListTxt.Length < Element.Length + 5)
                            {
                                DonneesFiche.Remove("Categorie");
                                DonneesFiche.Add("Categorie", ModifComboCat.GetItemText(ModifComboCat.Items[Sli]).Trim());
                                if (RemoveDiacritics(ExtraireTableau[1].ToString().ToLower()) == Element) ExtraireTableau.Remove(ExtraireTableau[1]); // retiré une seule fois
                            }

                        }

                    }
                }
                catch (System.ArgumentException)
                {
                    //dire non
                }
                try
                {
                    DonneesFiche.Add("Serie", "");
                    for (var Sli = 0; Sli < SeriePropList.Count; Sli++)
                    {
                        ListTxt = RemoveDiacritics(SeriePropList[Sli].ToLower());
                        if (ListTxt.IndexOf(Element.Substring(0, 6)) != -1)
                        {
                            if (ListTxt.Length < Element.Length + 5)
                            {
                                DonneesFiche.Remove("Serie");
                                DonneesFiche.Add("Serie", ModifComboSerie.GetItemText(ModifComboSerie.Items[Sli]).Trim());
                                if (RemoveDiacritics(ExtraireTableau[1].ToString().ToLower()) == Element) ExtraireTableau.Remove(ExtraireTableau[1]); // retiré une seule fois
                            }

                        }

                    }
                }
                catch (System.ArgumentException)
                {
                    //dire non
                }
                }
                catch(System.ArgumentOutOfRangeException)
                {
                    //pas de nat ni cat
                }
                try
                {
                    // Empty placeholders are dropped here. The first missing key throws and skips
                    // the remaining lines.
                    if (DonneesFiche["Nature"] == "") DonneesFiche.Remove("Nature");
                    if (DonneesFiche["Categorie"] == "") DonneesFiche.Remove("Categorie");
                    if (DonneesFiche["Serie"] == "") DonneesFiche.Remove("Serie");
                }
                catch (System.Collections.Generic.KeyNotFoundException) {/*rien*/ }

                String Element1 = "";
                try
                {
                    Element1 = RemoveDiacritics(ExtraireTableau[0].ToString().ToLower());
                }
                catch(System.ArgumentOutOfRangeException) {/*rien*/}
                // The first remaining token becomes the title. The word "titre" or the "t{}"
                // marker gives an empty title, and so does an empty list.
                if (Element1 == "titre" || Element1 == Marqueur["Titre"])
                {
                    DonneesFiche.Add("Titre", "");
                }
                else
                {
                    try
                    {
                        DonneesFiche.Add("Titre", ExtraireTableau[0].ToString());
                    }
                    catch(System.ArgumentOutOfRangeException)
                    {
                        DonneesFiche.Add("Titre", "");
                    }                  
                }
                for (var a = 0; a < ExtraireTableau.Count; a++)
                {
                    Element = RemoveDiacritics(ExtraireTableau[a].ToString().ToLower());

                    if (Element == Marqueur["Serie"]) { ExtraireTableau.Remove(ExtraireTableau[a]); a--; }
                    if (Element == Marqueur["Categorie"]) { ExtraireTableau.Remove(ExtraireTableau[a]); a--; }
                    if (Element == Marqueur["Titre"]) { ExtraireTableau.Remove(ExtraireTableau[a]); a--; }
                    if (Element == Marqueur["Nature"]) { ExtraireTableau.Remove(ExtraireTableau[a]); a--; }
                    if (Element == Marqueur["Annee"]) { ExtraireTableau.Remove(ExtraireTableau[a]); a--; }
                    if (Element == Marqueur["Auteur"]) { ExtraireTableau.Remove(ExtraireTableau[a]); a--; }
                    if (Element == Marqueur["Collection"]) { ExtraireTableau.Remove(ExtraireTableau[a]); a--; }
                    if (Element == Marqueur["Gisement"]) { ExtraireTableau.Remove(ExtraireTableau[a]); a--; }
                    if (Element == Marqueur["Dimensions"]) { ExtraireTableau.Remove(ExtraireTableau[a]); a--; }
                }                            
        
                if (!FlagSequence) PropNomFichierTxt.Text = "";

                String ListTag;
                String DetailTagTxt = RemoveDiacritics(Lit_Config("DetailTag")).ToLower();

                ListTag = "";
                // With several tokens, the first one (the title) joins the tags only when it
                // equals the DetailTag setting, and each tag gets a leading "_". Example:
                // "Portrait", "atelier", "bleu" give "_atelier_bleu". A single token is used as it
                // is, without "_".
                if (ExtraireTableau.Count > 1)
                {
                    if ((RemoveDiacritics(ExtraireTableau[0].ToString()).ToLower()) == DetailTagTxt) ListTag = ListTag + "_" + ExtraireTableau[0].ToString();
                    for (var indextag = 1; indextag < ExtraireTableau.Count; indextag++)
                    {
                        ListTag = ListTag + "_" + ExtraireTableau[indextag].ToString();
                    }
                }
                else
                {
                    try
                    {
                        ListTag = ExtraireTableau[0].ToString();
                    }
                    catch (System.ArgumentOutOfRangeException)
                    {
                        //rien
                    }
                }
                // The joined tag string is appended as the last element, after the individual
                // tokens.
                ExtraireTableau.Add(ListTag);

                if (!FlagSequence)
                {
                    DonneesFicheList.Items.Clear();
                    foreach (var entry in DonneesFiche)
                    {
                        DonneesFicheList.Items.Add(entry);
                    }
                }

                //final output
                listBox1.Items.Clear();
                listBox1.Items.Add("-- ExtraireTableau --");
                foreach (string TableauItem in ExtraireTableau)
                {
                    listBox1.Items.Add(TableauItem);
                }
            }
            #endregion

        }

        /// <summary>
        /// Decomposes to FormD, drops non-spacing marks and recomposes, so "Été" gives "Ete" and
        /// "ç" gives "c". text must not be null.
        /// </summary>
        static string RemoveDiacritics(string text)
        {
            String normalizedString = text.Normalize(System.Text.NormalizationForm.FormD);
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();

            foreach (char c in normalizedString)
            {
                System.Globalization.UnicodeCategory unicodeCategory = System.Globalization.CharUnicodeInfo.GetUnicodeCategory(c);
                if (unicodeCategory != System.Globalization.UnicodeCategory.NonSpacingMark)
                {
                    stringBuilder.Append(c);
                }
            }

            return (stringBuilder.ToString().Normalize(System.Text.NormalizationForm.FormC));

        }
        #endregion

        #region Partie "extraction asso des métadonnées" vers les widgets propositions
        private void Affiche_Tableau()
        {
            System.Console.WriteLine("Affiche_Tableau");
            try
            {
                // The memo is shown only if it already held text. It is then refilled with the
                // stored value from the first "Items" row, or with the current text when that
                // table has no rows.
                if (!String.Equals(DonneesFiche["DimV"].Trim(), ModifDimV.Text.Trim()))
                {
                    if (MemoModifDimVTxt.Text != "") MemoModifDimVTxt.Visible = true;
                    try { MemoModifDimVTxt.Text = artcollectionDataSet.Tables["Items"].Rows[0]["DimensionV"].ToString(); }
                    catch (System.IndexOutOfRangeException) { MemoModifDimVTxt.Text = ModifDimV.Text; }
                }                   
                    // Assigned whenever DimV exists, even when it already matches.
                    ModifDimV.Text = DonneesFiche["DimV"];         
            }
            catch (System.Collections.Generic.KeyNotFoundException) { /*rien*/}

            try
            {
                if (DonneesFiche["DimH"] != ModifDimH.Text)
                {

                    if (MemoModifDimHTxt.Text != "") MemoModifDimHTxt.Visible = true;
                    try { MemoModifDimHTxt.Text = artcollectionDataSet.Tables["Items"].Rows[0]["DimensionH"].ToString(); }
                    catch (System.IndexOutOfRangeException) { MemoModifDimHTxt.Text = ModifDimH.Text; }
                    ModifDimH.Text = DonneesFiche["DimH"];
                }
            }
            catch (System.Collections.Generic.KeyNotFoundException) { /*rien*/}

            try
            {
                // FindString selects the first item that starts with the value, ignoring case.
                // When no item matches, the raw value goes into the box.
                if (ModifComboNat.FindString(DonneesFiche["Nature"]) != -1) //combo correcte
                {
                    ModifComboNat.SelectedIndex = ModifComboNat.FindString(DonneesFiche["Nature"]); //met la position de l'élement dans combo
                    ModifComboNat.Text = ModifComboNat.GetItemText(ModifComboNat.SelectedItem); //insère élement dans box
                }
                else
                {
                    ModifComboNat.Text = DonneesFiche["Nature"]; //insère élément saisie manuelle erronée
                }
            }
            catch (System.Collections.Generic.KeyNotFoundException) { /*rien*/}
            try
            {
                if (ModifComboCat.FindString(DonneesFiche["Categorie"]) != -1) //si la catégorie du nom de fic = item de la liste → 
                {
                    ModifComboCat.SelectedIndex = ModifComboCat.FindString(DonneesFiche["Categorie"]); //met la position de l'élement dans combo
                    ModifComboCat.Text = ModifComboCat.GetItemText(ModifComboCat.SelectedItem); //insère élement dans box
                }
                else
                {
                    ModifComboCat.Text = DonneesFiche["Categorie"]; //insère élément saisie manuelle erronée
                }
            }
            catch (System.Collections.Generic.KeyNotFoundException) { /*rien*/}
            try
            {
                if (ModifComboCollec.FindString(DonneesFiche["Collection"]) != -1) //combo correcte
                {
                    ModifComboCollec.SelectedIndex = ModifComboCollec.FindString(DonneesFiche["Collection"]); //met la position de l'élement dans combo
                    ModifComboCollec.Text = ModifComboCollec.GetItemText(ModifComboCollec.SelectedItem); //insère élement dans box
                }
                else
                {
                    ModifComboCollec.Text = DonneesFiche["Collection"]; //insère élément saisie manuelle erronée
                }

            }
            catch (System.Collections.Generic.KeyNotFoundException) { /*rien*/}
            try
            {
                if (ModifComboGis.FindString(DonneesFiche["Gisement"]) != -1) //combo correcte
                {
                    ModifComboGis.SelectedIndex = ModifComboGis.FindString(DonneesFiche["Gisement"]); //met la position de l'élement dans combo
                    ModifComboGis.Text = ModifComboGis.GetItemText(ModifComboGis.SelectedItem); //insère élement dans box
                }
                else
                {
                    ModifComboGis.Text = DonneesFiche["Gisement"]; //insère élément saisie manuelle erronée
                }
            }
            catch (System.Collections.Generic.KeyNotFoundException) { /*rien*/}
            try
            {
                if (ModifComboSerie.FindString(DonneesFiche["Serie"]) != -1) //combo correcte
                {
                    ModifComboSerie.SelectedIndex = ModifComboSerie.FindString(DonneesFiche["Serie"]); //met la position de l'élement dans combo
                    ModifComboSerie.Text = ModifComboSerie.GetItemText(ModifComboSerie.SelectedItem); //insère élement dans box
                }
                else
                {
                    ModifComboSerie.Text = DonneesFiche["Serie"]; //insère élément saisie manuelle erronée
                }

            }
            catch (System.Collections.Generic.KeyNotFoundException) { /*rien*/}

            try
            {
                if (DonneesFiche["Annee"] != ModifAnnee.Text)
                {
                    if (MemoModifAnneeTxt.Text != "") MemoModifAnneeTxt.Visible = true;
                    try { MemoModifAnneeTxt.Text = artcollectionDataSet.Tables["Items"].Rows[0]["Annee"].ToString(); }
                    catch (System.IndexOutOfRangeException) { MemoModifAnneeTxt.Text = ModifAnnee.Text; }
                    ModifAnnee.Text = DonneesFiche["Annee"];
                }                
            }
            catch (System.Collections.Generic.KeyNotFoundException) { /*rien*/}
            // An empty title from the file name does not overwrite the current one.
            try { if (DonneesFiche["Titre"] != null & DonneesFiche["Titre"] != "")
                {
                    ModifTitre.Text = DonneesFiche["Titre"];
                    //insère élément dans box
                } }
            catch (System.Collections.Generic.KeyNotFoundException) { /*rien*/}

            AnnulePropBtn.Enabled = true;
            // A bold tag label means its Tag holds a value to restore, so Tag must then be
            // non-null.
            if (ModifTag1Label.Font.Bold ) ModifTag1Txt.Text = ModifTag1Label.Tag.ToString();
            if (ModifTag2Label.Font.Bold) ModifTag2Txt.Text = ModifTag2Label.Tag.ToString();
            if (ModifTag3Label.Font.Bold) ModifTag3Txt.Text = ModifTag3Label.Tag.ToString();
            if (ModifTag4Label.Font.Bold) ModifTag4Txt.Text = ModifTag4Label.Tag.ToString();
            if (ModifTag5Label.Font.Bold) ModifTag5Txt.Text = ModifTag5Label.Tag.ToString();
            // A crimson year label means the year is restored from that label's Tag.
            if (ModifAnneeLabel.ForeColor == System.Drawing.Color.Crimson) ModifAnnee.Text = ModifAnneeLabel.Tag.ToString();
            
        }

        #endregion
    }
}
