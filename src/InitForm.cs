/*
 * Lets the user pick a folder of JPEG images or open an existing catalogue file, checks that
 * folder, and records the choice in the application's configuration file. Picking a folder or a
 * catalogue runs Verif_Rep, which counts the *.jpg files and, when there are any, starts
 * BackWorkerAnalyse while the modal progress window blocks until the worker's completion handler
 * closes it. The analysis counts heavy files, images wider or taller than 1200 pixels and empty
 * files, and posts these counts to the warning labels through the UI thread. Valider is enabled
 * only after Verif_Rep succeeds; it writes the folder, the warnings and several flags to
 * appSettings and closes the form with OK. Opening a catalogue reads its "key;value" lines and
 * repairs paths that no longer exist, which can rewrite the catalogue file.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Configuration;
using System.Threading;
using System.Threading.Tasks;
using JR.Utils.GUI.Forms;
using System.Text.RegularExpressions;

namespace ZenleNix
{
    public partial class InitForm : Form
    {
        /// <summary>
        /// Its DialogResult is Cancel in the designer, so a plain Close from its handler ends a
        /// modal ShowDialog with Cancel.
        /// </summary>
        public Button InitAnnuleBtn;
        /// <summary>
        /// Progress counter shared by all the Parallel.ForEach workers and only changed through
        /// Interlocked; reset to 0 at the start of each analysis.
        /// </summary>
        public static int PGValue;
        /// <summary>
        /// File count from the most recent Verif_Rep; InitValidBtn_Click does nothing while it is
        /// 0.
        /// </summary>
        public static int FichiersTrouves;
        public Panel CatPanel;
        public Panel panel1;
        public Panel RepPanel;

        /// <summary>
        /// One progress window per InitForm, reused for every analysis; a form closed after
        /// ShowDialog is hidden rather than disposed, so it can be shown again.
        /// </summary>
        public frmWaitForm frmPgBar = new frmWaitForm();

        public InitForm(string LabelInfo, string LabelInfo1)
        {
            InitializeComponent();
            // LabelInfo goes to the smaller subtitle label and LabelInfo1 to the large title,
            // replacing the designer texts "Premier démarrage..." and "Nouveau catalogue".
            InitInfo2Label.Text = LabelInfo;
            InitInfoLabel.Text = LabelInfo1;
        }

        /// <summary>
        /// Runs on a worker thread, with e.Argument being the *.jpg paths found by Verif_Rep. Each
        /// label write checks InvokeRequired and goes through Invoke, because WinForms controls may
        /// only be touched on the thread that created them.
        /// </summary>
        private void BackWorkerAnalyse_DoWork(object sender, DoWorkEventArgs e)
        {
            string[] fichiers = (string[])e.Argument;
            int iTaille = 0;
            int iPoids = 0;
            int Alarm0Ko = 0;

            if (WarningTailleLabel.InvokeRequired)
            {
                WarningTailleLabel.Invoke(
                    new MethodInvoker(() => { WarningTailleLabel_Value(""); }
                ));
            }
            else
            {
                WarningTailleLabel.Text = "";
            }

            if (WarningPoidsLabel.InvokeRequired)
            {
                WarningPoidsLabel.Invoke(
                   new MethodInvoker(() => { WarningPoidsLabel_Value(""); }
               ));
            }
            else
            {
                WarningPoidsLabel.Text = "";
            }

            // The maximum is the file count plus 10, so with 50 files it is 60 while the last
            // report is at most 50; the bar stops short of full and then closes.
            frmPgBar.SetMaximum(fichiers.Length + 10 );
            PGValue = 0;
            frmPgBar.SetChargeLabel("Chargement...");
            frmPgBar.SetEtapeLabel("Analyse du répertoire");

            // Files are examined in parallel, so the three counters and PGValue are only changed
            // through Interlocked.Increment to avoid lost updates.
            Parallel.ForEach(fichiers, fichier =>
            {
                FileInfo info = new System.IO.FileInfo(fichier);
                // Length is in bytes, so any file over 650 Ko (665600 bytes) counts as heavy.
                if (info.Length > 650 * 1024)
                {
                    Interlocked.Increment(ref iPoids);
                }

                // Empty files are not decoded at all; they are only counted in Alarm0Ko.
                if (info.Length > 0)
                {
                    // The stream and the image are released even when decoding throws.
                    using (FileStream fs = new System.IO.FileStream(fichier, FileMode.Open, FileAccess.Read))
                    using (Image img = Image.FromStream(fs))
                    {
                        // Either side over 1200 counts once; a 1300 x 800 image and a 1300 x 1300
                        // image each add 1 to iTaille.
                        if (img.Width > 1200 || img.Height > 1200)
                        {
                            Interlocked.Increment(ref iTaille);
                        }
                        fs.Close();
                    }
                }
                else
                {
                    Interlocked.Increment(ref Alarm0Ko);
                }
                
                Interlocked.Increment(ref PGValue);
                // PGValue is read again after the increment, so another thread may already have
                // raised it; ReportProgress only forwards the number, and ProgressChanged applies
                // it on the UI thread.
                BackWorkerAnalyse.ReportProgress(PGValue);
            });

            // The size message is set only when at least one image is too large, so with no large
            // image the label stays "" and Verif_Rep keeps it hidden.
            if (WarningTailleLabel.InvokeRequired)
            {
                WarningTailleLabel.Invoke(
                    new MethodInvoker(() => { if (iTaille != 0) WarningTailleLabel_Value(iTaille.ToString() + " fichier(s) d'une taille supérieure à 1200 pixels."); }
                ));
            }
            else
            {
                if (iTaille != 0) WarningTailleLabel.Text = iTaille.ToString() + " fichier(s) d'une taille supérieure à 1200 pixels.";
            }

            // The weight message is written even when the count is 0, giving "0 fichier(s) ...",
            // so after any analysis the label has text and Verif_Rep shows it.
            if (WarningPoidsLabel.InvokeRequired)
            {
                WarningPoidsLabel.Invoke(
                   new MethodInvoker(() => { WarningPoidsLabel_Value(iPoids.ToString() + " fichier(s) d'un poids supérieur à 650 Ko."); }
               ));
            }
            else
            {
                WarningPoidsLabel.Text = iPoids.ToString() + " fichier(s) d'un poids supérieur à 650 Ko.";
            }

            // The empty-file label is touched only when some file had length 0;
            // Warning0KoLabel_Value makes it visible as well.
            if (Alarm0Ko != 0)
            {
                if (Warning0KoLabel.InvokeRequired)
                {
                    Warning0KoLabel.Invoke(
                    new MethodInvoker(() => { Warning0KoLabel_Value(Alarm0Ko.ToString() + " fichier(s) invalides (0Ko)."); }
                ));
                }
                else
                {
                    Warning0KoLabel.Text = Alarm0Ko.ToString() + " fichier(s) invalides (0Ko).";
                    Warning0KoLabel.Visible = true;
                }
            }
        }

        private void BackWorkerAnalyse_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // ProgressPercentage carries the running file count from DoWork, not a percentage,
            // matching the maximum set with SetMaximum.
            frmPgBar.SetProgressBarValue(e.ProgressPercentage);
        }

        private void BackWorkerAnalyse_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Closing the progress window ends the frmPgBar.ShowDialog call in Verif_Rep, which
            // then goes on to show the warning labels.
            frmPgBar.Close();
        }

        /// <summary>
        /// The three _Value setters re-post themselves to the UI thread when called from elsewhere,
        /// so they can be called from any thread.
        /// </summary>
        public void WarningTailleLabel_Value(string LabelTxt)
        {
            if (WarningTailleLabel.InvokeRequired)
            {
                WarningTailleLabel.Invoke(
                    new MethodInvoker(() => { WarningTailleLabel_Value(LabelTxt); }
                ));
            }
            else WarningTailleLabel.Text = LabelTxt;
        }

        public void WarningPoidsLabel_Value(string LabelTxt)
        {
            if (WarningPoidsLabel.InvokeRequired)
            {
                WarningPoidsLabel.Invoke(
                   new MethodInvoker(() => { WarningPoidsLabel_Value(LabelTxt); }
               ));
            }
            else WarningPoidsLabel.Text = LabelTxt;
        }

        public void Warning0KoLabel_Value(string LabelTxt)
        {
            if (Warning0KoLabel.InvokeRequired)
            {
                Warning0KoLabel.Invoke(
                    new MethodInvoker(() => { Warning0KoLabel_Value(LabelTxt); Warning0KoLabel.Visible = true; }
                ));
            }
            else
            {
                Warning0KoLabel.Text = LabelTxt;
                Warning0KoLabel.Visible = true;
            }
        }

        private void IconRep_Click(object sender, EventArgs e)
        {
            try
            {
                // Lit_Config returns null when the key is absent; ToString then throws
                // NullReferenceException, which is caught so the dialog keeps its default path.
                string s2 = Lit_Config("PathCatalogue").ToString();
                folderDialog.SelectedPath = (s2.Trim());
            }
            catch (NullReferenceException)
            {
            }

            // A folder already chosen in this form wins over the configured catalogue path as the
            // dialog's starting point.
            if (InitRepTxt.Text != "") folderDialog.SelectedPath = InitRepTxt.Text;
            DialogResult result = folderDialog.ShowDialog();

            if (result == DialogResult.OK)
            {
                InitRepTxt.Text = folderDialog.SelectedPath;
                // Clearing the catalogue name makes a later Valider record Choix_Init_Cat as
                // "Faux", since a plain folder was chosen.
                InitRepCat.Text = "";

                if (Verif_Rep(folderDialog.SelectedPath))
                {
                    InitValidBtn.Enabled = true;
                }
                else
                {
                    InitValidBtn.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Shortens paths over 41 characters to the first segment, "... ", and the last three
        /// segments in lower case. Example: "C:\Photos\Archives\Famille\Vacances\Ete\Plage" (45
        /// chars) splits into 7 segments, the loop starts at 7 - 3 = 4, giving "C:\...
        /// vacances\ete\plage". Paths of 41 characters or fewer are returned as they are.
        /// </summary>
        private string MiseEnForme_Path(string ChaineNom)
        {
            if (ChaineNom.Length > 41)
            {
                int xPos;
                string xChar;
                List<string> Index = new List<string>();

                // Each pass cuts off one segment with its trailing separator, so a trailing
                // separator leaves an empty last segment.
                while(ChaineNom.IndexOf(Path.DirectorySeparatorChar) > -1)
                {
                    xPos = ChaineNom.IndexOf(Path.DirectorySeparatorChar) + 1;
                    xChar = ChaineNom.Substring(0, xPos);
                    Index.Add(xChar);
                    ChaineNom = ChaineNom.Substring(xPos);
                }

                Index.Add(ChaineNom);

                string NomReconstitue = Index[0] + "... ";

                // Math.Max(1, ...) keeps segment 0 from being added twice when there are fewer
                // than four segments.
                for (int i = Math.Max(1, Index.Count-3); i < Index.Count; i++)
                {
                    NomReconstitue += Index[i].ToLower();
                }
                return NomReconstitue;
            }

            return ChaineNom;
        }

        private void InitValidBtn_Click(object sender, EventArgs e)
        {
            // Nothing happens while the last check found no images.
            if (FichiersTrouves == 0)
            {
            }
            else
            {
                try
                {
                    // The listing is only a fresh check that the folder still exists; its result
                    // is not used afterward.
                    string[] File = Directory.GetFiles(InitRepTxt.Text, "*.jpg");
                }
                catch (ArgumentException)
                {
                    NbFicLabel.Text = "";
                    return;
                }
                catch (System.IO.DirectoryNotFoundException)
                {
                    string strMessage = "Ce répertoire n'existe pas.";
                    string caption = "Initialisation";
                    DialogResult retour = FlexibleMessageBox.Show(strMessage, caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk,
                    MessageBoxDefaultButton.Button1);
                    NbFicLabel.Text = "";
                    return;
                }

                // Write New Config
                Configuration NewConfigFile = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

                // Each key is removed before it is added again, so the file holds one entry per
                // key with only the new value.
                NewConfigFile.AppSettings.Settings.Remove("PathCatalogue");
                // The saved path comes from InitFullPathLabel, which Verif_Rep sets only when the
                // folder held images, not from InitRepTxt.
                NewConfigFile.AppSettings.Settings.Add("PathCatalogue", InitFullPathLabel.Text.Trim());

                NewConfigFile.AppSettings.Settings.Remove("ConfigValidated");
                // ConfigValidated starts as "Faux" and NomAuteur as "Auteur inconnu" on every
                // validation, whatever was stored before.
                NewConfigFile.AppSettings.Settings.Add("ConfigValidated", "Faux");

                NewConfigFile.AppSettings.Settings.Remove("Warning_Taille");
                NewConfigFile.AppSettings.Settings.Add("Warning_Taille", WarningTailleLabel.Text);

                NewConfigFile.AppSettings.Settings.Remove("Warning_Poids");
                NewConfigFile.AppSettings.Settings.Add("Warning_Poids", WarningPoidsLabel.Text);

                NewConfigFile.AppSettings.Settings.Remove("NomAuteur");
                NewConfigFile.AppSettings.Settings.Add("NomAuteur", "Auteur inconnu");

                // On doit sauvegarder après avoir consulté une nouvelle image
                NewConfigFile.AppSettings.Settings.Remove("DoitSauvegarder");
                NewConfigFile.AppSettings.Settings.Add("DoitSauvegarder", "Vrai");


                NewConfigFile.AppSettings.Settings.Remove("Choix_Init_Cat");

                // A catalogue name is shown only after IconRepCat_Click, so "Vrai" here means the
                // folder came from an opened catalogue.
                if(InitRepCat.Text != "")
                {
                    NewConfigFile.AppSettings.Settings.Add("Choix_Init_Cat", "Vrai");
                }
                else
                {
                    NewConfigFile.AppSettings.Settings.Add("Choix_Init_Cat", "Faux");
                }

                // After saving, Lit_Config reads the saved file, so it sees the new values in
                // this process.
                NewConfigFile.Save(ConfigurationSaveMode.Modified);
                ConfigurationManager.RefreshSection("appSettings");


                // Setting DialogResult before Close lets the caller of ShowDialog read OK.
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void InitAnnuleBtn_Click(object sender, EventArgs e)
        {
            // With a catalogue path already configured, cancelling just closes the form; with
            // none, the whole program exits, since nothing could run without a folder.
            string Config_Path = Lit_Config("PathCatalogue");

            if (Config_Path != "" && Config_Path != null)
            {
                Close();
            }
            else
            {
                Application.Exit();  // soft exit
                // Environment.Exit ends the process at once with code 0 instead of waiting for the
                // message loop to wind down.
                Environment.Exit(0); // brute exit
            }
        }

        /// <summary>
        /// Reads the saved configuration, so a value written in this run is seen at once. Returns
        /// null when the key is absent. Callers test for both null and "".
        /// </summary>
        private string Lit_Config(string element)
        {
            string ConfigValueVariable = "";

            try
            {
                // The ?. turns a missing key into null rather than an exception.
                ConfigValueVariable = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings[element]?.Value;
            }
            catch (NullReferenceException)
            {
                return ConfigValueVariable;
            }
            return ConfigValueVariable;
        }

        /// <summary>
        /// Ecriture dans le fichier de configuration de l'application
        /// </summary>
        /// <param name="elementkey">Clé de l'entrée</param>
        /// <param name="elementvalue">Valeur de l'entrée</param>
        /// <returns>Vrai si succès sinon faux</returns>
        private bool Ecrit_Config(string elementkey, string elementvalue)
        {
            // Any failure while opening, changing or saving the configuration gives false;
            // IconRepCat_Click ignores the result.
            try
            {
                // Write New Config
                Configuration NewConfigFile = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

                NewConfigFile.AppSettings.Settings.Remove(elementkey);
                NewConfigFile.AppSettings.Settings.Add(elementkey, elementvalue);

                //Save it
                NewConfigFile.Save(ConfigurationSaveMode.Modified);
                // RefreshSection drops the cached appSettings so later ConfigurationManager reads
                // see the new value.
                ConfigurationManager.RefreshSection("appSettings");
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        private void InitForm_Load(object sender, EventArgs e)
        {
            // Clearing these texts means Verif_Rep's "text not empty" tests start from nothing
            // when the form first opens.
            NbFicLabel.Text = "";
            WarningTailleLabel.Text = "";
            WarningPoidsLabel.Text = "";            
        }

        /// <summary>
        /// Removes every character that is not a word character, a dot, an @ or a hyphen; "mon
        /// fichier#1.jpg" becomes "monfichier1.jpg". Any exception, such as a null input, gives
        /// String.Empty.
        /// </summary>
        private static string CleanInput(string strIn)
        {
            // Replace invalid characters with empty strings.
            try
            {
                return Regex.Replace(strIn, @"[^\w\.@-]", "", RegexOptions.None);
            }
            catch (Exception)
            {
                return String.Empty;
            }
        }

        /// <summary>
        /// Vérification de la validité du répertoire courant
        /// </summary>
        /// <returns> Vrai si existe </returns>
        private bool Verif_Rep(string ChaineRep)
        {
            NbFicLabel.Visible = false;
            NbFicLabel.Text = "";

            WarningTailleLabel.Text = "";
            WarningTailleLabel.Visible = false;

            WarningPoidsLabel.Text = "";
            WarningPoidsLabel.Visible = false;

            Warning0KoLabel.Text = "";
            Warning0KoLabel.Visible = false;
            
            if (ChaineRep == "") return false;
            else
            {
                try
                {
                    // Only the top folder is searched, without subfolders.
                    string[] File = Directory.GetFiles(ChaineRep.Trim(), "*.jpg");
                    FichiersTrouves = File.Length;

                    if (FichiersTrouves != 0)
                    {
                        InitFullPathLabel.Text = ChaineRep;
                        string sNmbrFic = FichiersTrouves.ToString();

                        NbFicLabel.Text = sNmbrFic + " fichier(s) trouvé(s)";
                        NbFicLabel.Visible = true;

                        // The worker is started before ShowDialog; ShowDialog blocks here until
                        // RunWorkerCompleted closes the progress window, so the code below runs
                        // after the analysis.
                        BackWorkerAnalyse.RunWorkerAsync(File);
                        frmPgBar.ShowDialog();
                    }
                    else
                    {
                        NbFicLabel.Text = "Aucune image dans ce répertoire";
                        NbFicLabel.Visible = true;
                        return false;
                    }

                }
                catch (ArgumentException)
                {
                    NbFicLabel.Text = "";
                    return false;
                }
                catch (System.IO.DirectoryNotFoundException)
                {
                    NbFicLabel.Text = "";
                    return false;
                }
                // A path naming a file, or a folder that cannot be read, is not an image folder.
                catch (System.IO.IOException)
                {
                    NbFicLabel.Text = "";
                    return false;
                }
                catch (UnauthorizedAccessException)
                {
                    NbFicLabel.Text = "";
                    return false;
                }

                // The warning labels show only when the analysis filled them; the empty-file label
                // was already made visible by Warning0KoLabel_Value.
                if (NbFicLabel.Text != "") NbFicLabel.Visible = true;
                if (WarningTailleLabel.Text != "") WarningTailleLabel.Visible = true;
                if (WarningPoidsLabel.Text != "") WarningPoidsLabel.Visible = true;

                // Focus moves to Valider so Enter confirms straight away.
                this.ActiveControl = InitValidBtn;
                return true;
            }
        }

        private void InitRepTxt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return)
                return;

            // The result is ignored, so this path leaves the enabled state of InitValidBtn
            // unchanged.
            Verif_Rep(InitRepTxt.Text.Trim());
        }

        private void IconRepCat_Click(object sender, EventArgs e)
        {
            string NomCatalogue = "";

            // Configure open file dialog box
            openFileDialog1.Filter = "Catalogue files (*.zcat)|*.zcat|All files (*.*)|*.*"; // Filter files by extension
            openFileDialog1.FileName = ""; // Preselect source file

            // The configured catalogue path, when present, becomes the dialog's starting folder.
            string s1 = Lit_Config("PathCatalogue");

            // Ouverture selon preférence
            if (s1 != "" && s1 != null) openFileDialog1.InitialDirectory = s1.Trim();

            // Show open file dialog box
            DialogResult result = openFileDialog1.ShowDialog();

            if (result == DialogResult.Cancel) { return; }

            // Process open file dialog box results
            if (result == DialogResult.OK)
            {
                SortedList<String, String> DataTest = new SortedList<string, string>();
                DataTest = Read_Config_File(openFileDialog1.FileName);
                // A file is accepted as a catalogue only with all three keys; Read_Config_File
                // returns an empty list for unreadable files, so those land here too.
                if (!DataTest.ContainsKey("ActivePref") || !DataTest.ContainsKey("ActiveBdD") || !DataTest.ContainsKey("PathCatalogue"))
                {
                    FlexibleMessageBox.Show("Le fichier " + openFileDialog1.FileName + " n'est pas un catalogue conforme.", "Initialisation", MessageBoxButtons.OK, MessageBoxIcon.Hand,
                    MessageBoxDefaultButton.Button1);
                    return;
                }

                // This is the folder after Read_Config_File's repair, so a catalogue moved with
                // its images points to its new location.
                string TrueDir = DataTest["PathCatalogue"];

                InitRepTxt.Text = TrueDir;

                if (Verif_Rep(TrueDir))
                {
                    InitValidBtn.Enabled = true;
                }
                else
                {
                    InitValidBtn.Enabled = false;
                }

                // Only the file name is shown.
                NomCatalogue = Path.GetFileName(openFileDialog1.FileName);
                // Set after Verif_Rep, which does not touch it, so Valider will record
                // Choix_Init_Cat as "Vrai".
                InitRepCat.Text = NomCatalogue;

                // The full path of the opened catalogue is stored in appSettings as ActifCat.
                Ecrit_Config("ActifCat", openFileDialog1.FileName);
            }
        }

        /// <summary>
        /// Lecture du fichier de donné situé dans le path spécifié
        /// </summary>
        /// <param name="NomCSV">Nom de fichier à importer</param>
        private SortedList<string, string> Read_Config_File(string NomCSV)
        {
            SortedList<string, string> DataConfig = new SortedList<string, string>();
            StreamReader flux = null;
            // Lecture du fichier

            // Ouverture du fichier
            try
            {
                using (flux = new System.IO.StreamReader(new System.IO.FileStream(NomCSV, FileMode.Open, FileAccess.Read)))
                {
                    // On lit tout cern
                    string ligne = string.Empty;

                    // Toujours tester la valeur de retour d'une lecture "ReadLine" : null signifie plus de ligne à lire
                    while ((ligne = flux.ReadLine()) != null)
                    {
                        string[] DataSplit = ligne.Split(';');

                        if (string.IsNullOrEmpty(ligne))
                        {
                        }
                        else DataConfig.Add(DataSplit[0], DataSplit[1]);
                    }
                }
            }
            catch (System.Exception)
            {
                string strMessage = "Le fichier " + NomCSV + " est introuvable ou non conforme";
                string caption = "Importation";
                DialogResult result = FlexibleMessageBox.Show(strMessage, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand,
                MessageBoxDefaultButton.Button1);
                // A file read only in part is not returned as a catalogue.
                DataConfig.Clear();
            }
            finally
            {
                if (flux != null)
                {
                    flux.Dispose();
                    flux.Close(); // On ferme le fichier dans tous les cas 
                }
            }

            // Checl si les repertoires sont bien dispo, sinon met a jour
            try
            {
                // Déclarations diverses
                bool ModifConfig = false;
                // The catalogue's own folder is the base used to rebuild missing paths.
                string cheminOrigine = Path.GetDirectoryName(NomCSV); // Nouveau chemin de base
                System.Console.WriteLine(cheminOrigine);


                // Travail sur le chemin du fichier des images à consulter (actif)
                if (!System.IO.Directory.Exists(DataConfig["PathCatalogue"]))
                {
                    DataConfig["PathCatalogue"] = cheminOrigine;
                    ModifConfig = true;
                }

                // A missing file keeps its name but moves under the catalogue's folder:
                // "C:\Old\base.csv" with the catalogue in "D:\Cat" becomes "D:\Cat\base.csv".
                if (!System.IO.File.Exists(DataConfig["ActiveBdD"]))
                {
                    string FichierTemp = Path.GetFileName(DataConfig["ActiveBdD"]);
                    System.Console.WriteLine(cheminOrigine+FichierTemp);
                    DataConfig["ActiveBdD"] = Path.Combine(cheminOrigine, FichierTemp);
                    ModifConfig = true;
                }

                if (!System.IO.File.Exists(DataConfig["ActivePref"]))
                {
                    string FichierTemp = Path.GetFileName(DataConfig["ActivePref"]);
                    System.Console.WriteLine(cheminOrigine+FichierTemp);
                    DataConfig["ActivePref"] = Path.Combine(cheminOrigine, FichierTemp);
                    ModifConfig = true;
                }

                // ActifCat is optional, so it is checked for presence first; the three keys above
                // throw KeyNotFoundException when absent.
                if (DataConfig.ContainsKey("ActifCat") && !System.IO.File.Exists(DataConfig["ActifCat"]))
                {
                    string FichierTemp = Path.GetFileName(DataConfig["ActifCat"]);
                    System.Console.WriteLine(cheminOrigine + FichierTemp);
                    DataConfig["ActifCat"] = Path.Combine(cheminOrigine, FichierTemp);
                    ModifConfig = true;
                }

                // Si modifié ecrit pour faire évoluer les données.
                if (ModifConfig) Enr_Catalogue(DataConfig, NomCSV);

            } catch (KeyNotFoundException){ }

            return DataConfig;
        }

        /// <summary>
        /// Ecriture du fichier de donné, écrase les données déjà présentes dans le fichier
        /// </summary>
        /// <param name="DataConfig">SortedList<String, String></param>
        /// <param name="NomCSV">chemin</param>
        private bool Enr_Catalogue(SortedList<String, String> DataConfig, String NomCSV)
        {
            bool success = false;

            StreamWriter flux = null;

            // Mise en forme des données
            try
            {
                StringBuilder sb = new StringBuilder();

                // On compose forme le contenu à écrire
                foreach (KeyValuePair<String, String> kvp in DataConfig)
                {
                    sb.Append(string.Join(";", new string[] { kvp.Key, kvp.Value }) + "\n");
                }

                string strFileContents = sb.ToString();


                // Ouverture en écriture
                flux = new System.IO.StreamWriter(new System.IO.FileStream(NomCSV, FileMode.Create, FileAccess.Write));

                // On écrit
                flux.Write(strFileContents);

                success = true;

            }
            catch (System.Exception)
            {
                string strMessage = "Le fichier " + NomCSV + " est introuvable";
                string caption = "Importation";
                DialogResult result = FlexibleMessageBox.Show(strMessage, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand,
                MessageBoxDefaultButton.Button1);
            }
            finally
            {
                if (flux != null)
                {
                    // Flushing in finally pushes the buffered text to disk before the stream is
                    // released.
                    flux.Flush();
                    flux.Dispose();
                    flux.Close(); // On ferme le fichier dans tous les cas 
                }
            }

            return success;
        }
    }
}
