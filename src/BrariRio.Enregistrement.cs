/*
 * Saves the record currently shown on the form into the Items table of the SQLite database,
 * inserting it when the dataset's Items table holds no rows and updating it otherwise.
 * FlagSequence then chooses the data source: the form's edit controls for a single record, or the
 * DonneesFiche dictionary and the tag labels for a sequence. Each of the four paths builds a
 * parameterised command keyed by REF = CleCatalogue, turns blank or "Non renseigné" values into
 * SQL NULL, installs the command on itemsTableAdapter, then runs Validate and ExecuteNonQuery and
 * reports failures in a message box. The connection from CreateConnection is closed at the end of
 * each path. Only the two single-record paths confirm success and reload the records through
 * SQL_Charge_Dataset_Items and Charge_Donnees.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
using ZenleNix.Properties;

namespace ZenleNix
{
    public partial class BrariRio : Form
    {
        /// <summary>
        /// Writes the record identified by CleCatalogue and returns nothing. The outcome is visible
        /// only through message boxes and, on the single-record paths, through the reloaded form.
        /// Whether an UPDATE or an INSERT is built depends on whether the dataset's Items table
        /// currently holds rows, not on whether a row with this REF exists in the database.
        /// </summary>
        private void EnregistrementFiche()
        {
            // A negative key means there is no record to write, so the method returns before
            // CreateConnection and writes nothing. Zero is not rejected: it passes and is used as
            // REF.
            if (CleCatalogue < 0) { return; }
            // On ouvre la base 
            connexion = CreateConnection();

            // Test du nombre de fiches pour les modifications
            if (artcollectionDataSet.Tables["Items"].Rows.Count > 0)        // il existe des fiches enregistrées
            {
                // on enregistre la fiche active, si c'est une séquence il faut appuyer sur modifier pour enregistrer les fiches de la séquence

                ///////////   Modif d'une fiche (pas une séquence)
                if (!FlagSequence)
                {
                    // On vérifie les données en entrée
                    int numFiche = CleCatalogue;
                    // For the numeric fields, text that parses is stored as is ("120" gives 120).
                    // Empty text gives 0. Any other text, such as "12cm" or " 12 ", or a number
                    // outside the int range, gives null, which is written as NULL.
                    int? DimV;
                    // Worked cases: "120" gives 120, "" gives 0, "12cm" throws FormatException and
                    // gives null, and "3000000000" throws OverflowException and gives null. The
                    // empty test reads the raw Text, so text made only of spaces fails to parse,
                    // is not "", and ends as null, which is written as NULL.
                    try { DimV = int.Parse(ModifDimV.Text); }
                    catch (Exception ex) when (ex is FormatException || ex is OverflowException) { DimV = null; if (ModifDimV.Text == "") DimV = 0; }

                    // int.Parse accepts white space around the digits and a leading sign, so " 12
                    // " gives 12 and "-3" gives -3. No range check follows, so a negative
                    // dimension is written as it is.
                    int? DimH;
                    try { DimH = int.Parse(ModifDimH.Text); }
                    catch (Exception ex) when (ex is FormatException || ex is OverflowException) { DimH = null; if (ModifDimH.Text == "") DimH = 0; }

                    // The year follows the same rule as the dimensions: "1998" gives 1998, ""
                    // gives 0 (written as the number 0, not NULL), and "vers 1900" gives NULL. Any
                    // int value is accepted, with no bounds.
                    int? Annee;
                    try { Annee = int.Parse(ModifAnnee.Text); }
                    catch (Exception ex) when (ex is FormatException || ex is OverflowException) { Annee = null; if (ModifAnnee.Text == "") Annee = 0; }

                    // The placeholder is chosen from the raw Text, but the trimmed value is what
                    // gets stored. "" becomes "T{}", which is written literally. "   " trims to
                    // "", misses the placeholder and is turned into NULL at the parameter step
                    // below.
                    string titre = ModifTitre.Text.Trim();
                    if (ModifTitre.Text == "") titre = "T{}";

                    // The colours get neither a placeholder nor an empty test. Trim returns a
                    // string, never null, so the null checks on the colour parameters do not fire
                    // on this path, and an empty colour box is written as an empty string rather
                    // than NULL.
                    string coul1 = ModifCouleur1Txt.Text.Trim();
                    string coul2 = ModifCouleur2Txt.Text.Trim();
                    string coul3 = ModifCouleur3Txt.Text.Trim();
                    // The collection works like the title: "" gives the stored placeholder "Co{}",
                    // while text made only of spaces trims to "" and becomes NULL at the
                    // Collection parameter.
                    string collec = ModifComboCollec.Text.Trim();
                    if (ModifComboCollec.Text == "") collec = "Co{}";
                    // Série, catégorie, nature and gisement each get their own placeholder when
                    // the raw box is empty. These placeholders are neither "" nor "Non renseigné",
                    // so they reach the database as text. Choosing "Non renseigné" in the combo
                    // gives NULL instead.
                    string serie = ModifComboSerie.Text.Trim();
                    if (ModifComboSerie.Text == "") serie = "S{}";
                    string cat = ModifComboCat.Text.Trim();
                    if (ModifComboCat.Text == "") cat = "C{}";
                    string nature = ModifComboNat.Text.Trim();
                    if (ModifComboNat.Text == "") nature = "N{}";
                    string gis = ModifComboGis.Text.Trim();
                    if (ModifComboGis.Text == "") gis = "G{}";
                    // The tags are trimmed with no placeholder, so an empty or blank tag box ends
                    // as NULL at its parameter.
                    string tag1 = ModifTag1Txt.Text.Trim();
                    string tag2 = ModifTag2Txt.Text.Trim();
                    string tag3 = ModifTag3Txt.Text.Trim();
                    string tag4 = ModifTag4Txt.Text.Trim();
                    string tag5 = ModifTag5Txt.Text.Trim();

                    // Commande sqlite
                    SQLiteCommand Commande = new SQLiteCommand("UPDATE Items SET Serie = @Serie, Titre = @Titre, Gisement = @Gisement, Categorie = @Categorie , Nature=@Nature, Couleur1 = @Couleur1, Couleur2 = @Couleur2, Couleur3 = @Couleur3, DimensionV = @DimensionV, DimensionH = @DimensionH, Annee = @Annee, Tag1 = @Tag1, Tag2 = @Tag2, Tag3 = @Tag3, Tag4 = @Tag4, Tag5 = @Tag5, Collection = @Collection  WHERE REF = @REF", connexion);

                    // REF is the only WHERE condition, so the UPDATE touches only the row whose
                    // REF equals CleCatalogue. If no row matches, ExecuteNonQuery changes nothing
                    // and raises no error, and the success message is still shown.
                    Commande.Parameters.Add("@REF", DbType.Int32);
                    Commande.Parameters["@REF"].Value = numFiche;
                    // Each parameter is first given its value and then overwritten with DBNull
                    // when it meets the blank rule. The overwrite must stay after the assignment,
                    // or the NULL would be lost.
                    Commande.Parameters.Add("@Titre", DbType.String);
                    Commande.Parameters["@Titre"].Value = titre;
                    if (titre == null || titre == "") { Commande.Parameters["@Titre"].Value = DBNull.Value; }
                    Commande.Parameters.Add("@Serie", DbType.String);
                    Commande.Parameters["@Serie"].Value = serie;
                    // "Non renseigné" counts as no value only for Serie, Categorie, Nature and
                    // Gisement. The Collection test below checks only null and "", so a collection
                    // named "Non renseigné" is stored as text.
                    if (serie == null || serie == "" || serie == "Non renseigné") { Commande.Parameters["@Serie"].Value = DBNull.Value; }
                    Commande.Parameters.Add("@Categorie", DbType.String);
                    Commande.Parameters["@Categorie"].Value = cat;
                    if (cat == null || cat == "" || cat == "Non renseigné") { Commande.Parameters["@Categorie"].Value = DBNull.Value; }
                    Commande.Parameters.Add("@Nature", DbType.String);
                    Commande.Parameters["@Nature"].Value = nature;
                    if (nature == null || nature == "" || nature == "Non renseigné") { Commande.Parameters["@Nature"].Value = DBNull.Value; }
                    Commande.Parameters.Add("@Gisement", DbType.String);
                    Commande.Parameters["@Gisement"].Value = gis;
                    if (gis == null || gis == "" || gis == "Non renseigné") { Commande.Parameters["@Gisement"].Value = DBNull.Value; }
                    Commande.Parameters.Add("@Couleur1", DbType.String);
                    Commande.Parameters["@Couleur1"].Value = coul1;
                    if (coul1 == null) { Commande.Parameters["@Couleur1"].Value = DBNull.Value; }
                    Commande.Parameters.Add("@Couleur2", DbType.String);
                    Commande.Parameters["@Couleur2"].Value = coul2;
                    if (coul2 == null) { Commande.Parameters["@Couleur2"].Value = DBNull.Value; }
                    Commande.Parameters.Add("@Couleur3", DbType.String);
                    Commande.Parameters["@Couleur3"].Value = coul3;
                    if (coul3 == null) { Commande.Parameters["@Couleur3"].Value = DBNull.Value; }
                    // A nullable int with no value boxes to a null reference, not to DBNull. The
                    // next line replaces it with DBNull.Value so that the provider writes SQL
                    // NULL.
                    Commande.Parameters.Add("@DimensionV", DbType.Int32);
                    Commande.Parameters["@DimensionV"].Value = DimV;
                    if (DimV == null) { Commande.Parameters["@DimensionV"].Value = DBNull.Value; }
                    Commande.Parameters.Add("@DimensionH", DbType.Int32);
                    Commande.Parameters["@DimensionH"].Value = DimH;
                    if (DimH == null) { Commande.Parameters["@DimensionH"].Value = DBNull.Value; }
                    Commande.Parameters.Add("@Annee", DbType.Int32);
                    Commande.Parameters["@Annee"].Value = Annee;
                    if (Annee == null) { Commande.Parameters["@Annee"].Value = DBNull.Value; }
                    Commande.Parameters.Add("@Tag1", DbType.String);
                    Commande.Parameters["@Tag1"].Value = tag1;
                    if (tag1 == null || tag1 == "") { Commande.Parameters["@Tag1"].Value = DBNull.Value; }
                    Commande.Parameters.Add("@Tag2", DbType.String);
                    Commande.Parameters["@Tag2"].Value = tag2;
                    if (tag2 == null || tag2 == "") { Commande.Parameters["@Tag2"].Value = DBNull.Value; }
                    Commande.Parameters.Add("@Tag3", DbType.String);
                    Commande.Parameters["@Tag3"].Value = tag3;
                    if (tag3 == null || tag3 == "") { Commande.Parameters["@Tag3"].Value = DBNull.Value; }
                    Commande.Parameters.Add("@Tag4", DbType.String);
                    Commande.Parameters["@Tag4"].Value = tag4;
                    if (tag4 == null || tag4 == "") { Commande.Parameters["@Tag4"].Value = DBNull.Value; }
                    Commande.Parameters.Add("@Tag5", DbType.String);
                    Commande.Parameters["@Tag5"].Value = tag5;
                    if (tag5 == null || tag5 == "") { Commande.Parameters["@Tag5"].Value = DBNull.Value; }
                    Commande.Parameters.Add("@Collection", DbType.String);
                    Commande.Parameters["@Collection"].Value = collec;
                    if (collec == null || collec == "") { Commande.Parameters["@Collection"].Value = DBNull.Value; }

                    // The builder is bound to itemsTableAdapter, and this REF-specific command
                    // becomes the adapter's UpdateCommand, so any update the adapter later
                    // performs uses this statement. The row itself is written by the direct
                    // ExecuteNonQuery below.
                    builderItems = new SQLiteCommandBuilder(itemsTableAdapter);
                    builderItems.DataAdapter = itemsTableAdapter;
                    itemsTableAdapter.UpdateCommand = Commande;

                    // Execution de la mise à jour 
                    try
                    {
                        // Validation 
                        this.Validate();
                        // Mise à jour 
                        Commande.ExecuteNonQuery();
                        // Reached only when ExecuteNonQuery returns without throwing. For
                        // CleCatalogue 42 this shows "Fiche N° 42 mise à jour.", whatever number
                        // of rows was affected. Validate runs inside the same try, so an exception
                        // raised during validation also ends in the failure box.
                        MessageBox.Show("Fiche N° " + numFiche.ToString() + " mise à jour.");
                    }
                    catch (Exception ex)
                    {
                        // The body gives the cause under "La mise à jour a échoué.".
                        MessageBox.Show("La mise à jour a échoué.\n" + ex.Message, "Enregistrement");
                    }
                    // on ferme la connexion
                    connexion.Close();
                    // on recharge les fiches
                    SQL_Charge_Dataset_Items(CleCatalogue);
                    // These steps sit outside the try, so they run after a failure as well. The
                    // connection is closed first, then the Items records are reloaded from the
                    // database for CleCatalogue, and Charge_Donnees refreshes the form from what
                    // was actually stored.
                    Charge_Donnees();
                }
                ///////////   Modif d'une séquence (toutes les fiches sont modifiées quelque soit leur valeur
                else
                {
                    // On vérifie les données en entrée
                    int numFiche = CleCatalogue;
                    // Precondition: DonneesFiche must hold "DimV", "DimH" and "Annee" as integer
                    // text. A missing key throws KeyNotFoundException and text such as "" throws
                    // FormatException. Neither is caught, so the method exits here before any
                    // command is built. When parsing succeeds the values are never null, so the
                    // DBNull steps for these three fields do not fire on this path.
                    int? DimV = int.Parse(DonneesFiche["DimV"]);
                    int? DimH = int.Parse(DonneesFiche["DimH"]);
                    int? annee = int.Parse(DonneesFiche["Annee"]);
                    // This path reads the keys "Titre", "Collec", "Serie", "Cat", "Nat", "Gis",
                    // "Tag1" to "Tag5" and "Couleur1" to "Couleur3". Each missing key throws
                    // KeyNotFoundException out of the method. The sequence-insert path reads
                    // "Collection", "Categorie", "Nature" and "Gisement" instead, and takes its
                    // tags from labels.
                    string titre = DonneesFiche["Titre"];
                    string collec = DonneesFiche["Collec"];
                    string serie = DonneesFiche["Serie"];
                    string cat = DonneesFiche["Cat"];
                    string nature = DonneesFiche["Nat"];
                    string gis = DonneesFiche["Gis"];
                    string tag1 = DonneesFiche["Tag1"];
                    string tag2 = DonneesFiche["Tag2"];
                    string tag3 = DonneesFiche["Tag3"];
                    string tag4 = DonneesFiche["Tag4"];
                    string tag5 = DonneesFiche["Tag5"];
                    string coul1 = DonneesFiche["Couleur1"];
                    string coul2 = DonneesFiche["Couleur2"];
                    string coul3 = DonneesFiche["Couleur3"];

                    // Commande sqlite
                    SQLiteCommand Commande = new SQLiteCommand("UPDATE Items SET Serie = @Serie, Titre = @Titre, Gisement = @Gisement, Categorie = @Categorie , Nature=@Nature, Couleur1 = @Couleur1, Couleur2 = @Couleur2, Couleur3 = @Couleur3, DimensionV = @DimensionV, DimensionH = @DimensionH, Annee = @Annee, Tag1 = @Tag1, Tag2 = @Tag2, Tag3 = @Tag3, Tag4 = @Tag4, Tag5 = @Tag5, Collection = @Collection  WHERE REF = @REF", connexion);

                    Commande.Parameters.Add("@REF", DbType.Int32);
                    Commande.Parameters["@REF"].Value = numFiche;
                    Commande.Parameters.Add("@Titre", DbType.String);
                    // On this path the title is bound exactly as read from the dictionary. There
                    // is no placeholder and no empty-to-NULL step, unlike the single-record paths.
                    Commande.Parameters["@Titre"].Value = titre;
                    Commande.Parameters.Add("@Serie", DbType.String);
                    Commande.Parameters["@Serie"].Value = serie;
                    if (serie == null || serie == "" || serie == "Non renseigné") { Commande.Parameters["@Serie"].Value = DBNull.Value; }
                    Commande.Parameters.Add("@Categorie", DbType.String);
                    Commande.Parameters["@Categorie"].Value = cat;
                    if (cat == null || cat == "" || cat == "Non renseigné") { Commande.Parameters["@Categorie"].Value = DBNull.Value; }
                    Commande.Parameters.Add("@Nature", DbType.String);
                    Commande.Parameters["@Nature"].Value = nature;
                    if (nature == null || nature == "" || nature == "Non renseigné") { Commande.Parameters["@Nature"].Value = DBNull.Value; }
                    Commande.Parameters.Add("@Gisement", DbType.String);
                    Commande.Parameters["@Gisement"].Value = gis;
                    if (gis == null || gis == "" || gis == "Non renseigné") { Commande.Parameters["@Gisement"].Value = DBNull.Value; }
                    Commande.Parameters.Add("@Couleur1", DbType.String);
                    Commande.Parameters["@Couleur1"].Value = coul1;
                    // Colours come from the dictionary here, so a stored null becomes DBNull. An
                    // empty string is still written as an empty string.
                    if (coul1 == null) { Commande.Parameters["@Couleur1"].Value = DBNull.Value; }
                    Commande.Parameters.Add("@Couleur2", DbType.String);
                    Commande.Parameters["@Couleur2"].Value = coul2;
                    if (coul2 == null) { Commande.Parameters["@Couleur2"].Value = DBNull.Value; }
                    Commande.Parameters.Add("@Couleur3", DbType.String);
                    Commande.Parameters["@Couleur3"].Value = coul3;
                    if (coul3 == null) { Commande.Parameters["@Couleur3"].Value = DBNull.Value; }
                    Commande.Parameters.Add("@DimensionV", DbType.Int32);
                    Commande.Parameters["@DimensionV"].Value = DimV;
                    if (DimV == null) { Commande.Parameters["@DimensionV"].Value = DBNull.Value; }
                    Commande.Parameters.Add("@DimensionH", DbType.Int32);
                    Commande.Parameters["@DimensionH"].Value = DimH;
                    if (DimH == null) { Commande.Parameters["@DimensionH"].Value = DBNull.Value; }
                    Commande.Parameters.Add("@Annee", DbType.Int32);
                    Commande.Parameters["@Annee"].Value = annee;
                    if (annee == null) { Commande.Parameters["@Annee"].Value = DBNull.Value; }
                    Commande.Parameters.Add("@Tag1", DbType.String);
                    Commande.Parameters["@Tag1"].Value = tag1;
                    if (tag1 == null || tag1 == "") { Commande.Parameters["@Tag1"].Value = DBNull.Value; }
                    Commande.Parameters.Add("@Tag2", DbType.String);
                    Commande.Parameters["@Tag2"].Value = tag2;
                    if (tag2 == null || tag2 == "") { Commande.Parameters["@Tag2"].Value = DBNull.Value; }
                    Commande.Parameters.Add("@Tag3", DbType.String);
                    Commande.Parameters["@Tag3"].Value = tag3;
                    if (tag3 == null || tag3 == "") { Commande.Parameters["@Tag3"].Value = DBNull.Value; }
                    Commande.Parameters.Add("@Tag4", DbType.String);
                    Commande.Parameters["@Tag4"].Value = tag4;
                    if (tag4 == null || tag4 == "") { Commande.Parameters["@Tag4"].Value = DBNull.Value; }
                    Commande.Parameters.Add("@Tag5", DbType.String);
                    Commande.Parameters["@Tag5"].Value = tag5;
                    if (tag5 == null || tag5 == "") { Commande.Parameters["@Tag5"].Value = DBNull.Value; }
                    Commande.Parameters.Add("@Collection", DbType.String);
                    Commande.Parameters["@Collection"].Value = collec;
                    if (collec == null || collec == "") { Commande.Parameters["@Collection"].Value = DBNull.Value; }

                    // This wiring is the same as on the single-record path: the adapter's
                    // UpdateCommand becomes this command, but the write itself is the
                    // ExecuteNonQuery below.
                    builderItems = new SQLiteCommandBuilder(itemsTableAdapter);
                    builderItems.DataAdapter = itemsTableAdapter;
                    itemsTableAdapter.UpdateCommand = Commande;

                    // Execution de la mise à jour 
                    try
                    {
                        // Validation 
                        this.Validate();
                        // Mise à jour 
                        Commande.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        // On this path only failure is reported. Success shows nothing, and no
                        // reload follows, so the form keeps its current data until something else
                        // reloads it.
                        MessageBox.Show("La mise à jour a échoué.\n" + ex.Message, "Enregistrement");
                    }
                } // fin traitement séquence
                // on ferme la connexion
                connexion.Close();
                return;
            } // fin de modif de fiches

            //////////////////////////////////
            ///// Création d'une nouvelle fiche
            else {
                ////////////////// Nouvelle fiche
                // On vérifie les données en entrée et on remplit la fiche sinon avec les données récupérées
                if (!FlagSequence)
                {
                    // on recupere les données du formulaire

                    int numFiche = CleCatalogue;
                    // This branch runs when the dataset's Items table is empty. The fields are
                    // parsed with the same rules as the single-record update: "" gives 0, text
                    // that does not parse gives NULL, and a number gives itself. The initial null
                    // is replaced by every outcome.
                    int? DimV = null;
                    try { DimV = int.Parse(ModifDimV.Text); }
                    catch (Exception ex) when (ex is FormatException || ex is OverflowException) { DimV = null; if (ModifDimV.Text == "") DimV = 0; }

                    int? DimH = null;
                    try { DimH = int.Parse(ModifDimH.Text); }
                    catch (Exception ex) when (ex is FormatException || ex is OverflowException) { DimH = null; if (ModifDimH.Text == "") DimH = 0; }

                    int? annee = null;
                    try { annee = int.Parse(ModifAnnee.Text); }
                    catch (Exception ex) when (ex is FormatException || ex is OverflowException) { annee = null; if (ModifAnnee.Text == "") annee = 0; }

                    // The title keeps the update-path rules: "" is stored as "T{}", while text
                    // made only of spaces becomes NULL.
                    string titre = ModifTitre.Text.Trim();
                    if (ModifTitre.Text == "") titre = "T{}";

                    string coul1 = ModifCouleur1Txt.Text.Trim();
                    string coul2 = ModifCouleur2Txt.Text.Trim();
                    string coul3 = ModifCouleur3Txt.Text.Trim();
                    string collec = ModifComboCollec.Text.Trim();
                    if (ModifComboCollec.Text == "") collec = "Co{}";
                    string serie = ModifComboSerie.Text.Trim();
                    if (ModifComboSerie.Text == "") serie = "S{}";
                    string cat = ModifComboCat.Text.Trim();
                    if (ModifComboCat.Text == "") cat = "C{}";
                    string nature = ModifComboNat.Text.Trim();
                    if (ModifComboNat.Text == "") nature = "N{}";
                    string gis = ModifComboGis.Text.Trim();
                    if (ModifComboGis.Text == "") gis = "G{}";
                    string tag1 = ModifTag1Txt.Text.Trim();
                    string tag2 = ModifTag2Txt.Text.Trim();
                    string tag3 = ModifTag3Txt.Text.Trim();
                    string tag4 = ModifTag4Txt.Text.Trim();
                    string tag5 = ModifTag5Txt.Text.Trim();

                    // Commande sqlite
                    SQLiteCommand Commande = new SQLiteCommand("INSERT INTO Items( REF, Serie, Titre, Categorie, Nature, Gisement, Couleur1, Couleur2, Couleur3, DimensionV, DimensionH, Annee, Tag1, Tag2, Tag3, Tag4, Tag5, Collection ) VALUES(@REF, @Serie, @Titre, @Categorie, @Nature, @Gisement, @Couleur1, @Couleur2, @Couleur3, @DimensionV, @DimensionH, @Annee, @Tag1, @Tag2, @Tag3, @Tag4, @Tag5, @Collection )", connexion);

                    // REF is given explicitly as CleCatalogue, so the new row is created under the
                    // current key rather than under a value chosen by the database. Any error
                    // SQLite raises for the insert surfaces in the failure message below.
                    Commande.Parameters.Add("@REF", DbType.Int32);
                    Commande.Parameters["@REF"].Value = numFiche;
                    Commande.Parameters.Add("@Titre", DbType.String);
                    Commande.Parameters["@Titre"].Value = titre;
                    if (titre == null || titre == "") { Commande.Parameters["@Titre"].Value = DBNull.Value; }
                    Commande.Parameters.Add("@Serie", DbType.String);
                    Commande.Parameters["@Serie"].Value = serie;
                    if (serie == null || serie == "" || serie == "Non renseigné") { Commande.Parameters["@Serie"].Value = DBNull.Value; }
                    Commande.Parameters.Add("@Categorie", DbType.String);
                    Commande.Parameters["@Categorie"].Value = cat;
                    if (cat == null || cat == "" || cat == "Non renseigné") { Commande.Parameters["@Categorie"].Value = DBNull.Value; }
                    Commande.Parameters.Add("@Nature", DbType.String);
                    Commande.Parameters["@Nature"].Value = nature;
                    if (nature == null || nature == "" || nature == "Non renseigné") { Commande.Parameters["@Nature"].Value = DBNull.Value; }
                    Commande.Parameters.Add("@Gisement", DbType.String);
                    Commande.Parameters["@Gisement"].Value = gis;
                    if (gis == null || gis == "" || gis == "Non renseigné") { Commande.Parameters["@Gisement"].Value = DBNull.Value; }
                    Commande.Parameters.Add("@Couleur1", DbType.String);
                    Commande.Parameters["@Couleur1"].Value = coul1;
                    if (coul1 == null) { Commande.Parameters["@Couleur1"].Value = DBNull.Value; }
                    Commande.Parameters.Add("@Couleur2", DbType.String);
                    Commande.Parameters["@Couleur2"].Value = coul2;
                    if (coul2 == null) { Commande.Parameters["@Couleur2"].Value = DBNull.Value; }
                    Commande.Parameters.Add("@Couleur3", DbType.String);
                    Commande.Parameters["@Couleur3"].Value = coul3;
                    if (coul3 == null) { Commande.Parameters["@Couleur3"].Value = DBNull.Value; }
                    Commande.Parameters.Add("@DimensionV", DbType.Int32);
                    Commande.Parameters["@DimensionV"].Value = DimV;
                    if (DimV == null) { Commande.Parameters["@DimensionV"].Value = DBNull.Value; }
                    Commande.Parameters.Add("@DimensionH", DbType.Int32);
                    Commande.Parameters["@DimensionH"].Value = DimH;
                    if (DimH == null) { Commande.Parameters["@DimensionH"].Value = DBNull.Value; }
                    Commande.Parameters.Add("@Annee", DbType.Int32);
                    Commande.Parameters["@Annee"].Value = annee;
                    if (annee == null) { Commande.Parameters["@Annee"].Value = DBNull.Value; }
                    Commande.Parameters.Add("@Tag1", DbType.String);
                    Commande.Parameters["@Tag1"].Value = tag1;
                    if (tag1 == null || tag1 == "") { Commande.Parameters["@Tag1"].Value = DBNull.Value; }
                    Commande.Parameters.Add("@Tag2", DbType.String);
                    Commande.Parameters["@Tag2"].Value = tag2;
                    if (tag2 == null || tag2 == "") { Commande.Parameters["@Tag2"].Value = DBNull.Value; }
                    Commande.Parameters.Add("@Tag3", DbType.String);
                    Commande.Parameters["@Tag3"].Value = tag3;
                    if (tag3 == null || tag3 == "") { Commande.Parameters["@Tag3"].Value = DBNull.Value; }
                    Commande.Parameters.Add("@Tag4", DbType.String);
                    Commande.Parameters["@Tag4"].Value = tag4;
                    if (tag4 == null || tag4 == "") { Commande.Parameters["@Tag4"].Value = DBNull.Value; }
                    Commande.Parameters.Add("@Tag5", DbType.String);
                    Commande.Parameters["@Tag5"].Value = tag5;
                    if (tag5 == null || tag5 == "") { Commande.Parameters["@Tag5"].Value = DBNull.Value; }
                    Commande.Parameters.Add("@Collection", DbType.String);
                    Commande.Parameters["@Collection"].Value = collec;
                    if (collec == null || collec == "") { Commande.Parameters["@Collection"].Value = DBNull.Value; }

                    // The adapter's InsertCommand becomes this statement, while the row is written
                    // by the direct ExecuteNonQuery call.
                    builderItems = new SQLiteCommandBuilder(itemsTableAdapter);
                    builderItems.DataAdapter = itemsTableAdapter;
                    itemsTableAdapter.InsertCommand = Commande;

                    // Execution de l'insert
                    try
                    {
                        // Validation 
                        this.Validate();
                        // Execution
                        Commande.ExecuteNonQuery();
                        // For CleCatalogue 7 this shows "Fiche N° 7 créée.". It appears only when
                        // ExecuteNonQuery does not throw.
                        MessageBox.Show("Fiche N° " + numFiche.ToString() + " créée.");
                    }
                    catch (Exception ex)
                    {
                        // The body gives the cause under the message.
                        MessageBox.Show("La création de fiche a échoué.\n" + ex.Message, "Enregistrement");
                    }
                    // On ferme la connexion
                    connexion.Close();
                    // on recharge les fiches
                    SQL_Charge_Dataset_Items(CleCatalogue);
                    // As in the update path, the reload runs after the close and also after a
                    // failed insert, so the form shows what the database actually holds.
                    Charge_Donnees();
                    // Only this path calls Check_UnCheck_UneFiche, and it runs after
                    // Charge_Donnees has refreshed the form.
                    Check_UnCheck_UneFiche();

                }
                ////////////////// Nouvelle sequence
                else
                {
                    // on initialise les données pour nouvelle fiche
                    // on recupere les données de la fiche active
                    int numFiche = CleCatalogue;
                    // These defaults are kept whenever a dictionary key is missing: 0 for the
                    // dimensions and the year, the placeholders for the text fields, and null for
                    // the tags and colours. No later line assigns the colours, so on this path
                    // they always end as NULL.
                    int? DimV = 0;
                    int? DimH = 0;
                    int? annee = 0;
                    string titre = "T{}";
                    string collec = "Co{}";
                    string serie = "S{}";
                    string cat = "C{}";
                    string nature = "N{}";
                    string gis = "G{}";
                    string tag1 = null;
                    string tag2 = null;
                    string tag3 = null;
                    string tag4 = null;
                    string tag5 = null;
                    string coul1 = null;
                    string coul2 = null;
                    string coul3 = null;
                    // Each key is read in its own try. A missing key keeps its default: with no
                    // "DimV", the value 0 is written. Only KeyNotFoundException is caught, so a
                    // present but non-numeric value such as "abc" throws FormatException out of
                    // the method before the insert.
                    try { DimV = int.Parse(DonneesFiche["DimV"]); } catch (System.Collections.Generic.KeyNotFoundException) { }
                    try { DimH = int.Parse(DonneesFiche["DimH"]); } catch (System.Collections.Generic.KeyNotFoundException) { }
                    try { annee = int.Parse(DonneesFiche["Annee"]); } catch (System.Collections.Generic.KeyNotFoundException) { }
                    // An empty stored title is replaced by "T{}", so a title read as "" is written
                    // as the placeholder and not as NULL.
                    try { titre = DonneesFiche["Titre"]; if (titre == "") titre = "T{}"; } catch (System.Collections.Generic.KeyNotFoundException) { }
                    // These four fields use the long key names. A value stored only under
                    // "Collec", "Cat", "Nat" or "Gis" is not found here, so the field keeps its
                    // placeholder, which is then written.
                    try { collec = DonneesFiche["Collection"]; } catch (System.Collections.Generic.KeyNotFoundException) { }
                    try { serie = DonneesFiche["Serie"]; } catch (System.Collections.Generic.KeyNotFoundException) { }
                    try { cat = DonneesFiche["Categorie"]; } catch (System.Collections.Generic.KeyNotFoundException) { }
                    try { nature = DonneesFiche["Nature"]; } catch (System.Collections.Generic.KeyNotFoundException) { }
                    try { gis = DonneesFiche["Gisement"]; } catch (System.Collections.Generic.KeyNotFoundException) { }
                    // The tags come from the Tag objects of the labels, not from the dictionary. A
                    // null Tag makes ToString throw NullReferenceException, which is caught and
                    // leaves the tag null, so it is written as NULL. Any other Tag is written as
                    // its ToString text, and an empty text is written as NULL.
                    try { tag1 = ModifTag1Label.Tag.ToString(); } catch (System.NullReferenceException) { }  // les tags ne sont pas dans Items Dico de departd
                    try { tag2 = ModifTag2Label.Tag.ToString(); } catch (System.NullReferenceException) { }
                    try { tag3 = ModifTag3Label.Tag.ToString(); } catch (System.NullReferenceException) { }
                    try { tag4 = ModifTag4Label.Tag.ToString(); } catch (System.NullReferenceException) { }
                    try { tag5 = ModifTag5Label.Tag.ToString(); } catch (System.NullReferenceException) { }

                    // Commande sqlite
                    SQLiteCommand Commande = new SQLiteCommand("INSERT INTO Items( REF, Serie, Titre, Categorie, Nature, Gisement, Couleur1, Couleur2, Couleur3, DimensionV, DimensionH, Annee, Tag1, Tag2, Tag3, Tag4, Tag5, Collection ) VALUES(@REF, @Serie, @Titre, @Categorie, @Nature, @Gisement, @Couleur1, @Couleur2, @Couleur3, @DimensionV, @DimensionH, @Annee, @Tag1, @Tag2, @Tag3, @Tag4, @Tag5, @Collection )", connexion);

                    // The statement and the null mapping are the same as on the single-record
                    // insert. The difference lies only in the sources used above.
                    Commande.Parameters.Add("@REF", DbType.Int32);
                    Commande.Parameters["@REF"].Value = numFiche;
                    Commande.Parameters.Add("@Titre", DbType.String);
                    Commande.Parameters["@Titre"].Value = titre;
                    if (titre == null || titre == "") { Commande.Parameters["@Titre"].Value = DBNull.Value; }
                    Commande.Parameters.Add("@Serie", DbType.String);
                    Commande.Parameters["@Serie"].Value = serie;
                    if (serie == null || serie == "" || serie == "Non renseigné") { Commande.Parameters["@Serie"].Value = DBNull.Value; }
                    Commande.Parameters.Add("@Categorie", DbType.String);
                    Commande.Parameters["@Categorie"].Value = cat;
                    if (cat == null || cat == "" || cat == "Non renseigné") { Commande.Parameters["@Categorie"].Value = DBNull.Value; }
                    Commande.Parameters.Add("@Nature", DbType.String);
                    Commande.Parameters["@Nature"].Value = nature;
                    if (nature == null || nature == "" || nature == "Non renseigné") { Commande.Parameters["@Nature"].Value = DBNull.Value; }
                    Commande.Parameters.Add("@Gisement", DbType.String);
                    Commande.Parameters["@Gisement"].Value = gis;
                    if (gis == null || gis == "" || gis == "Non renseigné") { Commande.Parameters["@Gisement"].Value = DBNull.Value; }
                    Commande.Parameters.Add("@Couleur1", DbType.String);
                    Commande.Parameters["@Couleur1"].Value = coul1;
                    if (coul1 == null) { Commande.Parameters["@Couleur1"].Value = DBNull.Value; }
                    Commande.Parameters.Add("@Couleur2", DbType.String);
                    Commande.Parameters["@Couleur2"].Value = coul2;
                    if (coul2 == null) { Commande.Parameters["@Couleur2"].Value = DBNull.Value; }
                    Commande.Parameters.Add("@Couleur3", DbType.String);
                    Commande.Parameters["@Couleur3"].Value = coul3;
                    if (coul3 == null) { Commande.Parameters["@Couleur3"].Value = DBNull.Value; }
                    Commande.Parameters.Add("@DimensionV", DbType.Int32);
                    // On this path DimV is either the default 0 or a parsed int, and never null.
                    // This test therefore never replaces it, and the dimension is always written
                    // as a number.
                    Commande.Parameters["@DimensionV"].Value = DimV;
                    if (DimV == null) { Commande.Parameters["@DimensionV"].Value = DBNull.Value; }
                    Commande.Parameters.Add("@DimensionH", DbType.Int32);
                    Commande.Parameters["@DimensionH"].Value = DimH;
                    if (DimH == null) { Commande.Parameters["@DimensionH"].Value = DBNull.Value; }
                    Commande.Parameters.Add("@Annee", DbType.Int32);
                    Commande.Parameters["@Annee"].Value = annee;
                    if (annee == null) { Commande.Parameters["@Annee"].Value = DBNull.Value; }
                    Commande.Parameters.Add("@Tag1", DbType.String);
                    Commande.Parameters["@Tag1"].Value = tag1;
                    if (tag1 == null || tag1 == "") { Commande.Parameters["@Tag1"].Value = DBNull.Value; }

                    Commande.Parameters.Add("@Tag2", DbType.String);
                    Commande.Parameters["@Tag2"].Value = tag2;
                    if (tag2 == null || tag2 == "") { Commande.Parameters["@Tag2"].Value = DBNull.Value; }
                    Commande.Parameters.Add("@Tag3", DbType.String);
                    Commande.Parameters["@Tag3"].Value = tag3;
                    if (tag3 == null || tag3 == "") { Commande.Parameters["@Tag3"].Value = DBNull.Value; }
                    Commande.Parameters.Add("@Tag4", DbType.String);
                    Commande.Parameters["@Tag4"].Value = tag4;
                    if (tag4 == null || tag4 == "") { Commande.Parameters["@Tag4"].Value = DBNull.Value; }
                    Commande.Parameters.Add("@Tag5", DbType.String);
                    Commande.Parameters["@Tag5"].Value = tag5;
                    if (tag5 == null || tag5 == "") { Commande.Parameters["@Tag5"].Value = DBNull.Value; }
                    Commande.Parameters.Add("@Collection", DbType.String);
                    Commande.Parameters["@Collection"].Value = collec;
                    if (collec == null || collec == "") { Commande.Parameters["@Collection"].Value = DBNull.Value; }

                    // The adapter's InsertCommand is set to this command, while the insert itself
                    // is done by the direct ExecuteNonQuery below.
                    builderItems = new SQLiteCommandBuilder(itemsTableAdapter);
                    builderItems.DataAdapter = itemsTableAdapter;
                    itemsTableAdapter.InsertCommand = Commande;

                    // Execution de l'insert
                    try
                    {
                        // Validation 
                        this.Validate();
                        // Execution
                        Commande.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        // Only failure is reported here. A successful sequence insert shows no
                        // message and is not reloaded into the form.
                        MessageBox.Show("La création de fiche a échoué.\n" + ex.Message, "Enregistrement");
                    }
                    // On ferme la connexion
                    connexion.Close();
                    // on ne recharge pas les fiches dans le scrollpanel
                } // it's a sequence
            } 
            // This is the common exit after either insert path. The update paths have already
            // returned earlier, after closing the connection.
            return;
        } // end of function
    }
}
