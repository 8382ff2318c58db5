/*
 * Builds catalogue file names from a record's fields, renames image files on disk, stores
 * corrected dimensions, and runs batch jobs on a BackgroundWorker while a progress form shows how
 * far it has got. The batch handler picks a branch from an action string: "Creation",
 * "Modification", "Renommage" or "Inversion". For each file name, the branch sets the shared
 * CleCatalogue, loads that record, and fills the shared DonneesFiche or ExtraireTableau before the
 * name builder, EnregistrementFiche or Enregistrement_Dimensions read them. Renaming and inversion
 * results go into the shared ListFicIndice, and PGValue counts processed files for the progress
 * bar. The remaining handlers track hover and click on the multi-select tree, and the New and Save
 * catalogue menu commands. New clears the appSettings keys and the Items table; Save writes
 * timestamped .zpref and .zdb files plus the .zcat file.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Timers;
using System.Windows.Forms;
using CodersLab.Windows.Controls;
using JR.Utils.GUI.Forms;
using System.ComponentModel;


namespace ZenleNix
{
    public partial class BrariRio : Form
    {

        #region Méthodes

        //############# Traitements des noms de fichiers originaux    ###########################
        private string Construction_Nom_Fichier(string NomFichier)
        {
            // The new name starts with CleCatalogue padded to six digits and ends with ".jpg".
            // Between them, one "_"-prefixed term is added for each entry of the FichierList
            // setting, in the order that setting lists them. Construction_Nom_Fichier needs the
            // record already loaded and ExtraireTableau already filled for NomFichier.
            string NouveauNomFichier = NomFichier;
            string TermeAGenerer = "";
            //On commence par récupérer la liste des formats à utiliser
            string ChaineTampon = "";
            string FormatIndividuel;
            int IndexTampon;
            List<string> StockageFormats = new List<string>();

            //Lecture du chemin où sont stockées les images à renommer
            string PathCatalogue;
            // The image whose largest side feeds the "taille" term is looked up as NomFichier
            // directly under this folder.
            PathCatalogue = Lit_Config("PathCatalogue");

            //variable pour memo la dimension de la photo
            string DimMax = "";

            //décomposition de la chaine de caractère du format pour stocker les termes ordonnés
            string FormatChaine = Lit_Config("NomAuteur");
            // The author value is taken exactly as stored in the NomAuteur setting and added
            // unchanged when the "auteur" term is listed.
            string Auteur = FormatChaine;

            // FichierList is a comma-separated list of term names. An empty or null value stops
            // the whole build, as the else branch shows.
            FormatChaine = Lit_Config("FichierList");
            //Si la lecture est concluante, on peut lancer les calculs
            if (FormatChaine != "" && FormatChaine != null)
            {
                // The list is cut at each comma. For "Serie,Titre,Taille" the loop adds "Serie",
                // then "Titre", and the leftover "Taille" is added after the loop. Spaces are not
                // trimmed, so " Titre" would match no term. Two adjacent commas give an empty
                // entry, which matches no term either.
                ChaineTampon = FormatChaine;
                while (ChaineTampon.IndexOf(",") > -1)
                {
                    // IndexTampon points just past the comma, so Substring(0, IndexTampon - 1)
                    // keeps the text before the comma and Substring(IndexTampon) keeps the text
                    // after it.
                    IndexTampon = ChaineTampon.IndexOf(",") + ",".Length;
                    FormatIndividuel = ChaineTampon.Substring(0, IndexTampon - 1);
                    StockageFormats.Add(FormatIndividuel);
                    ChaineTampon = ChaineTampon.Substring(IndexTampon);
                }

                // The part after the last comma, or the whole string when there is no comma,
                // becomes the final term.
                StockageFormats.Add(ChaineTampon);
            }
            else
            {
                string Message = "Paramétrage du modèle de construction des fichiers incomplet. \nConsultez la page 'Préférences'";
                string Caption = "Renommage automatique des fichiers";
                DialogResult result = FlexibleMessageBox.Show(Message, Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                // With no term list, the caller gets the input name back unchanged and no image is
                // read.
                return NomFichier;
            }

            //On executera le traitement pour chacun des indices contenus dans l' Array (tableau ainsi classé)


            #region Recherche de la référence du catalogue Elberia

            string CaleRef = "";
            // The "000000" format pads the reference to six digits, so 42 becomes "000042". A
            // reference of 1234567 keeps all seven digits.
            CaleRef = String.Format("{0:000000}", CleCatalogue);

            #endregion Recherche de la référence du catalogue Elberia

            #region Traitements des termes d'identification de la peinture

            string TitreTableau = "";
            string CategorieTableau = "";
            string NatureTableau = "";
            string SerieTableau = "";
            string AnneeTableau = "";
            string DimVTableau = "";
            string DimHTableau = "";
            string CollectionTableau = "";
            string GisementCote = "";

            //Copie des données des champs de la fiche du Dataset vers les termes d'identifcation de la peinture
            if (artcollectionDataSet.Tables[0].Rows.Count > 0)
            {
                // An existing record is read through DataSetFiche, whose keys are the short forms
                // Cat, Nat, Collec and Gis. This differs from the long keys used on DonneesFiche
                // in the else branch.
                TitreTableau = DataSetFiche["Titre"];
                CategorieTableau = DataSetFiche["Cat"];
                NatureTableau = DataSetFiche["Nat"];
                SerieTableau = DataSetFiche["Serie"];
                AnneeTableau = DataSetFiche["Annee"];
                DimVTableau = DataSetFiche["DimV"];
                DimHTableau = DataSetFiche["DimH"];
                CollectionTableau = DataSetFiche["Collec"];
                // The collection value is passed through Moulinette_Marqueur with the Co{ and }
                // markers before it is stored. The "collection" term below wraps the result in
                // Co{...} itself.
                CollectionTableau = Moulinette_Marqueur(CollectionTableau, "Co{", "}");
                GisementCote = DataSetFiche["Gis"];
                // The Gisement value goes through the same step with the G{ and } markers, and the
                // "gisement" term wraps it again.
                GisementCote = Moulinette_Marqueur(GisementCote, "G{", "}");

                // An empty field becomes a placeholder that is letter-coded and empty, such as T{}
                // for the title, so that every term listed still takes a slot in the name.
                if (TitreTableau == "") TitreTableau = "T{}";
                if (SerieTableau == "") SerieTableau = "S{}";
                if (NatureTableau == "") NatureTableau = "N{}";
                if (CategorieTableau == "") CategorieTableau = "C{}";
                // Year and dimensions come back from the record as "0" when not filled in, so zero
                // rather than the empty string triggers their placeholders here.
                if (AnneeTableau == "0") AnneeTableau = "A{}";
                if (DimVTableau == "0") DimVTableau = "V{}";
                if (DimHTableau == "0") DimHTableau = "H{}";
                if (CollectionTableau == "") CollectionTableau = "";
                if (GisementCote == "") GisementCote = "";
            }
            else
            {
                //Son appel dans le cas où il n'y a rien de renseigné à l'enregistrement (Le cas sera rencontré la majorité du temps, notamment lors des import d'images)
                //Vérification de chaque donnée pour pallier les trous.
                try
                {
                    // With no stored record, each value comes from DonneesFiche. When a key is
                    // absent, the KeyNotFoundException handler puts in the same placeholder as the
                    // record branch.
                    TitreTableau = DonneesFiche["Titre"];
                }
                catch (KeyNotFoundException)
                {
                    TitreTableau = "T{}";
                }

                try
                {
                    SerieTableau = DonneesFiche["Serie"];
                }
                catch (KeyNotFoundException)
                {
                    SerieTableau = "S{}";
                }

                try
                {
                    // The keys here are the long forms Categorie, Nature, Collection and Gisement,
                    // as written by the creation branch of the batch handler.
                    CategorieTableau = DonneesFiche["Categorie"];
                }
                catch (KeyNotFoundException)
                {
                    CategorieTableau = "C{}";
                }

                try
                {
                    NatureTableau = DonneesFiche["Nature"];
                }
                catch (KeyNotFoundException)
                {
                    NatureTableau = "N{}";
                }

                try
                {
                    AnneeTableau = DonneesFiche["Annee"];
                }
                catch (KeyNotFoundException)
                {
                    AnneeTableau = "A{}";
                }

                try
                {
                    DimVTableau = DonneesFiche["DimV"];
                }
                catch (KeyNotFoundException)
                {
                    DimVTableau = "V{}";
                }

                try
                {
                    DimHTableau = DonneesFiche["DimH"];
                }
                catch (KeyNotFoundException)
                {
                    DimHTableau = "H{}";
                }

                try
                {
                    // A missing Collection or Gisement key gives an empty string. The terms below
                    // then produce "Co{}" or "G{}".
                    CollectionTableau = DonneesFiche["Collection"];
                }
                catch (KeyNotFoundException)
                {
                    CollectionTableau = "";
                }

                try
                {
                    GisementCote = DonneesFiche["Gisement"];
                }
                catch (KeyNotFoundException)
                {
                    GisementCote = "";
                }


                // A key that is present but empty also gets its placeholder. Year and dimensions
                // are tested against "" here rather than "0".
                if (TitreTableau == "") TitreTableau = "T{}";
                if (SerieTableau == "") SerieTableau = "S{}";
                if (NatureTableau == "") NatureTableau = "N{}";
                if (CategorieTableau == "") CategorieTableau = "C{}";
                // In this branch, a year stored as "0" is kept as "0" and is not replaced by A{}.
                if (AnneeTableau == "") AnneeTableau = "A{}";
                if (DimVTableau == "") DimVTableau = "V{}";
                if (DimHTableau == "") DimHTableau = "H{}";
            }


            #endregion Traitements des termes d'identification de la peinture

            //Calcul des dimensions du fichier
            GC.Collect();
            // The file must sit directly in PathCatalogue.
            string ImageFile = Path.Combine(PathCatalogue, NomFichier);
            // Other failures while opening the image, such as a file that does not exist, are not
            // caught and leave Construction_Nom_Fichier with that exception.
            FileStream fs = null;
            try
            {
                // FileShare.ReadWrite allows the image to be opened even while another handle to
                // it is open for writing.
                fs = new FileStream(ImageFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                // Data that cannot be decoded as an image surfaces as one of the two exception
                // types caught below. The "taille" term then uses the embedded resource image
                // instead.
                Image img = Image.FromStream(fs);

                if (img.Width > img.Height)
                {
                    // Only the larger side is kept: a 4000×3000 image gives "4000pix", and a
                    // square image uses its height.
                    DimMax = img.Width + "pix";
                }
                else
                {
                    DimMax = img.Height + "pix";
                }
                img.Dispose();
                fs.Close();
                fs.Dispose();
            }
            catch (Exception ex) when (ex is OutOfMemoryException || ex is ArgumentException)
            {
                // The stream is closed before the fallback so the file is not left open.
                if (fs != null)
                    fs.Close();
                // The fallback size comes from the embedded resource image, so an unreadable file
                // still gets a "taille" term.
                Image img = ZenleNix.Properties.Resources.titre_site_2020;

                if (img.Width > img.Height)
                {
                    DimMax = img.Width + "pix";
                }
                else
                {
                    DimMax = img.Height + "pix";
                }
                img.Dispose();
            }



            #region Queue du fichier - Analyse du nom de fichier
            /////Analyse du nom de fichier pour isoler la partie Queue
            string Queue;
            // The tail is the last element that Extraire left in ExtraireTableau, with spaces
            // trimmed. Extraire must therefore have run on this same file first.
            Queue = ExtraireTableau[ExtraireTableau.Count - 1].Trim();

            ///Isolation des cas de queues non signifiantes

            foreach (KeyValuePair<string, string> Donnee in DonneesFiche)
            {
                // A tail equal to any field value already in DonneesFiche is dropped, so that
                // value does not appear twice in the name.
                if (Queue == Donnee.Value) Queue = "";
            }

            // A tail that is only the extension, with or without a leading underscore, carries no
            // information and is cleared.
            if (Queue.Trim() == ".jpg" || Queue.Trim() == "_.jpg") Queue = "";

            // Tails of zero or one character are cleared. Longer ones lose their first character
            // whenever an underscore appears anywhere in them: "_v2" becomes "v2", and "ab_c"
            // becomes "b_c".
            if (Queue.Length > 1)
            {
                IndexTampon = Queue.IndexOf("_");
                if (IndexTampon > -1)
                {
                    Queue = Queue.Substring(1, Queue.Length - 1);
                }
            }
            else
            {
                Queue = "";
            }
            #endregion Queue du fichier - Analyse du nom de fichier

            //A ce stade, les valeurs sont toutes stockées : plus qu'à procéder au traitement et garnir la variable 'NouveauNomFichier'
            NouveauNomFichier = CaleRef;
            // Worked trace: reference 42, FichierList "Serie,Titre,Taille", series "Marine", title
            // "Port" and a 4000×3000 image give "000042_Marine_Port_4000pix.jpg".
            for (int i = 0; i < StockageFormats.Count; i++)
            {
                // Terms are lowercased and stripped of accents, so "Série" or "TITRE" in the
                // setting still match. Names that match no case add nothing.
                FormatIndividuel = RemoveDiacritics(StockageFormats[i].ToLower());
                switch (FormatIndividuel)
                {
                    case "serie":
                        // Each case adds "_" before its value. A listed field that is empty still
                        // adds its placeholder, such as "_S{}".
                        NouveauNomFichier = NouveauNomFichier + "_" + SerieTableau;
                        break;

                    case "titre":
                        NouveauNomFichier = NouveauNomFichier + "_" + TitreTableau;
                        break;

                    case "categorie":
                        NouveauNomFichier = NouveauNomFichier + "_" + CategorieTableau;
                        break;

                    case "nature":
                        NouveauNomFichier = NouveauNomFichier + "_" + NatureTableau;
                        break;

                    case "collection":
                        // The collection value is wrapped in Co{...}, so an empty collection gives
                        // "_Co{}".
                        NouveauNomFichier = NouveauNomFichier + "_" + "Co{" + CollectionTableau + "}";
                        break;

                    case "gisement":
                        // The gisement value is wrapped the same way, in G{...}.
                        NouveauNomFichier = NouveauNomFichier + "_" + "G{" + GisementCote + "}";
                        break;

                    case "auteur":
                        // The author value is added with no marker around it.
                        NouveauNomFichier = NouveauNomFichier + "_" + Auteur;
                        break;

                    case "annee":
                        NouveauNomFichier = NouveauNomFichier + "_" + AnneeTableau;
                        break;

                    case "dimensions":
                        // Vertical and horizontal sizes are joined with "x": DimV 50 and DimH 70
                        // give "_50x70". Missing values give "_V{}xH{}".
                        NouveauNomFichier = NouveauNomFichier + "_" + DimVTableau + "x" + DimHTableau;
                        break;

                    case "taille":
                        // DimMax is the pixel size measured above, not a stored dimension.
                        NouveauNomFichier = NouveauNomFichier + "_" + DimMax;
                        break;


                    case "queue":
                        // The tail is wrapped in Q{...}; an empty tail gives "_Q{}".
                        NouveauNomFichier = NouveauNomFichier + "_" + "Q{" + Queue + "}";


                        break;
                }
            }

            // Only the exact text "Vrai" in SuppQAccolades passes the whole name through
            // Moulinette_Marqueur with the Q{ and } markers.
            string SupprQAccolades = Lit_Config("SuppQAccolades");
            if (SupprQAccolades == "Vrai")
            {
                NouveauNomFichier = Moulinette_Marqueur(NouveauNomFichier, "Q{", "}");
            }

            // ".jpg" is always appended, whatever the extension of the source file.
            NouveauNomFichier = NouveauNomFichier + ".jpg";

            return NouveauNomFichier;
        }

        //############# Renommage du fichier lui-même  #####################
        private string Rename_Fichier(string NomNouveauFichier, string NomAncienFichier)
        {
            // Rename_Fichier returns a non-null value only when the target name was already taken
            // and a numbered name like "_(2)" was used. The value is then that full path. A direct
            // successful move, a missing source file, or a config not marked valid all return
            // null.
            string FichierNumerote = null;
            #region DataLoading

            //Récupération des valeurs utiles de la Config Active
            string ConfigValidated = Lit_Config("ConfigValidated");
            // Only the exact value "Faux" stops the rename. Any other value, including a missing
            // one, goes on to the disk operations.
            if (ConfigValidated == "Faux")
                return null;

            // Both names are bare file names, joined to the PathCatalogue folder below.
            string NouveauFic = NomNouveauFichier;
            string AncienFic = NomAncienFichier;
            string PathCatalogue = Lit_Config("PathCatalogue");
            string SupprQAccolades = Lit_Config("SuppQAccolades");

            if (SupprQAccolades == "Vrai")
            {
                // The Q{ } marker step is applied again here when SuppQAccolades is "Vrai", using
                // the same setting as Construction_Nom_Fichier.
                NouveauFic = Moulinette_Marqueur(NouveauFic, "Q{", "}");
            }

            //Supprime _. dans le nom de fichier s'il existe
            int IndexTampon = NouveauFic.IndexOf("_.jpg");
            // A name whose last term ended empty, like "000042_Marine_.jpg", has "_.jpg" replaced
            // by ".jpg" through Moulinette_Remplace_Chaine.
            if (IndexTampon > -1)
                NouveauFic = Moulinette_Remplace_Chaine(NouveauFic, "_.jpg", ".jpg");

            // The final target name is written to the console for tracing.
            Console.WriteLine(NouveauFic);

            #endregion DataLoading

            //Renommage effectif
            string OldFichier = Path.Combine(PathCatalogue, AncienFic);
            // The source is looked for in the PathCatalogue folder. If it has gone, a warning is
            // shown and null is returned.
            if (File.Exists(OldFichier))
            {
                string NewFichier = Path.Combine(PathCatalogue, NouveauFic);
                if (NewFichier != string.Empty)
                {
                    try
                    {
                        // File.Move throws IOException when the target already exists, and that
                        // case leads into the numbering loop below.
                        File.Move(OldFichier, NewFichier);

                        if (File.Exists(NewFichier))
                        {
                        }
                    }
                    catch (IOException ex)
                    {
                        // Numbering starts at 2. "C:\cat\000042_Port.jpg" is tried next as
                        // "000042_Port_(2).jpg". If that also exists, the suffix is cut off again
                        // and "_(3)" is tried, and so on until a move succeeds.
                        bool execution = false;
                        int indice = 2;
                        while (execution == false)
                        {
                            // An error other than a name already taken (a locked file, a missing
                            // folder) stops this file with a warning and returns null.
                            if (!File.Exists(NewFichier))
                            {
                                MessageBox.Show("Le fichier " + NomAncienFichier + " n'a pas pu être renommé :\n" + ex.Message, "Enregistrement interrompu", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return null;
                            }
                            // The cut is made at the first ".jpg" in the full path, and the "_(n)"
                            // suffix is inserted in front of it.
                            IndexTampon = NewFichier.IndexOf(".jpg") + ".jpg".Length;
                            string Partie1Fic = NewFichier.Substring(0, IndexTampon - ".jpg".Length);
                            // indice still holds the number tried last time the catch ran; it is
                            // only increased after a failure.
                            Partie1Fic = Partie1Fic + "_(" + indice + ")";
                            NewFichier = Partie1Fic + ".jpg";
                            try
                            {
                                File.Move(OldFichier, NewFichier);
                                execution = true;
                            }
                            catch (IOException exSuivant)
                            {
                                // The latest error replaces the first one, so the warning shown at
                                // the top of the loop reports the most recent failure.
                                ex = exSuivant;
                                // When the numbered target does not exist but the move still
                                // failed, the loop returns to its first check. That check then
                                // shows the warning and returns null.
                                if (!File.Exists(NewFichier)) continue;
                                IndexTampon = NewFichier.IndexOf(".jpg") + ".jpg".Length;
                                Partie1Fic = NewFichier.Substring(0, IndexTampon - ".jpg".Length);
                                // The "_(n)" just tried is located and removed, giving back the
                                // plain name before the next number is tried. For example,
                                // "000042_Port_(2).jpg" becomes "000042_Port.jpg", and then indice
                                // moves to 3.
                                IndexTampon = Partie1Fic.IndexOf("_(" + indice + ")") + ("_(" + indice + ")").Length;
                                Partie1Fic = Partie1Fic.Substring(0, IndexTampon - ("_(" + indice + ")").Length);
                                NewFichier = Partie1Fic + ".jpg";
                                indice++;
                            }
                        }

                        // The returned value is the full path of the numbered file, not a bare
                        // file name.
                        FichierNumerote = NewFichier;

                    }
                }

            }
            else
            {
                // The warning names the original file, and null is returned because
                // FichierNumerote is still unset.
                MessageBox.Show("Le fichier " + NomAncienFichier + " n'est plus dans le répertoire." , "Enregistrement interrompu", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return FichierNumerote;
            }


            return FichierNumerote;
        }

        //############# Changement des dimensions stockées dans la BDD active   ################
        private void Enregistrement_Dimensions(int DimVnew, int DimHnew)
        {
            #region DataLoading
            //Création d'une commande pour Actualiser les dimensions dans la BdD
            connexion = CreateConnection();

            // Only the row whose REF equals the shared CleCatalogue is updated, so the caller must
            // set CleCatalogue to the right record first. A REF with no row updates nothing and
            // raises no error.
            SQLiteCommand cmd = new SQLiteCommand("UPDATE Items SET DimensionV = @DimensionV, DimensionH = @DimensionH WHERE REF = @REF", connexion);

            // All three parameters are typed Int32, matching the integer columns read back in the
            // inversion branch.
            cmd.Parameters.Add("@REF", DbType.Int32);
            cmd.Parameters["@REF"].Value = CleCatalogue;
            cmd.Parameters.Add("@DimensionV", DbType.Int32);
            cmd.Parameters["@DimensionV"].Value = DimVnew;
            cmd.Parameters.Add("@DimensionH", DbType.Int32);
            cmd.Parameters["@DimensionH"].Value = DimHnew;

            //On initialise un SQLiteCommandBuilder et on l'associe à l'itemsAdaper
            builderItems = new SQLiteCommandBuilder(itemsTableAdapter);
            // A command builder is attached to the items adapter. The adapter's own update
            // statement is then replaced by this command.
            builderItems.DataAdapter = itemsTableAdapter;
            // The statement below is run directly with ExecuteNonQuery, not through the adapter's
            // Update.
            itemsTableAdapter.UpdateCommand = cmd;
            #endregion Data Loading

            try
            {
                // Validate() runs the form's validation before the write.
                Validate();
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // After the message, the exception is rethrown. In the inversion branch it passes
                // through the general catch there and ends the batch.
                MessageBox.Show("La mise à jour a échoué.\n" + ex.Message, "Enregistrement");
                throw;
            }

            connexion.Close();
        }

        //############# Traitements longs dont l'interface doit être libre  ####################
        private void BackWorkerSequence_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            // e.Argument must be a List<object> holding the file name list at index 0 and the
            // action name at index 1. For "Modification" only, it also holds a SortedList<string,
            // string> of edits at index 2.
            List<object> genericlist = e.Argument as List<object>;
            List<string> ListFichiers = (List<string>)genericlist[0];
            string Action = (string)genericlist[1];
            // La source de données passe un nombre de valeurs variable selon l'action déclenchée

            //On initialise le compteur
            frmPgBar.SetMaximum(ListFichiers.Count);
            // PGValue counts processed files. It is reported as the progress value against a
            // maximum equal to the number of files, not as a percentage.
            PGValue = 0;
            frmPgBar.SetChargeLabel("Traitement automatique...");
            // An action name matching none of the four cases does nothing, and the worker
            // completes at once.
            switch (Action)
            {
                #region Cas de la création de Fiche
                // Files whose reference already has a record are counted and skipped. Only new
                // references get a record, built from their file name.
                case "Creation":
                    frmPgBar.SetEtapeLabel("Création des fiches");

                    //Déclarations des variables
                    string SerieTempo = "";
                    string ListAsso = "";
                    int FinEnum;
                    string ValeurAsso;
                    // NbancienTraitement counts the skipped files that already had a record.
                    int NbancienTraitement = 0;

                    foreach (string ficName in ListFichiers)
                    {
                        // The reference number is taken from the file name and stored in the
                        // shared CleCatalogue. The load, the extraction and EnregistrementFiche
                        // all read it from there.
                        CleCatalogue = ExtractNumRefCatalogue(ficName);
                        SQL_Charge_Dataset_Items(CleCatalogue);
                        // A loaded row means the record already exists, so it is left untouched.
                        if (artcollectionDataSet.Tables["Items"].Rows.Count > 0)
                        {
                            NbancienTraitement++;
                        }
                        else
                        {
                            // Extraire must run before Traitement_Tableau, which fills
                            // DonneesFiche for the new record. Each file is read from its own
                            // name, whatever file is on display (ImageValide is the displayed one's).
                            ImageValide = true; Extraire(ficName); Traitement_Tableau();
                            try
                            {
                                // The series parsed from the file name selects the setting
                                // "AssoList_" + series. That setting gives default values for up
                                // to four fields, in this order: Categorie, Nature, Collection,
                                // Gisement.
                                SerieTempo = DonneesFiche["Serie"];
                                // A missing Serie key throws KeyNotFoundException, and a null list
                                // fails on IndexOf with NullReferenceException. Both are caught
                                // below and the record is saved without defaults.
                                ListAsso = Lit_Config("AssoList_" + SerieTempo);

                                // Trace for "Huile,Toile,_,Atelier": Categorie becomes Huile,
                                // Nature becomes Toile, Collection is left alone because of "_",
                                // and Gisement becomes Atelier.
                                for (int j = 0; j < 4; j++)
                                {
                                    FinEnum = ListAsso.IndexOf(",");
                                    if (FinEnum > -1)
                                    {
                                        ValeurAsso = ListAsso.Substring(0, FinEnum);
                                    }
                                    else
                                    {
                                        ValeurAsso = ListAsso;
                                    }

                                    // With no comma left, FinEnum is -1 and Substring(0) keeps the
                                    // last value. That value is therefore applied to every
                                    // remaining slot: a list of just "Huile" sets all four fields
                                    // to Huile.
                                    ListAsso = ListAsso.Substring(FinEnum + 1);
                                    switch (j)
                                    {
                                        case 0:
                                            if (ValeurAsso != "_")
                                            {
                                                // Remove followed by Add replaces the value whether
                                                // or not the key was there, since Add alone would
                                                // throw for a key already present.
                                                DonneesFiche.Remove("Categorie");
                                                DonneesFiche.Add("Categorie", ValeurAsso);
                                            }

                                            break;
                                        case 1:
                                            if (ValeurAsso != "_")
                                            {
                                                DonneesFiche.Remove("Nature");
                                                DonneesFiche.Add("Nature", ValeurAsso);
                                            }

                                            break;
                                        case 2:
                                            if (ValeurAsso != "_")
                                            {
                                                DonneesFiche.Remove("Collection");
                                                DonneesFiche.Add("Collection", ValeurAsso);

                                            }

                                            break;
                                        case 3:
                                            if (ValeurAsso != "_")
                                            {
                                                DonneesFiche.Remove("Gisement");
                                                DonneesFiche.Add("Gisement", ValeurAsso);

                                            }

                                            break;
                                    }
                                }
                            }
                            catch (NullReferenceException)
                            {
                            }
                            catch (KeyNotFoundException)
                            {

                            }


                            #region Enregistrement de la fiche
                            //Lancer l'enregistrement 
                            EnregistrementFiche();
                            #endregion Enregistrement de la fiche
                        }
                        // The counter moves for every file, whether skipped or created, so the bar
                        // reaches its maximum.
                        PGValue++;
                        BackWorkerSequence.ReportProgress(PGValue);
                    }
                    break;
                #endregion Cas de la création de Fiche

                #region Cas de la modification des fiches
                case "Modification":
                    frmPgBar.SetEtapeLabel("Modification des fiches");
                    //Fiche de valeurs pour la modification

                    SortedList<string, string> SDatasetFiche = (SortedList<string, string>)genericlist[2];
                    
                    // CleCatAncien starts at 0, so a first file whose reference is 0 would count
                    // as a repeat and would not be saved.
                    int CleCatAncien = 0;
                    int NbMemeFiche = 0;
                    foreach (string ficName in ListFichiers)
                    {
                        CleCatalogue = ExtractNumRefCatalogue(ficName);
                        
                        // The stored record is copied into DonneesFiche under its dataset keys,
                        // and the edits below are applied on top of it. Fields left blank in the
                        // edit list therefore keep their stored values.
                        SQL_Charge_Dataset_Items(CleCatalogue);
                        DonneesFiche.Clear();
                        foreach (KeyValuePair<string, string> datbase in DataSetFiche)
                        {
                            DonneesFiche.Add(datbase.Key, datbase.Value);
                        }
                        // An edit with an empty value changes nothing. The value "Non renseigné"
                        // resets the field to its placeholder. Any other value replaces the stored
                        // one.
                        foreach (KeyValuePair<string, string> ModifFiche in SDatasetFiche)
                        {
                  
                            // Edit keys use the long form names, but they are written under the
                            // dataset keys Cat, Nat, Collec and Gis. Keys that match no case are
                            // ignored.
                            switch (ModifFiche.Key)
                            {
                                case "Serie":
                                    if (ModifFiche.Value != "")
                                    {
                                        if (ModifFiche.Value != "Non renseigné")
                                        {
                                            DonneesFiche.Remove("Serie");
                                            DonneesFiche.Add("Serie", ModifFiche.Value);
                                        }
                                        else
                                        {
                                            // Resetting the series stores the same S{} placeholder
                                            // that Construction_Nom_Fichier uses for an empty
                                            // series.
                                            DonneesFiche.Remove("Serie");
                                            DonneesFiche.Add("Serie", "S{}");
                                        }

                                    }

                                    break;
                                case "Categorie":
                                    if (ModifFiche.Value != "")
                                    {
                                        if (ModifFiche.Value != "Non renseigné")
                                        {
                                            // The category is written under "Cat", the key
                                            // DataSetFiche uses.
                                            DonneesFiche.Remove("Cat");
                                            DonneesFiche.Add("Cat", ModifFiche.Value);
                                        }
                                        else
                                        {
                                            DonneesFiche.Remove("Cat");
                                            DonneesFiche.Add("Cat", "C{}");
                                        }
                                    }

                                    break;
                                case "Annee":
                                    if (ModifFiche.Value != "")
                                    {
                                        if (ModifFiche.Value != "Non renseigné")
                                        {
                                            DonneesFiche.Remove("Annee");
                                            DonneesFiche.Add("Annee", ModifFiche.Value);
                                        }
                                        else
                                        {
                                            DonneesFiche.Remove("Annee");
                                            // A reset year is stored as "0", which is what the
                                            // record branch of Construction_Nom_Fichier tests for.
                                            DonneesFiche.Add("Annee", "0");
                                        }
                                    }

                                    break;
                                case "Nature":
                                    if (ModifFiche.Value != "")
                                    {
                                        if (ModifFiche.Value != "Non renseigné")
                                        {
                                            DonneesFiche.Remove("Nat");
                                            DonneesFiche.Add("Nat", ModifFiche.Value);
                                        }
                                        else
                                        {
                                            DonneesFiche.Remove("Nat");
                                            DonneesFiche.Add("Nat", "N{}");
                                        }
                                    }

                                    break;
                                case "Collection":
                                    if (ModifFiche.Value != "")
                                    {
                                        if (ModifFiche.Value != "Non renseigné")
                                        {
                                            DonneesFiche.Remove("Collec");
                                            DonneesFiche.Add("Collec", ModifFiche.Value);
                                        }
                                        else
                                        {
                                            DonneesFiche.Remove("Collec");
                                            // A reset collection is stored as the literal "Co{}".
                                            DonneesFiche.Add("Collec", "Co{}");
                                        }
                                    }

                                    break;
                                case "Gisement":
                                    if (ModifFiche.Value != "")
                                    {
                                        if (ModifFiche.Value != "Non renseigné")
                                        {
                                            DonneesFiche.Remove("Gis");
                                            DonneesFiche.Add("Gis", ModifFiche.Value);
                                        }
                                        else
                                        {
                                            DonneesFiche.Remove("Gis");
                                            DonneesFiche.Add("Gis", "G{}");
                                        }
                                    }

                                    break;
                                case "Tag1":
                                    if (ModifFiche.Value!="")
                                    {
                                        if (ModifFiche.Value != "Non renseigné")
                                        {
                                            DonneesFiche.Remove("Tag1");
                                            DonneesFiche.Add("Tag1", ModifFiche.Value);
                                        }
                                        else
                                        {
                                            DonneesFiche.Remove("Tag1");
                                            // A reset tag is stored as an empty string, with no
                                            // placeholder.
                                            DonneesFiche.Add("Tag1", "");

                                        }
                                    }
                                    
                                    break;

                                case "Tag2":
                                    if (ModifFiche.Value != "")
                                    {
                                        if (ModifFiche.Value != "Non renseigné")
                                        {
                                            DonneesFiche.Remove("Tag2");
                                            DonneesFiche.Add("Tag2", ModifFiche.Value);
                                        }
                                        else
                                        {
                                            DonneesFiche.Remove("Tag2");
                                            DonneesFiche.Add("Tag2", "");

                                        }
                                    }

                                    break;
                                case "Tag3":
                                    if (ModifFiche.Value != "")
                                    {
                                        if (ModifFiche.Value != "Non renseigné")
                                        {
                                            DonneesFiche.Remove("Tag3");
                                            DonneesFiche.Add("Tag3", ModifFiche.Value);
                                        }
                                        else
                                        {
                                            DonneesFiche.Remove("Tag3");
                                            DonneesFiche.Add("Tag3", "");

                                        }
                                    }

                                    break;
                                case "Tag4":
                                    if (ModifFiche.Value != "")
                                    {
                                        if (ModifFiche.Value != "Non renseigné")
                                        {
                                            DonneesFiche.Remove("Tag4");
                                            DonneesFiche.Add("Tag4", ModifFiche.Value);
                                        }
                                        else
                                        {
                                            DonneesFiche.Remove("Tag4");
                                            DonneesFiche.Add("Tag4", "");

                                        }
                                    }

                                    break;
                                case "Tag5":
                                    if (ModifFiche.Value != "")
                                    {
                                        if (ModifFiche.Value != "Non renseigné")
                                        {
                                            DonneesFiche.Remove("Tag5");
                                            DonneesFiche.Add("Tag5", ModifFiche.Value);
                                        }
                                        else
                                        {
                                            DonneesFiche.Remove("Tag5");
                                            DonneesFiche.Add("Tag5", "");

                                        }
                                    }

                                    break;
                                case "DimV":
                                    if (ModifFiche.Value != "")
                                    {
                                        if (ModifFiche.Value != "Non renseigné")
                                        {
                                            DonneesFiche.Remove("DimV");
                                            DonneesFiche.Add("DimV", ModifFiche.Value);
                                        }
                                        else
                                        {
                                            DonneesFiche.Remove("DimV");
                                            DonneesFiche.Add("DimV", "0");

                                        }
                                    }

                                    break;
                                case "DimH":
                                    if (ModifFiche.Value != "")
                                    {
                                        if (ModifFiche.Value != "Non renseigné")
                                        {
                                            DonneesFiche.Remove("DimH");
                                            DonneesFiche.Add("DimH", ModifFiche.Value);
                                        }
                                        else
                                        {
                                            DonneesFiche.Remove("DimH");
                                            DonneesFiche.Add("DimH", "0");

                                        }
                                    }

                                    break;
                            }

                        }
                        // Only a file whose reference equals the one just before it is not saved
                        // again. References that repeat but are not adjacent are saved each time.
                        if (CleCatalogue == CleCatAncien)
                        {
                            NbMemeFiche++;
                        }
                        else
                        {
                            // EnregistrementFiche saves from the shared CleCatalogue and
                            // DonneesFiche, both set for this file above.
                            EnregistrementFiche();
                        }
                        // The reference is remembered for the repeat check on the next file.
                        CleCatAncien = CleCatalogue;
                        PGValue++;
                        BackWorkerSequence.ReportProgress(PGValue);
                    }


                    break;
            #endregion Modification des fiches

                #region Cas Renommage des fichiers
            case "Renommage":
                frmPgBar.SetEtapeLabel("Renommage des fichiers");

                // ListFicIndice gets one entry per file in list order: the numbered path returned
                // by Rename_Fichier, or null when no numbering was needed or the rename did not
                // happen.
                ListFicIndice.Clear();
                foreach (string ficName in ListFichiers)
                {
                    CleCatalogue = ExtractNumRefCatalogue(ficName);
                    SQL_Charge_Dataset_Items(CleCatalogue);
                    // Loading the record and running Extraire must happen before
                    // Construction_Nom_Fichier, which reads both the dataset and ExtraireTableau.
                    // Each file is read from its own name, whatever file is on display.
                    ImageValide = true; Extraire(ficName); Traitement_Tableau();
                    // The new name is built from the state loaded just above for this same file.
                    string NomFichierModifie = Construction_Nom_Fichier(ficName);
                    Console.WriteLine("Ancien : " + ficName); Console.WriteLine("Nouveau : " + NomFichierModifie);

                    // The rename result is stored even when it is null, so positions in
                    // ListFicIndice still line up with ListFichiers.
                    ListFicIndice.Add(Rename_Fichier(NomFichierModifie, ficName));

                    PGValue++;
                    BackWorkerSequence.ReportProgress(PGValue);
                }

                break;

            #endregion Cas Renommage des fichiers

                #region Cas d'Inversion des dimensions

            case "Inversion":

                // The DetailTag setting is compared without accents or case. File names containing
                // it are counted but not checked.
                string TagDetail = Lit_Config("DetailTag");
                TagDetail = RemoveDiacritics(TagDetail).ToLower();

                ListFicIndice.Clear();
                foreach (string ficName in ListFichiers)
                {
                    string NomSansAccents = RemoveDiacritics(ficName).ToLower();
                    // An empty tag is contained in every name, so every file would be skipped.
                    if (NomSansAccents.Contains(TagDetail))
                    {
                        
                    }
                    else
                    {
                        CleCatalogue = ExtractNumRefCatalogue(ficName);
                        SQL_Charge_Dataset_Items(CleCatalogue);
                        // The image path is built from the text of the tree's root node, not from
                        // the PathCatalogue setting.
                        string FileName = Path.Combine(arbreRepertoire.Nodes[0].Text, ficName);
                        // The record must have a row with integer dimensions. With no row, or with
                        // a value that does not parse as an integer, the exception is not caught
                        // here and ends the batch.
                        int DimVtmp = int.Parse(artcollectionDataSet.Tables["Items"].Rows[0]["DimensionV"].ToString());
                        int DimHtmp = int.Parse(artcollectionDataSet.Tables["Items"].Rows[0]["DimensionH"].ToString());
                        // Dimensions that are zero or equal cannot show an orientation, so those
                        // records are not touched.
                        if (DimVtmp != 0 && DimHtmp != 0 && DimVtmp != DimHtmp)
                        {
                            //Déterminer si la fiche est à l'envers ou à l'endroit si ses dimension ne sont pas rectangulaires.

                            FileStream fs = null;
                            try
                            {
                                fs = new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                                Image img = Image.FromStream(fs);

                                // A landscape image with a stored height greater than its width
                                // gets the two values swapped. For example, a 4000×3000 image with
                                // DimV 80 and DimH 60 is stored as DimV 60 and DimH 80.
                                if (img.Width > img.Height)
                                {
                                    //Largeur > Hauteur
                                    if (DimVtmp > DimHtmp)
                                    {
                                        //La largeur visible est plus petite que la hauteur dimensionnée. DONC fiche à inverser
                                        int Tampon = DimVtmp;
                                        DimVtmp = DimHtmp;
                                        DimHtmp = Tampon;
                                        // The swapped values are written for the current
                                        // CleCatalogue, and the file is added to ListFicIndice.
                                        // Only swapped files are listed.
                                        Enregistrement_Dimensions(DimVtmp, DimHtmp);
                                        ListFicIndice.Add(ficName);
                                    }
                                }
                                else
                                {
                                    //Hauteur > Largeur
                                    if (DimHtmp > DimVtmp)
                                    {
                                        //La largeur visible est plus petite que la hauteur dimensionnée. DONC fiche à inverser
                                        int Tampon = DimHtmp;
                                        // Square images land in this branch too. A portrait image
                                        // with DimV 60 and DimH 80 is stored as DimV 80 and DimH
                                        // 60.
                                        DimHtmp = DimVtmp;
                                        DimVtmp = Tampon;
                                        Enregistrement_Dimensions(DimVtmp, DimHtmp);
                                        ListFicIndice.Add(ficName);
                                    }
                                }
                                // On the normal path, the image is disposed before the stream is
                                // closed.
                                img.Dispose();
                                fs.Close();
                                fs.Dispose();

                            }
                            catch (Exception ex) when (ex is OutOfMemoryException || ex is ArgumentException)
                            {
                                // An unreadable image is left alone, since its orientation cannot
                                // be checked; the next files are still processed.
                                if (fs != null) fs.Close();
                            }
                            catch (Exception)
                            {
                                // Any other error, such as a missing file or a failed update,
                                // closes the stream and propagates, which ends the worker.
                                if (fs != null) fs.Close();
                                throw;
                            }

                        }
                    }

                    //Une fois le traitement terminé on incrémente le compteur, on le met à jour sur la barre de progression et on loopt.
                    PGValue++;
                    BackWorkerSequence.ReportProgress(PGValue);
                }
            break;

            #endregion Cas d'Inversion des dimensions

            }
        }
        //
        //############# Mise à jour de la progression de l'attente longue  #####################
        private void BackWorkerSequence_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The value is the running file count, which fits because the bar's maximum was set to
            // the number of files.
            frmPgBar.SetProgressBarValue(e.ProgressPercentage);
        }
        //
        //############# Cloture de l'action de traitement long ################
        private void BackWorkerSequence_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // This handler also runs after DoWork throws. It only resets the counter and closes
            // the progress form.
            PGValue = 0;
            frmPgBar.Close();
        }
        //
        //############# Fonctions de l'Arbre - Selection des rangés  ##################
        private void arbreRepertoire_Click(object sender, EventArgs e)
        {
            // A click acts only when at least two nodes are selected, so single-selection clicks
            // are left to other handlers.
            if (arbreRepertoire.SelectedNodes.Count < 2) return;
            // The hovered node is looked up by index among the root's children. Hovering the root
            // itself gives index 0, which points to the first child.
            if (arbreRepertoire.SelectedNodes.Contains(arbreRepertoire.Nodes[0].Nodes[ArbreHoverIndex]))
            {
                ArbreRepertoire_Selection(ArbreHoverText, ArbreHoverIndex);
            }
            else
            {
                // When the hovered node is not part of the selection, the selection is cleared and
                // rebuilt through Select_Items_IMAGES_TreeView. The multi-select icons are then
                // refreshed.
                arbreRepertoire.SelectedNodes.Clear();
                Select_Items_IMAGES_TreeView();
                arbreRepertoire_Icones_Multiselect();
            }
        }

        private void arbreRepertoire_NodeMouseHover(object sender, TreeNodeMouseHoverEventArgs e)
        {
            // Text and index of the hovered node are kept for the click handler, and are also
            // shown in the two labels.
            ArbreHoverText = e.Node.Text;
            ArbreHoverIndex = e.Node.Index;
            HoverTextLabel.Text = ArbreHoverText;
            HoverIndexLabel.Text = ArbreHoverIndex.ToString();

            // Hovering over a node that is already selected runs the same selection step as the
            // click handler.
            if (arbreRepertoire.SelectedNodes.Contains(arbreRepertoire.Nodes[0].Nodes[ArbreHoverIndex]))
            {
                ArbreRepertoire_Selection(ArbreHoverText, ArbreHoverIndex);
            }
        }
        //############# Traitement du clic sur le menu file - récents ##################
        private void MainMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        #region Traitements des fichiers de Catalogues Simples

        //############# Nouveau Catalogue - Simple ##########################
        //
        //
        private void nouveauCatalogueToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Vérification que le catalogue actuel n'a pas été modifié
            // OUI : demander s'il doit être enregistré

            string SauveCatalogueBool = Lit_Config("DoitSauvegarder");
            // The question is asked only when DoitSauvegarder is exactly "Vrai". Yes saves first,
            // No goes on without saving, and Cancel stops the new catalogue.
            if (SauveCatalogueBool == "Vrai")
            {
                //Demander confirmation pour enregistrer les modification dans un fichier .cat
                string Message = "Voulez-vous enregistrer le catalogue actuel ?";
                string Caption = "Nouveau catalogue";

                DialogResult result = FlexibleMessageBox.Show(Message, Caption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                // A Yes answer saves and then still creates the new catalogue.
                if (result == DialogResult.Yes)
                {
                    Enregistrer_Cat();
                }

                // Only Cancel returns early here; No falls through to the folder dialog.
                if (result == DialogResult.Cancel)
                {
                    return;
                }
            }


            // On doit choisir le répertoire des images !
            var newInitform = new InitForm("Répertoire des images...", "Nouveau Catalogue");
            // The dialog keeps the width it was scaled to and loses the height of the hidden CatPanel
            // (82 px at 100 %).
            newInitform.Size = new Size(newInitform.Width, newInitform.Height - 82);
            // With CatPanel hidden, the inner panel loses 81 px so the dialog has no empty gap.
            newInitform.CatPanel.Visible = false;
            // The inner panel is shrunk by 81 px, one pixel less than the 82 px taken off the
            // dialog.
            newInitform.panel1.Size = new Size(newInitform.panel1.Width, newInitform.panel1.Height - 81);
            newInitform.RepPanel.BackColor = Color.Cornsilk;
            newInitform.RepPanel.BorderStyle = BorderStyle.None;



            // Closing with Cancel leaves everything as it was. Any other result goes ahead, but
            // only if PathCatalogue is then non-empty.
            if (newInitform.ShowDialog() == DialogResult.Cancel)
            {
            }
            else
            {

                //On clean la config active en fonction du répertoire des images si la sélection est valide
                string repImages;
                repImages = Lit_Config("PathCatalogue");
                if (repImages != "" && repImages != null)
                {
                    //Récupération des Tag, Projet, des codes de listes
                    SortedList<string, string> ConfigActive = new SortedList<string, string>();
                    // Every key returned by Recup_Data_Config(true) is removed from appSettings,
                    // so that list decides which settings are cleared.
                    ConfigActive = Recup_Data_Config(true);

                    //Remise à zéro des paramètres
                    //Fin version V0.4.0 : Utilisation de la méthode Remove de Configurations au lieu de ClearSection

                    Configuration configManager =
                          ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                    ConfigurationSection section = configManager.GetSection("appSettings");

                    foreach (KeyValuePair<string, string> de in ConfigActive)
                    {
                        // Removing a key that is not present does nothing, so no error arises.
                        configManager.AppSettings.Settings.Remove(de.Key);
                    }

                    // Only the modified entries are written back. RefreshSection then makes later
                    // reads see the cleared values rather than cached ones.
                    configManager.Save(ConfigurationSaveMode.Modified);
                    ConfigurationManager.RefreshSection("appSettings");
                    // The detail tag is set back to its start value
                    Ecrit_Config("DetailTag", "Détail");

                    //Suppression de tous les enregistrement dans la bdd active
                    connexion = CreateConnection();

                    using (SQLiteCommand tuneCommand = connexion.CreateCommand())
                    {
                        // Every row of Items is deleted, whatever catalogue it came from.
                        tuneCommand.CommandText = "DELETE FROM Items";
                        tuneCommand.ExecuteNonQuery();
                    }

                    //VACCUUM pour lancer l'optim de la table
                    using (SQLiteCommand tuneCommand = connexion.CreateCommand())
                    {
                        // VACUUM rebuilds the database file after the mass delete. SQLite does not
                        // allow it inside an open transaction.
                        tuneCommand.CommandText = "vacuum;";
                        tuneCommand.ExecuteNonQuery();
                    }

                    // After the reset, the views are refreshed and the proposed-name field is
                    // cleared.
                    Refresh_All();
                    PropNomFichierTxt.Text = "";
                    Proposition_Nom_Fichier(null);
                    EgauxPicture.Visible = false;

                    string NewRepImage = Lit_Config("PathCatalogue");

                    // The title shows "Sans nom", the same text that Enregistrer_Cat treats as an
                    // unnamed catalogue when it finds it in ActifCat.
                    this.Text = "ZenleNix - " + NewRepImage + "  --  Catalogue : Sans nom";
                    // The asterisk is added only once, because the check looks for an existing one
                    // first.
                    if (Lit_Config("DoitSauvegarder") == "Vrai")
                    {
                        int TamponIndex = this.Text.IndexOf("*");
                        if (TamponIndex == -1) this.Text = this.Text + "*";
                    }
                }
            }

        }

        //############# Enregistrement du catalogue #########################
        private void Enregistrer_Cat()
        {
            #region Enregistrement du fichier zcat
            // IndexTampon is reused below to cut the ".zcat" extension off the catalogue path.
            int IndexTampon = 0;
            string CatPath;
            string DBPath;
            string PrefPath;
            SortedList<string, string> ArboData = new SortedList<string, string>();
            DateTime localDate = DateTime.Now;
            // The time of day is formatted as HHmmss, so a save at 14:05:09 gives the suffix
            // "140509".
            string HeureFichier = localDate.ToString("HHmmss");
            
            CatPath = Lit_Config("ActifCat");

            // A catalogue with no file yet, including one named "Sans nom", goes to Save As
            // instead of Enregistrer_Cat writing anything itself.
            if (CatPath == null || CatPath == "" || CatPath == "Sans nom")
            {
                Enregistrer_Cat_Sous();
            }
            else
            {


                //On sauve le chemin du fichier courant (si tout se passe bien...)
                Ecrit_Config("ActifCat", CatPath);

                #region Faire le sauvegardage BdD
                try
                {
                    // File.Delete raises no error for a file that does not exist, but throws
                    // DirectoryNotFoundException when its folder is gone.
                    DBPath = Lit_Config("ActiveBdD");
                    File.Delete(DBPath);
                }
                catch (NullReferenceException)
                {
                    throw;
                }
                //Cas dans lequel le répertoire du fichier de destination n'existe plus
                catch (DirectoryNotFoundException)
                {
                    // A missing folder switches to Save As and returns, before the preference file
                    // is deleted.
                    string Message = "Répertoire d'enregistrement inaccessible";
                    string Caption = "Enregistrement";

                    DialogResult result = FlexibleMessageBox.Show(Message, Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    Enregistrer_Cat_Sous();
                    return;
                }

                #endregion Faire le sauvegardage BdD

                #region Faire le sauvegardage Pref
                try
                {
                    // The preference file is deleted the same way. A missing folder here is not
                    // caught and leaves the method.
                    PrefPath = Lit_Config("ActivePref");
                    File.Delete(PrefPath);
                }
                catch (NullReferenceException)
                {
                    throw;
                }


                #endregion Faire le sauvegardage Pref

                //Sauver la pref du catalogue
                IndexTampon = CatPath.IndexOf(".zcat") + ".zcat".Length;
                // "D:\cats\marine.zcat" saved at 14:05:09 gives "D:\cats\marine_140509.zpref". A
                // path without ".zcat" gives a negative length, and Substring throws.
                string SauvePref = CatPath.Substring(0, IndexTampon - ".zcat".Length);
                SauvePref = SauvePref + "_" + HeureFichier + @".zpref";
                // The preferences are written to the timestamped file before the database and the
                // catalogue file.
                Sauve_Config(SauvePref);

                //Sauver la base des fiches
                IndexTampon = CatPath.IndexOf(".zcat") + ".zcat".Length;
                // The database copy uses the same base name and timestamp, with the .zdb
                // extension.
                string SauveBase = CatPath.Substring(0, IndexTampon - ".zcat".Length);
                SauveBase = SauveBase + "_" + HeureFichier + @".zdb";
                Sauve_BdD(SauveBase);

                //Sauver le fichier .zcat
                ArboData = Liens_Datas();
                // Liens_Datas gathers the data for the .zcat file. The MRU entry below is added
                // whatever Enr_Catalogue returned.
                bool ReponseEnr = Enr_Catalogue(ArboData, CatPath);

                //Enregistrement du fichier au menu file > récent si la sauvegarde de Cata a été effectuée
                try
                {
                    // If adding to the recent-files list fails, the entry is removed and the error
                    // text is shown.
                    MyMruList.AddFile(CatPath);
                }
                catch (Exception ex)
                {
                    // Removing the entry keeps a failed path out of the recent-files menu.
                    this.MyMruList.RemoveFile(CatPath);
                    MessageBox.Show(ex.Message);
                }

                #endregion Enregistrement du fichier zcat

                //On neutralise le flag pour ne plus demander d'enregistrer
                Ecrit_Config("DoitSauvegarder", "Faux");

                // The window title is rebuilt from the image folder and the active catalogue path.
                string RepImages = Lit_Config("PathCatalogue");

                // ActifCat is read back from the config so the title shows the path just saved.
                string CatFile = Lit_Config("ActifCat");
                // Only the file name goes into the window title.
                CatFile = Path.GetFileName(CatFile);
                //Mise à jour du Titre de la fenêtre
                this.Text = "ZenleNix - " + RepImages + "  --  Catalogue : " + CatFile + "";

            }



            


        }
        //############# Enregistrement du Catalogue #################

        private void enregistrerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu command uses the same save path as the prompt in the New catalogue command.
            Enregistrer_Cat();

        }
        #endregion Traitements des fichiers de Catalogues Simples

        #endregion
    }



}
