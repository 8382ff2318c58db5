/*
 * Saves and opens the form's catalogue: a .zcat text file of "key;value" lines that points to the
 * image folder, to a .zpref file of settings and to a .zdb comma-separated copy of the SQLite
 * Items table. Saving writes a time-stamped .zpref from the application settings, exports Items to
 * a time-stamped .zdb, then writes the .zcat listing those paths and offers to delete older pairs.
 * Opening reads a .zcat, copies the .zpref pairs into the exe configuration's appSettings, and has
 * a BackgroundWorker replace Items from the .zdb while a progress form is shown modally. It then
 * reloads the images and refreshes the view. The methods share state through settings keys read
 * and written by Lit_Config and Ecrit_Config, chiefly PathCatalogue, ActiveBdD, ActivePref,
 * ActifCat and DoitSauvegarder, and through the connexion, CSVDataSet and itemsTableAdapter
 * fields.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using JR.Utils.GUI.Forms;
using System.Data.Entity;
using System.Text;


namespace ZenleNix
{
    #region Classe BrariRio

    public partial class BrariRio : Form
    {


        /// <summary>
        /// Public and static, so code outside this class can see it. Ouvrir_Cat and
        /// Execute_Ouvre_Catalogue set it to true before loading settings, records and images, and
        /// set it back to false once the images are loaded and the view refreshed.
        /// </summary>
        public static bool FlagSequence = false;
        // Set by BackWorkerBdD_RunWorkerCompleted when the import worker failed.
        private bool FlagEchecImport = false;




        #region Enregistrer_Cat_Sous
        /// <summary>
        /// Save-as. It asks for a .zcat name, writes the settings and the database next to it under
        /// the same base name plus "_HHmmss", and then writes the .zcat that points to both. The
        /// order matters: Sauve_Config and Sauve_BdD store ActivePref and ActiveBdD in the
        /// settings, and Liens_Datas reads those keys back, so the catalogue lists the files just
        /// written.
        /// </summary>
        private void Enregistrer_Cat_Sous()
        {

            int posExtension = 0;
            string NomFichier = "";
            SortedList<string, string> DataPath = new SortedList<string, string>();


            // The date only names the suggested file. The time becomes the suffix of the companion
            // files; saved at 14:05:09 as C:\Cat\Expo.zcat, they are C:\Cat\Expo_140509.zpref and
            // C:\Cat\Expo_140509.zdb.
            DateTime now = DateTime.Now;
            string jours = now.ToString("dd_MM_yyyy");
            string heures = now.ToString("HHmmss");

            // With the dialog adding the default extension, a name typed without one ends in
            // .zcat, which the IndexOf(".zcat") steps below expect.
            saveFileDialog1.DefaultExt = "zcat";
            saveFileDialog1.FileName = "Zenlenix_CAT_" + jours;

            saveFileDialog1.Filter = "Catalogue files (*.zcat)|*.zcat|All files (*.*)|*.*";
            string Repertoire = Lit_Config("PathCatalogue");
            if (Repertoire != "")
                saveFileDialog1.InitialDirectory = Repertoire.Trim();

            DialogResult resultInfo1 = saveFileDialog1.ShowDialog();
            // A cancelled dialog writes nothing, so the catalogue keeps its unsaved state.
            if (resultInfo1 == DialogResult.Cancel)
                return;

            if (resultInfo1 == DialogResult.OK)
            {
                // ActifCat is recorded before Liens_Datas runs, so the .zcat lists its own path.
                Ecrit_Config("ActifCat", saveFileDialog1.FileName);

                // posExtension points just past the first ".zcat", so subtracting its length again
                // gives where ".zcat" starts. For C:\Cat\Expo.zcat that is 16 - 5 = 11, leaving
                // C:\Cat\Expo as the base.
                posExtension = saveFileDialog1.FileName.IndexOf(".zcat") + ".zcat".Length;

                string PathConfig = saveFileDialog1.FileName.Substring(0, posExtension - ".zcat".Length);
                PathConfig = PathConfig + "_" + heures + ".zpref";
                // Besides writing the file, Sauve_Config sets ActivePref to this path.
                Sauve_Config(PathConfig);

                posExtension = saveFileDialog1.FileName.IndexOf(".zcat") + ".zcat".Length;
                string cleanfilebdd = saveFileDialog1.FileName.Substring(0, posExtension - ".zcat".Length);
                string PathBdD = cleanfilebdd + "_" + heures + ".zdb";
                // Sauve_BdD exports the current Items rows and then sets ActiveBdD to this path.
                Sauve_BdD(PathBdD);

                // Collects PathCatalogue, ActiveBdD, ActivePref and ActifCat as they now stand in
                // the settings.
                DataPath = Liens_Datas();

                bool resultInfo2 = Enr_Catalogue(DataPath, saveFileDialog1.FileName);
                // A catalogue that could not be written is not marked as saved, and the files
                // an existing one refers to are not offered for deletion.
                if (!resultInfo2)
                    return;

                // cleanpath keeps everything before the file name, trailing separator included,
                // e.g. C:\Cat\ for C:\Cat\Expo.zcat.
                string LeFichier = Path.GetFileName(saveFileDialog1.FileName);

                posExtension = saveFileDialog1.FileName.LastIndexOf(LeFichier);
                string cleanpath = saveFileDialog1.FileName.Substring(0, posExtension);

                posExtension = saveFileDialog1.FileName.IndexOf(".zcat") + ".zcat".Length;
                NomFichier = saveFileDialog1.FileName.Substring(0, posExtension - ".zcat".Length);
                // NomFichier ends as the bare base name, e.g. Expo, which the prefix test below
                // compares with each file name.
                NomFichier = Path.GetFileName(NomFichier);
                List<string> cleanlist = new List<string>();
                // Earlier .zpref and .zdb files whose names are the catalogue's base name followed
                // by "_" are offered for deletion, keeping only the pair just written. Only the
                // file name is tested, so a folder named after the catalogue lists no other files.
                string[] GetPreFile = Directory.GetFiles(cleanpath, "*.zpref");
                string[] GetBddFile = Directory.GetFiles(cleanpath, "*.zdb");
                foreach (string fic in GetPreFile)
                {
                    if (Path.GetFileName(fic).StartsWith(NomFichier + "_"))
                    {
                        // GetFiles builds each path from cleanpath, which is the start of the
                        // chosen name, so the file just written compares equal to PathConfig and
                        // stays off the list.
                        if (fic != PathConfig)
                            cleanlist.Add(fic);
                    }
                }

                foreach (string fic in GetBddFile)
                {
                    if (Path.GetFileName(fic).StartsWith(NomFichier + "_"))
                    {
                        if (fic != PathBdD)
                            cleanlist.Add(fic);
                    }

                }
                // Nothing is deleted unless the user answers Yes; the message lists one file name
                // per line.
                if (cleanlist.Count > 0)
                {
                    string info2 = "";
                    foreach (string entry in cleanlist)
                    {
                        info2 = info2 + Path.GetFileName(entry) + "\n";
                    }

                    string result2str = "Il existe un ou plusieurs fichiers orphelins auparavant liés au catalogue '" + NomFichier + ".zcat' dans ce répertoire. \n\n" + "Voulez-vous les supprimer ? : \n\n" + info2;
                    string result2capt = "Enregistrement du catalogue";
                    DialogResult result2 = FlexibleMessageBox.Show(result2str, result2capt, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                    if (result2 == DialogResult.Yes)
                    {
                        foreach (var fichier in cleanlist)
                        {
                            System.IO.File.Delete(fichier);
                        }
                    }
                }
            }
            // The save is already on disk here; a failure to record it in the recent list removes
            // the entry and only shows the error.
            try
            {
                MyMruList.AddFile(saveFileDialog1.FileName);
            }
            catch (Exception ex)
            {
                MyMruList.RemoveFile(saveFileDialog1.FileName);
                MessageBox.Show(ex.Message);
            }
            // Clearing DoitSauvegarder stops the next open from asking to save; the title shows
            // the image folder and the catalogue's file name.
            Ecrit_Config("DoitSauvegarder", "Faux");
            string PathCat = Lit_Config("PathCatalogue");
            string ActifCat = Lit_Config("ActifCat");
            ActifCat = Path.GetFileName(ActifCat);
            this.Text = "ZenleNix - " + PathCat + "  --  Catalogue : " + ActifCat;
        }


        private void enregistrerSousToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Enregistrer_Cat_Sous();
        }

        #endregion
        #region Enr_Catalogue
        /// <summary>
        /// Writes each pair as a "key;value" line in the list's sorted key order, replacing any
        /// existing file, in the format Read_Config_File reads. Returns true only when the text was
        /// written; any error shows a message and returns false. Read_Config_File also calls it to
        /// rewrite a catalogue whose paths it has corrected.
        /// </summary>
        private bool Enr_Catalogue(SortedList<string, string> DataConfig, string NomCSV)
        {
            bool returncode = false;
            // open our file for writing

            StreamWriter sw = null;

            try
            {
                StringBuilder csv = new StringBuilder();

                foreach (KeyValuePair<string, string> kvp in DataConfig)
                {
                    csv.Append(string.Join(";", kvp.Key, kvp.Value) + "\n");
                }
                string result = csv.ToString();
                sw = new StreamWriter(new FileStream(NomCSV, FileMode.Create, FileAccess.Write));
                sw.Write(result);
                returncode = true;

            }
            catch (Exception)
            {
                string message = "Le fichier " + NomCSV + " est introuvable";
                string caption = "Importation";
                DialogResult result = FlexibleMessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }

            finally
            {
                // The writer is flushed and released on success and on failure, so the file is not
                // left open.
                if (sw != null)
                {
                    sw.Flush();
                    sw.Dispose();
                    sw.Close();
                }
            }

            return returncode;
        }
        #endregion
        #region MyMruList_FileSelected

        /// <summary>
        /// Holding Ctrl while choosing a recent catalogue removes it from the list instead of
        /// opening it.
        /// </summary>
        private void MyMruList_FileSelected(string file_name)
        {
            if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
            {
                MyMruList.RemoveFile(file_name);
            }
            else
                Ouvrir_Cat(file_name);
        }
        #endregion
        #region Ouvrir_Cat
        /// <summary>
        /// Opens a catalogue chosen by path, from the recent list. If changes are pending, Yes
        /// saves first through Enregistrer_Cat, No goes on without saving and Cancel stops here. A
        /// missing file is offered for removal from the list, and the open dialog of
        /// Ouvrir_Cat_Autre follows.
        /// </summary>
        private void Ouvrir_Cat(string NomFichier)
        {
            string SauvMessage = Lit_Config("DoitSauvegarder");
            if (SauvMessage == "Vrai")
            {

                string message = "Voulez-vous enregistrer le catalogue actuel ?";
                string caption = "Chargement de catalogue";

                DialogResult result = FlexibleMessageBox.Show(message, caption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                if (result == DialogResult.Yes)
                {
                    Enregistrer_Cat();
                }

                if (result == DialogResult.Cancel)
                {

                    return;
                }

            }
            FlagSequence = true;
            string PathCatalogue = "";
           string ActifCat = "";
            SortedList<string, string> DataPath = new SortedList<string, string>();

            if (!File.Exists(NomFichier))
            {
                string nomFich = Path.GetFileName(NomFichier);
                string message = "Le catalogue '" + nomFich + "' est introuvable. \n Voulez-vous supprimer ce catalogue de la liste des catalogue récents ? ";
                string caption = "Fichier inaccessible";

                DialogResult result = FlexibleMessageBox.Show(message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                if (result == DialogResult.Yes)
                    MyMruList.RemoveFile(NomFichier);
                Ouvrir_Cat_Autre();

            }
            else
            {
                
                // Read_Config_File may already have replaced a missing image folder or companion
                // file path with one in the .zcat's own folder.
                DataPath = Read_Config_File(NomFichier);
                // A file that could not be read or lacks one of the catalogue's paths is not
                // opened; the current catalogue stays active.
                if (!DataPath.ContainsKey("ActivePref") || !DataPath.ContainsKey("ActiveBdD") || !DataPath.ContainsKey("PathCatalogue"))
                {
                    FlexibleMessageBox.Show("Le fichier " + NomFichier + " n'est pas un catalogue conforme.", "Chargement de catalogue", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    FlagSequence = false;
                    return;
                }
                // ActifCat and PathCatalogue are written only after the key check, so a rejected
                // file leaves the current catalogue's settings as they were.
                Ecrit_Config("ActifCat", NomFichier);
                string ActivePref = DataPath["ActivePref"];
                string ActiveBdD = DataPath["ActiveBdD"];
                PathCatalogue = DataPath["PathCatalogue"];
                Supp_Config("PathCatalogue");
                Ecrit_Config("PathCatalogue", PathCatalogue);
                // The settings are loaded before the records, and both before the images are
                // loaded and the view refreshed.
                Charge_Config(ActivePref);
                Charge_BdD(ActiveBdD);
                // Only .jpg files directly in the image folder are counted; the count is passed to
                // Back_Chargement_Images as its total.
                string[] GetFiles = Directory.GetFiles(PathCatalogue, "*.jpg");
                var total = GetFiles.Length;
                Back_Chargement_Images(PathCatalogue, total);
                Refresh_All();
                FlagSequence = false;
                try
                {
                    MyMruList.AddFile(NomFichier);
                }
                catch (Exception ex)
                {
                    MyMruList.RemoveFile(NomFichier);
                    MessageBox.Show(ex.Message);
                }
                PathCatalogue = Lit_Config("PathCatalogue");
                ActifCat = Lit_Config("ActifCat");
                ActifCat = Path.GetFileName(ActifCat);
                this.Text = "ZenleNix - " + PathCatalogue + "  --  Catalogue : " + ActifCat;
                Ecrit_Config("DoitSauvegarder", "Faux");

            }
        }

        #endregion
        #region Ouvrir_Cat_Autre
        /// <summary>
        /// Opens a catalogue picked in the open dialog, after the same save prompt as Ouvrir_Cat.
        /// The settings are updated here and the loading is left to Execute_Ouvre_Catalogue.
        /// Cancelling the dialog changes nothing.
        /// </summary>
        private void Ouvrir_Cat_Autre()
        {
            string SauvMessage = Lit_Config("DoitSauvegarder");
            if (SauvMessage == "Vrai")
            {
                string message = "Voulez-vous enregistrer le catalogue actuel ?";
                string caption = "Nouveau catalogue";

                DialogResult result = FlexibleMessageBox.Show(message, caption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                if (result == DialogResult.Yes)
                {
                    Enregistrer_Cat();
                }
                if (result == DialogResult.Cancel)
                {
                    return;
                }

            }
            string ActifCat = "";
            openFileDialog1.Filter = "Catalogue files (*.zcat)|*.zcat|All files (*.*)|*.*";
            openFileDialog1.FileName = "";
            // The dialog opens in the current image folder.
            string Repertoire = Lit_Config("PathCatalogue");
            if (Repertoire != "" && Repertoire != null)
                openFileDialog1.InitialDirectory = Repertoire.Trim();
            DialogResult resultInfo = openFileDialog1.ShowDialog();
            if (resultInfo == DialogResult.Cancel)
                return;

            if (resultInfo == DialogResult.OK)
            {
                SortedList<string, string> DataPath = new SortedList<string, string>();
                // Read_Config_File returns an empty list when the file cannot be read, so such a
                // file fails the key check below.
                DataPath = Read_Config_File(openFileDialog1.FileName);
                // A file that could not be read or lacks one of the catalogue's paths is not
                // opened; the current catalogue stays active.
                if (!DataPath.ContainsKey("ActivePref") || !DataPath.ContainsKey("ActiveBdD") || !DataPath.ContainsKey("PathCatalogue"))
                {
                    FlexibleMessageBox.Show("Le fichier " + openFileDialog1.FileName + " n'est pas un catalogue conforme.", "Chargement de catalogue", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    return;
                }
                Supp_Config("PathCatalogue");
                Ecrit_Config("ActifCat", openFileDialog1.FileName);
                string PathCatalogue = DataPath["PathCatalogue"];
                Ecrit_Config("PathCatalogue", PathCatalogue);
                // Execute_Ouvre_Catalogue uses the paths from DataPath, which may differ from
                // those stored in the file if Read_Config_File corrected them.
                Execute_Ouvre_Catalogue(DataPath);
                string PathCat = Lit_Config("PathCatalogue");
                ActifCat = Lit_Config("ActifCat");
                ActifCat = Path.GetFileName(ActifCat);
                this.Text = "ZenleNix - " + PathCat + "  --  Catalogue : " + ActifCat;
                Ecrit_Config("DoitSauvegarder", "Faux");
            }


        }

        /// <summary>
        /// Loads the settings, the records and the images of the catalogue described by Datacat,
        /// which must hold the three path keys. GetFiles runs first, so a missing image folder
        /// raises DirectoryNotFoundException before Charge_Config or Charge_BdD change anything,
        /// and the user is told.
        /// </summary>
        private void Execute_Ouvre_Catalogue(SortedList<string, string> Datacat)
        {
            FlagSequence = true;
            string ActivePref = Datacat["ActivePref"];
            string ActiveBdD = Datacat["ActiveBdD"];
            string PathCatalogue = Datacat["PathCatalogue"];

            try
            {
                string[] GetFiles = Directory.GetFiles(PathCatalogue, "*.jpg");
                var total = GetFiles.Length;
                Charge_Config(ActivePref);
                Charge_BdD(ActiveBdD);
                Back_Chargement_Images(PathCatalogue, total);
                Refresh_All();
            }

            catch (DirectoryNotFoundException)
            {


                string Lost_Path = "Le répertoire des images : \n" + PathCatalogue + "\n est introuvable.";
                string caption = "Problème d'accès";

                DialogResult result = FlexibleMessageBox.Show(Lost_Path, caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);

                return;
            }

            FlagSequence = false;
            try
            {

                // The recent list gets openFileDialog1.FileName, the file last picked in the open
                // dialog.
                MyMruList.AddFile(openFileDialog1.FileName);

            }

            catch (Exception ex)
            {
                MyMruList.RemoveFile(openFileDialog1.FileName);
                MessageBox.Show(ex.Message);
            }


        }

        private void ouvrirUnCatalogueToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Ouvrir_Cat_Autre();
        }
        #endregion
        #region Sauve_Config
        /// <summary>
        /// Builds the four pairs written into a .zcat; three of them are the keys Ouvrir_Cat and
        /// Ouvrir_Cat_Autre require when reading it back.
        /// </summary>
        private SortedList<string, string> Liens_Datas()
        {
            SortedList<string, string> DataPath = new SortedList<string, string>();

            DataPath.Add("PathCatalogue", Lit_Config("PathCatalogue"));
            DataPath.Add("ActiveBdD", Lit_Config("ActiveBdD"));
            DataPath.Add("ActivePref", Lit_Config("ActivePref"));
            DataPath.Add("ActifCat", Lit_Config("ActifCat"));

            return DataPath;
        }

        /// <summary>
        /// ActivePref is stored first, so Liens_Datas lists this file. Export_Config shows a
        /// message and rethrows on failure, so a write error leaves this method as an exception and
        /// Enregistrer_Cat_Sous stops there.
        /// </summary>
        private void Sauve_Config(string ConfigPath)
        {

            SortedList<string, string> DataConfig = new SortedList<string, string>();
            Ecrit_Config("ActivePref", ConfigPath);
            DataConfig = Recup_Data_Config(false);
            bool returnsave = Export_Config(DataConfig, ConfigPath);



        }

        /// <summary>
        /// Gathers the settings to export. With NouveauCat false, as in Sauve_Config, it includes
        /// NomAuteur, ConfigValidated and the three Warning keys. With NouveauCat true it includes
        /// ActivePref, ActiveBdD and ActifCat instead. The remaining keys are common to both.
        /// </summary>
        private SortedList<string, string> Recup_Data_Config(bool NouveauCat)
        {
            SortedList<string, string> DataConfig = new SortedList<string, string>();
            if (!NouveauCat)
                DataConfig.Add("NomAuteur", Lit_Config("NomAuteur"));
            if (NouveauCat)
                DataConfig.Add("ActivePref", Lit_Config("ActivePref"));
            if (NouveauCat)
                DataConfig.Add("ActiveBdD", Lit_Config("ActiveBdD"));
            if (NouveauCat)
                DataConfig.Add("ActifCat", Lit_Config("ActifCat"));
            if (!NouveauCat)
                DataConfig.Add("ConfigValidated", Lit_Config("ConfigValidated"));
            DataConfig.Add("Modele_Rename", Lit_Config("Modele_Rename"));
            DataConfig.Add("SerieComboList", Lit_Config("SerieComboList"));
            DataConfig.Add("CatComboList", Lit_Config("CatComboList"));
            DataConfig.Add("NatComboList", Lit_Config("NatComboList"));
            DataConfig.Add("GisComboList", Lit_Config("GisComboList"));
            DataConfig.Add("CollecComboList", Lit_Config("CollecComboList"));
            DataConfig.Add("FichierList", Lit_Config("FichierList"));

            string NomMod = "";

            // Adds one AssoList_ key per item of ModifComboSerie, named from the item's trimmed
            // text. Two items with the same trimmed text give the same key, and SortedList.Add
            // throws ArgumentException.
            for (int index = 0; index < ModifComboSerie.Items.Count; index++)
            {

                NomMod = ModifComboSerie.GetItemText(ModifComboSerie.Items[index]).Trim();
                DataConfig.Add("AssoList_" + NomMod, Lit_Config("AssoList_" + NomMod));


            }
            if (!NouveauCat)
            {
                DataConfig.Add("Warning_Taille", Lit_Config("Warning_Taille"));
                DataConfig.Add("Warning_Poids", Lit_Config("Warning_Poids"));
                DataConfig.Add("Warning_Ko", Lit_Config("Warning_Ko"));
            }
            DataConfig.Add("DetailTag", Lit_Config("DetailTag"));
            DataConfig.Add("QueueEdit", Lit_Config("QueueEdit"));
            DataConfig.Add("SuppQAccolades", Lit_Config("SuppQAccolades"));

            return DataConfig;
        }

        /// <summary>
        /// Writes "key;value" lines like Enr_Catalogue. On error it shows the same message but
        /// rethrows instead of returning false, so callers never see false.
        /// </summary>
        private bool Export_Config(SortedList<string, string> DataConfig, string NomCSV)
        {
            bool returncode = false;
            // open our file for writing

            StreamWriter sw = null;

            try
            {
                StringBuilder csv = new StringBuilder();

                foreach (KeyValuePair<string, string> kvp in DataConfig)
                {
                    csv.Append(string.Join(";", kvp.Key, kvp.Value) + "\n");
                }
                string result = csv.ToString();
                sw = new StreamWriter(new FileStream(NomCSV, FileMode.Create, FileAccess.Write));
                sw.Write(result);
                returncode = true;

            }
            catch (Exception ex)
            {
                string message = "Le fichier " + NomCSV + " est introuvable";
                string caption = "Importation";
                DialogResult result = FlexibleMessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                throw ex;
            }

            finally
            {
                if (sw != null)
                {
                    sw.Flush();
                    sw.Dispose();
                    sw.Close();
                }
            }

            return returncode;
        }
        #endregion
        #region Init_CSVDataSet
        /// <summary>
        /// Rebuilds CSVDataSet with one table, "Items", filled with every row of the Items table
        /// through itemsTableAdapter. The command builder derives update, insert and delete
        /// commands from the SELECT. With no connexion it returns leaving CSVDataSet empty, so
        /// CSVDataSet.Tables[0] would not exist for callers.
        /// </summary>
        private void Init_CSVDataset_Items()
        {
            CSVDataSet = new DataSet();
            if (connexion == null)
                return;
            try
            {
                if (dtCSVItems != null)
                    CSVDataSet.Tables.Remove(dtCSVItems);
            }
            catch (ArgumentException) { }
            dtCSVItems = new DataTable("Items");
            CSVDataSet.Tables.Add(dtCSVItems);

            string sqlSelect = "SELECT * FROM Items ";

            itemsTableAdapter = new SQLiteDataAdapter(sqlSelect, connexion);
            builderItems = new SQLiteCommandBuilder();
            builderItems.DataAdapter = itemsTableAdapter;
            builderItems.GetUpdateCommand();
            builderItems.GetInsertCommand();
            builderItems.GetDeleteCommand();

            itemsTableAdapter.Fill(CSVDataSet, dtCSVItems.TableName);

            // The connection is closed after the fill; callers that need it again call
            // CreateConnection.
            connexion.Close();
        }
        #endregion
        #region Sauve_BdD
        /// <summary>
        /// Exports the current records to BdDPath. ActiveBdD changes only after Export_CSV returns,
        /// so a failed write, which rethrows, leaves the setting unchanged.
        /// </summary>
        private void Sauve_BdD(string BdDPath)
        {

            connexion = CreateConnection();
            CreateTable(connexion);
            Init_CSVDataset_Items();
            bool returncode = Export_CSV(CSVDataSet.Tables[0], BdDPath);
            Ecrit_Config("ActiveBdD", BdDPath);
        }

        /// <summary>
        /// Writes the table as comma-separated text, header first. A value holding a comma or
        /// starting with '"' is written between quotes, its quotes doubled, so Import_CSV reads
        /// it back whole.
        /// </summary>
        private bool Export_CSV(System.Data.DataTable MaTable, string NomCSV)
        {
            bool returncode = false;
            // open our file for writing
            StreamWriter sw = null;

            try
            {
                StringBuilder csv = new StringBuilder();

                //Add header
                csv.Append(string.Join(",", MaTable.Columns.Cast<DataColumn>().Select(column => column.ColumnName).ToList()) + "\n");

                //Rows
                MaTable.AsEnumerable().ToList().ForEach(row => csv.Append(string.Join(",", row.ItemArray.Select(v => v.ToString()).Select(v => v.Contains(",") || v.StartsWith("\"") ? "\"" + v.Replace("\"", "\"\"") + "\"" : v)) + "\n"));
                string result = csv.ToString();
                sw = new StreamWriter(new FileStream(NomCSV, FileMode.Create, FileAccess.Write));
                sw.Write(result);
                returncode = true;

            }
            catch (Exception ex)
            {
                string message = "Le fichier " + NomCSV + " est introuvable";
                string caption = "Importation";
                DialogResult result = FlexibleMessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                throw ex;
            }

            finally
            {
                if (sw != null)
                {
                    sw.Flush();
                    sw.Dispose();
                    sw.Close();
                }
            }

            return returncode;
        }
        #endregion
        #region Charge_Config
        /// <summary>
        /// Copies every pair of the .zpref file into appSettings, then records it as ActivePref. If
        /// the file cannot be read, Read_Config_File returns an empty list, nothing is copied, and
        /// ActivePref still changes.
        /// </summary>
        private void Charge_Config(string ConfigPath)
        {

            SortedList<string, string> DataConfig = new SortedList<string, string>();

            // We read the file and put it's content in a sorted List
            DataConfig = Read_Config_File(ConfigPath);
            // and import it
            bool returncode = Write_Import_Config(DataConfig);
            Ecrit_Config("ActivePref", ConfigPath);

        }

        /// <summary>
        /// Reads a "key;value" file into a sorted list. Only the first two fields of each line are
        /// kept, so a value containing ';' is cut at it, and a repeated key throws on Add, which is
        /// caught below: the error is shown and the list is returned empty.
        /// </summary>
        private SortedList<string, string> Read_Config_File(string NomCSV)
        {

            SortedList<string, string> DataContent = new SortedList<string, string>();
            StreamReader sr = null;
            try
            {

                using (sr = new StreamReader(new FileStream(NomCSV, FileMode.Open, FileAccess.Read)))
                {
                    string inputLine = string.Empty;


                    while ((inputLine = sr.ReadLine()) != null)
                    {
                        // A blank line is skipped. A non-blank line without ';' has no words[1],
                        // so the IndexOutOfRangeException reaches the catch below and the whole
                        // list is cleared.
                        string[] words = inputLine.Split(new char[] { ';' });

                        if (String.IsNullOrEmpty(inputLine))
                        {
                            continue;
                        }
                        else
                            DataContent.Add(words[0], words[1]);
                    }
                }


            }
            catch (Exception)
            {
                string message = "Le fichier " + NomCSV + " est introuvable ou non conforme";
                string caption = "Importation";
                DialogResult result = FlexibleMessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                DataContent.Clear();

            }
            finally
            {
                if (sr != null)
                {
                    sr.Dispose();
                    sr.Close();
                }
            }


            //retourne une table "propre"  le chemin du dossier

            try
            {

                // The second pass re-anchors the paths of a catalogue moved with its files. For a
                // .zcat now at D:\Copie\Expo.zcat whose ActiveBdD C:\Cat\Expo_140509.zdb no longer
                // exists, it becomes D:\Copie\Expo_140509.zdb, and the corrected list is written
                // back to the .zcat. An empty list, or a .zpref file, which has no PathCatalogue
                // key, throws KeyNotFoundException at the first lookup, so nothing is changed or
                // rewritten. Corrections made before a later key is found missing are returned but
                // not saved.
                bool DataPathUpdated = false;
                string cleanpath = Path.GetDirectoryName(NomCSV);
                Console.WriteLine(cleanpath);
                // scan for umodified path : if true, path are built from data in zcat file
                if (!Directory.Exists(DataContent["PathCatalogue"]))
                {
                    DataContent["PathCatalogue"] = cleanpath;
                    DataPathUpdated = true;
                }
                if (!File.Exists(DataContent["ActiveBdD"]))
                {
                    string cleanfile = Path.GetFileName(DataContent["ActiveBdD"]);
                    Console.WriteLine(cleanpath + cleanfile);
                    DataContent["ActiveBdD"] = Path.Combine(cleanpath, cleanfile);
                    DataPathUpdated = true;
                }
                if (!File.Exists(DataContent["ActivePref"]))
                {
                    string cleanfile = Path.GetFileName(DataContent["ActivePref"]);
                    Console.WriteLine(cleanpath + cleanfile);
                    DataContent["ActivePref"] = Path.Combine(cleanpath, cleanfile);
                    DataPathUpdated = true;
                }
                if (DataContent.ContainsKey("ActifCat") && !File.Exists(DataContent["ActifCat"]))
                {
                    string cleanfile = Path.GetFileName(DataContent["ActifCat"]);
                    Console.WriteLine(cleanpath + cleanfile);
                    DataContent["ActifCat"] = Path.Combine(cleanpath, cleanfile);
                    DataPathUpdated = true;
                }
                if (DataPathUpdated)
                    this.Enr_Catalogue(DataContent, NomCSV);
            }
            catch (KeyNotFoundException) { }

            return DataContent;
        }

        /// <summary>
        /// Each key is removed, then added, so file values replace existing ones; settings the file
        /// does not mention keep their values. RefreshSection makes later
        /// ConfigurationManager.AppSettings reads see the saved values. It returns true whenever it
        /// finishes.
        /// </summary>
        private bool Write_Import_Config(SortedList<string, string> DataConfig)
        {
            Configuration Conf = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

            foreach (KeyValuePair<string, string> this_line in DataConfig)
            {

                Conf.AppSettings.Settings.Remove(this_line.Key);
                Conf.AppSettings.Settings.Add(this_line.Key, this_line.Value);

            }

            Conf.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
            return true;
        }

        #endregion
        #region Charge_BdD
        /// <summary>
        /// Imports the .zdb at BdDPath into Items. ActiveBdD is updated only when both the reading
        /// and the worker's import succeed.
        /// </summary>
        private void Charge_BdD(string BdDPath)
        {
            DataTable dtImportedItems = new DataTable();
            bool returncode = true;

            // We read the file and put it's content in a datatable
            try
            {
                dtImportedItems = Import_CSV(BdDPath, true);
                // and import it
                returncode = Save_Import_Table(dtImportedItems);
            }
            catch (Exception)
            {
                // Import_CSV has shown why the file could not be read; nothing was imported.
            }

            // returncode is true when the file could not be read or the import failed; its rows
            // were then rolled back, so the records and the active database path stay as they
            // were.
            if (!returncode)

            {
                Ecrit_Config("ActiveBdD", BdDPath);
            }
            else
            {
                string message = "Echec de l'importation.\n Le fichier zdb ne semble pas conforme.\n Vos données n'ont pas été modifiées.";
                string caption = "Importation";
                DialogResult result = FlexibleMessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                returncode = false;


            }
        }

        /// <summary>
        /// Reads a comma-separated file into a table of string columns. Fields are split by
        /// Champs_CSV, so a quoted value keeps its commas; a data line with fewer fields than the
        /// header throws IndexOutOfRangeException.
        /// </summary>
        private static DataTable Import_CSV(string NomCSV, bool hasHeader)
        {
            //create a new datatable ImportTable : content of the alt+CSV Cat file.
            DataTable ImportTable = new DataTable();
            StreamReader sr = null;
            try
            {

                using (sr = new StreamReader(new FileStream(NomCSV, FileMode.Open, FileAccess.Read)))
                {
                    string inputLine = string.Empty;

                    //First line contains the headers & no date
                    string[] headers = Champs_CSV(sr.ReadLine());
                    DataRow dr = ImportTable.NewRow();
                    // With hasHeader, each header field names a string column. A repeated name
                    // makes Columns.Add throw, so the file is reported and the exception rethrown.
                    // An empty file gives a null first line, which Champs_CSV cannot split, with
                    // the same result.
                    for (int i = 0; i < headers.Length; i++)
                    {
                        if (hasHeader)
                        {
                            ImportTable.Columns.Add(headers[i]);
                        }
                        else
                        {

                            ImportTable.Columns.Add("COL_HEADER_1" + i);
                            //first line has the data
                            ImportTable.Columns.Add();

                            dr[i] = headers[i];
                        }
                    }
                    if (!hasHeader)
                    {
                        //Add dr to the previously readen line
                        ImportTable.Rows.Add(dr);
                    }

                    //remaining lines contains the data, skip file header lines
                    while ((inputLine = sr.ReadLine()) != null)
                    {
                        //Split a line on the commas outside quotes
                        string[] columns = Champs_CSV(inputLine);
                        // A blank line gets a new row, but the row is never added to the table.
                        dr = ImportTable.NewRow();
                        if (string.IsNullOrEmpty(inputLine))
                        {
                            continue;
                        }
                        else
                        {
                            //for each expected columns (besed on CSV or JPG Header)
                            for (int i = 0; i < headers.Length; i++)
                            {
                                //feed a new data row with an array of string based on the header
                                dr[i] = columns[i];
                            }

                            //Add dr to the previously readen line
                            ImportTable.Rows.Add(dr);
                        }


                    }
                }


            }
            catch (Exception ex)
            {
                string message = "Le fichier " + NomCSV + " est introuvable";
                string caption = "Importation";
                DialogResult result = FlexibleMessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                // The message is shown and the exception is rethrown, so Charge_BdD takes its
                // failure branch.
                throw ex;

            }
            finally
            {
                if (sr != null)
                {
                    sr.Dispose();
                    sr.Close();
                }
            }
            return ImportTable;
        }

        /// <summary>
        /// Splits a line written by Export_CSV on its commas. A field that starts with '"' runs to
        /// the next single '"', and "" inside it stands for one '"'; other fields are kept as
        /// they are.
        /// </summary>
        private static string[] Champs_CSV(string ligne)
        {
            List<string> champs = new List<string>();
            StringBuilder champ = new StringBuilder();
            bool entreGuillemets = false;
            // Tracing 1,"a,b","say ""hi""" gives three fields: 1, then a,b, then say "hi". A comma
            // counts as a separator only outside quotes, and a doubled quote inside them adds a
            // single quote and skips the second one.
            for (int i = 0; i < ligne.Length; i++)
            {
                if (entreGuillemets && ligne[i] == '"' && i + 1 < ligne.Length && ligne[i + 1] == '"')
                    champ.Append(ligne[++i]);
                else if (entreGuillemets && ligne[i] == '"')
                    entreGuillemets = false;
                else if (!entreGuillemets && ligne[i] == '"' && champ.Length == 0)
                    entreGuillemets = true;
                else if (!entreGuillemets && ligne[i] == ',')
                {
                    champs.Add(champ.ToString());
                    champ.Clear();
                }
                else
                    champ.Append(ligne[i]);
            }
            champs.Add(champ.ToString());
            return champs.ToArray();
        }
        #endregion
        #region Selection_Donnees
        /// <summary>
        /// Empties Items, compacts the database and reloads the now empty table into CSVDataSet. It
        /// then copies the imported values cell by cell, by column position rather than by name, so
        /// the imported columns must follow the order of the Items columns. The rows are only
        /// placed in CSVDataSet.Tables[0]; nothing here sends them to the database.
        /// </summary>
        private DataTable Selection_Donnees(DataTable ImportedTable)
        {
            DataTable dtItems = new DataTable();
            DataSet ImportedSet = new DataSet();
            ImportedSet.Tables.Add(ImportedTable);
            connexion = CreateConnection();
            using (SQLiteCommand cmd = connexion.CreateCommand())
            {
                cmd.CommandText = "DELETE FROM Items";
                cmd.ExecuteNonQuery();

            }
            using (SQLiteCommand cmd = connexion.CreateCommand())
            {
                cmd.CommandText = "vacuum;";
                cmd.ExecuteNonQuery();

            }
            CreateTable(connexion);
            
            Init_CSVDataset_Items();
            for (int i = 0; i < ImportedTable.Columns.Count; i++)
            {

                // Columns are the outer loop, so the first column's pass adds the missing rows:
                // for 3 imported rows and an empty table, rows 0 to 2 are added when i is 0, and
                // later columns fill rows that already exist.
                for (int j = 0; j < ImportedTable.Rows.Count; j++)
                {
                    try
                    {
                        CSVDataSet.Tables[0].Rows[j][i] = ImportedSet.Tables[0].Rows[j][i];

                    }

                    catch (System.ArgumentException)
                    {
                        throw;

                    }

                    catch (System.IndexOutOfRangeException)
                    {
                        CSVDataSet.Tables[0].Rows.Add();
                        CSVDataSet.Tables[0].Rows[j][i] = ImportedSet.Tables[0].Rows[j][i];

                    }

                }
            }

            dtItems = CSVDataSet.Tables[0];
            return dtItems;
        }
        #endregion
        #region Save_Import_Table
        /// <summary>
        /// Hands the table to the worker as e.Argument and blocks in the progress form's ShowDialog
        /// until BackWorkerBdD_RunWorkerCompleted closes it. FlagEchecImport has been set by then,
        /// so the return value describes this import.
        /// </summary>
        private bool Save_Import_Table(DataTable ImportedTable)
        {
            connexion = CreateConnection();
            BackWorkerBdD.RunWorkerAsync(ImportedTable);
            // The modal loop keeps the UI thread handling messages, which lets the worker's
            // progress and completion events run and its Invoke calls go through.
            frmPgBar.ShowDialog();
            // True when the worker failed; Charge_BdD treats false as the branch that records the
            // database path.
            return FlagEchecImport;


        }

        /// <summary>
        /// Runs on the worker thread. The table must carry every column named in the INSERT below,
        /// or reading a missing column throws an ArgumentException and the worker ends with an
        /// error; the delete and the inserts are one transaction, rolled back when the connection
        /// is closed without commit.
        /// </summary>
        private void BackWorkerBdD_DoWork(object sender, DoWorkEventArgs e)
        {
            // Each of these steps runs off the UI thread, including the frmPgBar calls.
            DataTable ImportedTable = (DataTable)e.Argument;

            frmPgBar.SetMaximum(ImportedTable.Rows.Count);
            //change global variables
            PGValue = 0;
            frmPgBar.SetChargeLabel("Catalogue...");
            frmPgBar.SetEtapeLabel("Chargement des données");

            // The connection opened by Save_Import_Table is closed before this one replaces it.
            connexion.Close();
            connexion = CreateConnection();
            SQLiteTransaction transaction = connexion.BeginTransaction();

            using (SQLiteCommand cmd = connexion.CreateCommand())
            {
                // Every existing item is deleted before any new row is inserted, so the database
                // holds only the imported catalogue; if an insert fails part way, the transaction
                // is not committed and the earlier rows come back.
                cmd.CommandText = "DELETE FROM Items";
                cmd.ExecuteNonQuery();

            }
            
            // Each row gets its own parameterised command, with values read by column name, so an
            // extra column in the table is ignored.
            foreach (DataRow row in ImportedTable.Rows)
            {
                SQLiteCommand cmd = new SQLiteCommand("INSERT INTO Items( REF, Serie, Titre, Categorie, Nature, Gisement, Couleur1, Couleur2, Couleur3, DimensionV, DimensionH, Annee, Tag1, Tag2, Tag3, Tag4, Tag5, Collection ) " +
                "VALUES(@REF, @Serie, @Titre, @Categorie, @Nature, @Gisement, @Couleur1, @Couleur2, @Couleur3, @DimensionV, @DimensionH, @Annee, @Tag1, @Tag2, @Tag3, @Tag4, @Tag5, @Collection )", connexion);
                cmd.Parameters.AddWithValue("@REF", row["REF"]);
                cmd.Parameters.AddWithValue("@Titre", row["Titre"]);
                cmd.Parameters.AddWithValue("@Serie", row["Serie"]);
                cmd.Parameters.AddWithValue("@Categorie", row["Categorie"]);
                cmd.Parameters.AddWithValue("@Nature", row["Nature"]);
                cmd.Parameters.AddWithValue("@Gisement", row["Gisement"]);
                cmd.Parameters.AddWithValue("@Couleur1", row["Couleur1"]);
                cmd.Parameters.AddWithValue("@Couleur2", row["Couleur2"]);
                cmd.Parameters.AddWithValue("@Couleur3", row["Couleur3"]);
                cmd.Parameters.AddWithValue("@DimensionV", row["DimensionV"]);
                cmd.Parameters.AddWithValue("@DimensionH", row["DimensionH"]);
                cmd.Parameters.AddWithValue("@Annee", row["Annee"]);
                cmd.Parameters.AddWithValue("@Tag1", row["Tag1"]);
                cmd.Parameters.AddWithValue("@Tag2", row["Tag2"]);
                cmd.Parameters.AddWithValue("@Tag3", row["Tag3"]);
                cmd.Parameters.AddWithValue("@Tag4", row["Tag4"]);
                cmd.Parameters.AddWithValue("@Tag5", row["Tag5"]);
                cmd.Parameters.AddWithValue("@Collection", row["Collection"]);

                // The builder is rebuilt on itemsTableAdapter and the adapter's InsertCommand is
                // set to this row's command; the insert itself is done by ExecuteNonQuery below.
                builderItems = new SQLiteCommandBuilder(itemsTableAdapter);
                builderItems.DataAdapter = itemsTableAdapter;
                itemsTableAdapter.InsertCommand = cmd;

                // Invoke runs Validate on the UI thread and waits for it, which the modal progress
                // form's message loop makes possible.
                this.Invoke(new MethodInvoker(() => { this.Validate(); }));

                cmd.ExecuteNonQuery();

                // The value reported is a row count rather than a percentage; it matches the
                // maximum set to Rows.Count, and ProgressChanged passes it straight to the bar.
                PGValue++;
                BackWorkerBdD.ReportProgress(PGValue);


            }
            // VACUUM runs after the commit because SQLite refuses it inside an open transaction.
            transaction.Commit();
            using (SQLiteCommand cmd = connexion.CreateCommand())
            {
                cmd.CommandText = "vacuum;";
                cmd.ExecuteNonQuery();

            }
            
            connexion.Close();
            e.Result = true;



        }

        /// <summary>
        /// ProgressPercentage carries the number of rows inserted so far.
        /// </summary>
        private void BackWorkerBdD_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {

            frmPgBar.SetProgressBarValue(e.ProgressPercentage);


        }

        private void BackWorkerBdD_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Closing the form ends the ShowDialog call in Save_Import_Table, which lets the
            // opening sequence continue. This runs on both success and failure; after a failure,
            // closing the connection rolls the import back.
            FlagEchecImport = e.Error != null;
            connexion.Close();
            frmPgBar.Close();



        }

        /// <summary>
        /// Copies the file chosen in openFileDialog2 to artcollection.db in the application's
        /// startup folder. cleanpath keeps its trailing separator, so Path.Combine rebuilds the
        /// chosen path. Any existing copy and any error are handled by CopyBinaryFile.
        /// </summary>
        private void Copy_Fic_BdD() 
            {
            
            string file = Path.GetFileName(openFileDialog2.FileName);
            int posCut = openFileDialog2.FileName.LastIndexOf(file);
            string cleanpath = openFileDialog2.FileName.Substring(0, posCut);
            string AppPath = Application.StartupPath;
            string SourceFile = System.IO.Path.Combine(cleanpath, file);
            string DestFile = System.IO.Path.Combine(AppPath, "artcollection.db");
            CopyBinaryFile(SourceFile, DestFile, AppPath);

        }
        #endregion  
        #endregion
    }
}
