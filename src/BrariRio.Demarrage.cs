/*
 * Sets up the main form at start and handles picking one image from the folder tree. The Load
 * handler opens the local SQLite file, loads the Items table into a shared DataSet and fills the
 * combo lists from appSettings. It then resolves the image folder through setup dialogs or
 * no-image mode, and either opens the saved catalogue once or runs BackWorkerLoad behind a modal
 * progress form before starting image loading. Selecting a single node extracts a catalogue number
 * from the node text, reloads that Items row into DataSetFiche and checks the file's length to
 * choose how the fiche and image are shown. FlagSequence, FlagModeSansImage, ImageValide,
 * connexion and itemsTableAdapter are shared across these steps.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Data; 
using System.Data.SQLite;
using System.Configuration;
using CodersLab.Windows.Controls;
using JR.Utils.GUI.Forms;


namespace ZenleNix
{
	public partial class BrariRio : Form
	{		
		#region Rafraichissement images
		
        /// <summary>
        /// When called from a worker thread, Invoke blocks until the UI thread runs this same
        /// method again, where InvokeRequired is false and the else branch refreshes the view.
        /// </summary>
        public void ImageView_Refresh()
        {
        	if (ImagesView.InvokeRequired )
                ImagesView.Invoke( new MethodInvoker(delegate { ImageView_Refresh(); }));
            else
                ImagesView.Refresh();  
        }   
        
        #endregion
        
        #region Gestion des backworkers
        
		/// <summary>
		/// Runs on the worker thread, started by Visionneuse_Load with the image folder path as its
		/// argument.
		/// </summary>
		void BackWorkerLoad_DoWork(Object sender, DoWorkEventArgs e)
		{
			System.Console.WriteLine("BackWorkerLoad_DoWork");
    		String cheminImages = (String)e.Argument;   		
    		// With no folder, list loading is skipped and only the fiche check runs before
    		// no-image mode is set.
    		if (cheminImages == null || cheminImages == "") {
                Check_Uncheck_Fiches();
                FlagModeSansImage = true;
    			return;
    		}
    		try {
    			// GetFiles throws DirectoryNotFoundException when the saved folder no longer
    			// exists, which sends control to the catch block below.
    			String[] ImagesFiles = Directory.GetFiles(cheminImages, "*.jpg");
	        	int NbImages= ImagesFiles.Length;
	     		int NbElem = artcollectionDataSet.Tables["Items"].Rows.Count;
	        	// For example, 100 Items rows and 40 jpg files give a maximum of 100 + 80 + 10 =
	        	// 190.
	        	frmPgBar.SetMaximum( NbElem + (NbImages * 2) + 10 );
	        	PGValue = 0;
                frmPgBar.SetChargeLabel("Chargement...");
                frmPgBar.SetEtapeLabel("Chargement des listes");
	        	// The lists are loaded from the folder before Check_Uncheck_Fiches runs, and each
	        	// step's label is set before it starts.
	        	Chargement_Listes_Catalogue(cheminImages);
                frmPgBar.SetEtapeLabel("Vérification des fiches");
	        	Check_Uncheck_Fiches();
    		} catch (DirectoryNotFoundException ) {
    			// ConfigForm is shown modally so a new folder can be chosen, and the saved path is
    			// then read again from the configuration.
    			ConfigForm form2 = new ConfigForm();
				form2.ShowDialog();
				try {
					// A missing PathCatalogue key makes Lit_Config return null, and ToString then
					// throws NullReferenceException, which ends the application.
					cheminImages = Lit_Config("PathCatalogue").ToString();
				} catch (NullReferenceException ) {
					String message = "Le répertoire de travail (répertoire des images) est requis.";
					String caption = "Fermeture de ZenleNix";   						
					DialogResult result = FlexibleMessageBox.Show(
						message,caption, 
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning,
						MessageBoxDefaultButton.Button1);
					// Environment.Exit(0) ends the process at once after Application.Exit, so no
					// code after this point runs.
					Application.Exit();
					Environment.Exit(0);
				}
    		}
     	}
      	
		void BackWorkerLoad_ProgressChanged(Object sender, ProgressChangedEventArgs e)
		{
			// The reported number goes straight into the bar as a value, so it is read against the
			// maximum set in BackWorkerLoad_DoWork rather than as a 0–100 percentage.
			frmPgBar.SetProgressBarValue(e.ProgressPercentage);
		}
		
		void BackWorkerLoad_RunWorkerCompleted(Object sender, RunWorkerCompletedEventArgs e)
		{
	    	PGValue = 0; 
	    	// Closing the progress form ends the modal frmPgBar.ShowDialog call in
	    	// Visionneuse_Load, which then continues its start-up sequence.
	    	frmPgBar.Close();
		}
		
        /// <summary>
        /// The argument must be a List&lt;object&gt; with the folder path at index 0 and an Int32
        /// at index 1; any other shape fails on the casts. ChargerImagelist is tried once more
        /// after a failure, and ChargerViewer runs only when one of the two attempts succeeds.
        /// </summary>
        void BackWorkerImage_DoWork(Object sender, DoWorkEventArgs e)
		{
        	BackgroundWorker worker = sender as BackgroundWorker;
        	List<object> genericlist = e.Argument as List<object>;
     		String cheminImages = (String)genericlist[0];
     		// The bar's maximum is the count plus 10, so 25 images give a maximum of 35.
     		Int32 Value1 = (Int32)genericlist[1];
           	// DoWork runs off the UI thread, so the maximum is normally set through Invoke on
           	// ProgBarImg.
           	if (ProgBarImg.InvokeRequired )
               	ProgBarImg.Invoke( new MethodInvoker(delegate { ProgBar_Max(Value1 + 10); }));
           	else 
        		ProgBarImg.Maximum = Value1 + 10;
        	PGImgValue = 0;
       		if( !ChargerImagelist (cheminImages, worker, e) ) {
       			// Progress is reset to zero before the retry so that the second pass counts from
       			// the start.
       			PGImgValue = 0;
        		BackWorkerImage.ReportProgress( PGImgValue );
        		if( !ChargerImagelist (cheminImages, worker, e) ) {
					String message = "Un fichier est temporairement inaccessible.\n "+ 
						"Veuillez relancer l'affichage des images ultérieurement en cliquant sur l'icône Rafraîchir";
					String caption = "Affichage des images du disque";   						
					DialogResult result = FlexibleMessageBox.Show(
						message,
						caption, 
						MessageBoxButtons.OK,
						MessageBoxIcon.Information,
						MessageBoxDefaultButton.Button1);
					// After two failed attempts imageList1 is left empty and the viewer is not
					// filled; the message points the user to the refresh icon.
					imageList1.Images.Clear();
       				return;
        		}
        	}  
        	ChargerViewer ();
        }
        
        void BackWorkerImage_ProgressChanged(Object sender, ProgressChangedEventArgs e)
		{
        	// ProgressBar.Value throws ArgumentOutOfRangeException outside Minimum..Maximum, so
        	// reported counts must stay within the Value1 + 10 set in DoWork.
        	ProgBarImg.Value = e.ProgressPercentage;
		}
        
        void BackWorkerImage_RunWorkerCompleted(Object sender, RunWorkerCompletedEventArgs e)
		{

			// Both outcomes reset the counter and hide the bar, but PrefMenu is enabled again only
			// when the work was not cancelled.
			if ( e.Cancelled ) {
				Console.WriteLine("BackWorkerImage_Processing cancelled");
				PGImgValue = 0;
            	ProgBarImg.Hide();
			}else {
           		PGImgValue = 0;
            	ProgBarImg.Hide();
          		PrefMenu.Enabled = true;      
			}
		}
        
        #endregion
        
        #region Fonctions d'initialisation
        
		/// <summary>
		/// Reads the saved configuration, so a value written in this run is seen at once. Returns
		/// null when the key is absent. Callers therefore test both "" and null.
		/// </summary>
		private String Lit_Config(String element)
		{
		    String elementValue = "";
			try {
				// The null-conditional turns an absent key into null instead of throwing.
				elementValue = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings[element]?.Value;
			} catch (NullReferenceException ) {
				// This path returns the initial empty string, not null.
				return  elementValue; 	
			}
   			return elementValue;
  		}
  				
  		/// <summary>
  		/// Remove then Add replaces the value under the key, and the next Lit_Config reads the
  		/// saved value. Any failure returns false and
  		/// nothing is reported.
  		/// </summary>
  		private bool Ecrit_Config(String elementkey, String elementvalue)
  		{
  			try {
                Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
   				ConfigurationSection appSettings = config.GetSection("appSettings");
   				config.AppSettings.Settings.Remove(elementkey);
    			config.AppSettings.Settings.Add(elementkey, elementvalue);	
    			// Saving with Modified writes only the changed settings, and RefreshSection drops
    			// the cached appSettings so later reads through ConfigurationManager see the new
    			// value.
    			config.Save(ConfigurationSaveMode.Modified);
    			ConfigurationManager.RefreshSection("appSettings");
    		} catch(Exception) {
    			return false;
    		}		
    		return true;
  		}
  		
  		/// <summary>
  		/// Removes a key from the saved appSettings by the same open, save and refresh steps as
  		/// Ecrit_Config. Any exception gives false, and Lit_Config reads a removed key as null.
  		/// </summary>
  		private bool Supp_Config(String elementkey)
  		{
  			try {
                Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
   				ConfigurationSection appSettings = config.GetSection("appSettings");
   				config.AppSettings.Settings.Remove(elementkey);
    			config.Save(ConfigurationSaveMode.Modified);
    			ConfigurationManager.RefreshSection("appSettings");
    		} catch(Exception) {
    			return false;
    		}		
    		return true;
  		}
  		
  		
		/// <summary>
		/// The order matters. The database and Items table must be loaded before Rempli_Combo and
		/// the workers, the image folder must be settled before the form is shown, and the title,
		/// flags and tree events are set up last.
		/// </summary>
		void Visionneuse_Load(Object sender, EventArgs e)
		{
			// DoubleBuffered is a protected property of Control, so it is reached through
			// reflection with NonPublic to turn on double buffering for the two image views.
			PropertyInfo dbProperty = typeof(Control).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic);
			dbProperty.SetValue(ImagesView, true, null);
			dbProperty.SetValue(SearchImagesView, true, null);
			String nom = ""; 
			CleCatalogue = 0;
			MyMruList = new MruList("ZenleNix", toolStripCatRecentsTxt, 5);
			MyMruList.FileSelected += new MruList.FileSelectedEventHandler(MyMruList_FileSelected);
			ExtraireTableau= new List <String>();
            DonneesFiche = new SortedList <String,String> ();
            DataSetFiche = new SortedList <String,String> ();
            FlagInTheDatabase = false;
            // Création du dataset
            artcollectionDataSet = new DataSet();
            connexion=CreateConnection();
			CreateTable(connexion);
			if (connexion == null) {
				String message = "Connexion impossible à la Base de données.";
				String caption = "Fermeture de ZenleNix";			
				DialogResult result = FlexibleMessageBox.Show(
					message, 
					caption, 
					MessageBoxButtons.OK,
					MessageBoxIcon.Information,
					MessageBoxDefaultButton.Button1);
				if (result == DialogResult.OK) {
					Application.Exit();
					Environment.Exit(0);
				}
			}
			// Loads every Items row, and BackWorkerLoad_DoWork uses that row count to size the
			// progress bar.
			Init_Dataset_Items();
			Rempli_Combo();
            Zero_select_Combo();
            // The form stays hidden while the set-up dialogs below may appear, and is shown again
            // by Show() once the folder is settled.
            this.Hide();
            Lit_Config("ImgLogo");
			try {
				// A null setting raises ArgumentNullException and a missing file raises
				// FileNotFoundException; in every caught case the logo is simply left empty.
				// Image.FromFile keeps the file locked while the image is in use.
				Image myImage = Image.FromFile(Lit_Config("ImgLogo"));
				LogoImg.Image = myImage;
			} catch (ArgumentNullException ) {
				LogoImg.Image = null;
			} catch (FileNotFoundException ) {
				LogoImg.Image = null;
			} catch (Exception ex) when (ex is ArgumentException || ex is OutOfMemoryException) {
				// An empty setting or a file that is not an image
				LogoImg.Image = null;
			}
			String cheminImages;
			cheminImages="";
			cheminImages = Lit_Config("PathCatalogue");
    		// On a first start with no saved folder, InitForm is shown, Cancel quits, and
    		// otherwise the path is read back from the saved configuration.
    		if (cheminImages == "" || cheminImages == null) {
				using (InitForm fm = new InitForm("Premier démarrage...",
					"Initialisation de ZenleNix") )
				{
					if(fm.ShowDialog() == DialogResult.Cancel) {
						Application.Exit();
						Environment.Exit(0);
					}else {
						cheminImages = Lit_Config("PathCatalogue");
					}
				}
    		} else {
    			try {
					// An existing folder with no jpg files switches to no-image mode, while a
					// missing folder leads to the dialog in the catch block.
					String[] ImagesFiles = Directory.GetFiles(cheminImages, "*.jpg");
					if (ImagesFiles.Length == 0 ) FlagModeSansImage = true;
    			} catch (DirectoryNotFoundException ) {
					using (InitForm fm = new InitForm("Images non trouvées...",
						"ZenleNix" ) )
					{
						// Enabling the cancel button here lets the user decline a new folder and
						// be offered no-image mode instead.
						fm.InitAnnuleBtn.Enabled = true;
						if(fm.ShowDialog() == DialogResult.Cancel) {
							String message = "Voulez-vous passer en Mode sans images ?";
							String caption = "ZenleNix Changement de mode";			
							DialogResult resultmode = FlexibleMessageBox.Show(
								message, 
								caption, 
								MessageBoxButtons.YesNo,
								MessageBoxIcon.Information,
								MessageBoxDefaultButton.Button1);
							if (resultmode == DialogResult.Yes) {
								// An empty path makes BackWorkerLoad_DoWork skip list loading, and
								// the else branch further down sets no-image mode again.
								cheminImages = "";
								arbreRepertoire.Nodes.Add("Mode sans images");
								arbreRepertoire.Nodes[0].Text = "Mode sans images";
								FlagModeSansImage = true;
							}else {
								Application.Exit();
								Environment.Exit(0);
							}
						}else {
							// The folder saved by the dialog is read again, and an empty result
							// closes the application.
							cheminImages = Lit_Config("PathCatalogue");
							if (cheminImages == "" || cheminImages == null) {
								String message = "Le répertoire des images n'est pas valide.";
								String caption = "Répertoire invalide";			
								DialogResult result = FlexibleMessageBox.Show(
									message, 
									caption, 
									MessageBoxButtons.OK,
									MessageBoxIcon.Information,
									MessageBoxDefaultButton.Button1);
								Application.Exit();
								Environment.Exit(0);
							}
						}
					}
    			}
    		}
	        Show();
    		// The flag is compared with the exact string "Vrai". It is written back as "Faux"
    		// after the catalogue named by ActifCat is opened, so this branch runs once per
    		// request.
    		if (Lit_Config("Choix_Init_Cat") == "Vrai") {
	    		SortedList<String,String> ListeConfig = new SortedList<String,String>();    				
				ListeConfig = Read_Config_File( Lit_Config("ActifCat") );
				Execute_Ouvre_Catalogue(ListeConfig);
    			Ecrit_Config("Choix_Init_Cat", "Faux");
    		} else {
		    	// RunWorkerAsync returns at once, and ShowDialog then blocks here until
		    	// BackWorkerLoad_RunWorkerCompleted closes the progress form.
		    	BackWorkerLoad.RunWorkerAsync(cheminImages);
			    frmPgBar.ShowDialog();
				if (cheminImages != null && cheminImages != "" ) {
		        	// The jpg count is passed to Back_Chargement_Images, which starts the image
		        	// loading.
		        	String[] ImagesFiles = Directory.GetFiles(cheminImages, "*.jpg");
		        	int NbFile= ImagesFiles.Length;
		        	Back_Chargement_Images(cheminImages, NbFile );
		        } else {
		        	FlagModeSansImage = true;
		        	arbreRepertoire.ExpandAll();
		        	PrefMenu.Enabled = true;
		        }
	        }   
    		// The label text and EgauxPicture depend only on the final value of FlagModeSansImage
    		// after all the branches above.
    		if (FlagModeSansImage) {
    			NomFichierLabel.Text = "Fichier ? :";
    			EgauxPicture.Visible = false;
    		} else {
    			NomFichierLabel.Text = "Fichier du disque :";
    		}   		
    		arbreRepertoire.ExpandAll();
    		nom = Lit_Config("ActifCat");
    		// With no active catalogue, "Sans nom" is saved and the title is replaced. Otherwise
    		// the folder and the catalogue's file name are appended to the existing title, for
    		// example "cat1.xml" for a path ending in "/cat1.xml".
    		if (nom == "" ||  nom == null) {
    			Ecrit_Config("ActifCat", "Sans nom");
    			this.Text = "ZenleNix - " + cheminImages + "  --  Catalogue : "+ "Sans nom";
    		}else {
    			// Only the file name is shown in the title.
    			nom = Path.GetFileName(nom);
    			this.Text += " - " + cheminImages + "  --  Catalogue : "+ nom;
    		}
    		if (Lit_Config("DoitSauvegarder") == "Vrai") {
    			// The IndexOf check keeps the unsaved-changes marker to a single asterisk even if
    			// the title already has one.
    			int i = this.Text.IndexOf("*");
    			if (i == -1)
    				this.Text += "*";
    		}
			Vignette_Silhouette(false);
			// DetailTag is reset to "Détail" on every start, and Charge_Donnees compares file-name
			// tokens against it.
			Ecrit_Config("DetailTag", "Détail");  
 			ListExtraire.MouseDown += new MouseEventHandler(ListExtraire_MouseDown);
            ListExtraire.MouseMove += new MouseEventHandler(ListExtraire_MouseMove);
            ListExtraire.MouseUp +=new MouseEventHandler (listExtraire_MouseUp);
            ModifComboNat.AllowDrop = true;
            ModifComboNat.DragDrop +=new DragEventHandler (comboNat_DragDrop);
            ModifComboNat.DragEnter +=new DragEventHandler (comboNat_DragEnter);   
            arbreRepertoire.SelectedNodes.Add( arbreRepertoire.TopNode );
            ActiveControl = arbreRepertoire;		
		}	
		
        //-------------------------------------------------------------
        // Fonctions SQL intitialisation
        //-------------------------------------------------------------

        static internal SQLiteConnection CreateConnection()
        {
        	
			string currentDir = System.IO.Directory.GetCurrentDirectory();
			// The database file is resolved against the current working directory, not the
			// executable's folder. System.Data.SQLite creates the file on Open when it does not
			// exist.
			SQLiteConnection sqlite_conn = new SQLiteConnection("Data Source=" + Path.Combine(".", "artcollection.db") + "; Version = 3");
            try {
                sqlite_conn.Open();
            } catch (Exception) {
            }
            return sqlite_conn;
        }
        //-------------------------------------------------------------
        private void SQL_Charge_Dataset_Items(int KeyCat)
        {
        	Console.WriteLine("SQL_Charge_Dataset_Items");
            if (connexion == null)  return;
            // The old table must be removed first, because a DataSet refuses a second table named
            // "Items".
            if (dtItems != null) artcollectionDataSet.Tables.Remove(dtItems);
            dtItems = new DataTable("Items");
            artcollectionDataSet.Tables.Add(dtItems);
            SQLiteCommand cmd = new SQLiteCommand("SELECT * FROM Items WHERE REF = @REF",connexion);
            cmd.Parameters.Add("@REF", System.Data.DbType.Int32);
            // For example, KeyCat 42 selects only the row whose REF is 42.
            cmd.Parameters["@REF"].Value = KeyCat;
            // Appel de la requete ci-dessus dans l'adapteur item
            itemsTableAdapter.SelectCommand = cmd;
            // Creation du builder pour y associer le dataadapter
            builderItems = new SQLiteCommandBuilder();
            builderItems.DataAdapter = itemsTableAdapter;
            // Asking the builder for each command makes it generate them from the select command's
            // schema, so that REF, as the primary key, can drive later updates and deletes.
            builderItems.GetUpdateCommand();
            builderItems.GetInsertCommand();
            builderItems.GetDeleteCommand();
            itemsTableAdapter.Fill(artcollectionDataSet, dtItems.TableName);
            // DataSetFiche is cleared first because SortedList.Add throws on a duplicate key. When
            // no row matches, it stays empty.
            DataSetFiche.Clear();
            if (artcollectionDataSet.Tables["Items"].Rows.Count >0) {
				DataSetFiche.Add("Titre",artcollectionDataSet.Tables["Items"].Rows[0]["Titre"].ToString());
				DataSetFiche.Add("Serie", artcollectionDataSet.Tables["Items"].Rows[0]["Serie"].ToString());
				DataSetFiche.Add("Cat", artcollectionDataSet.Tables["Items"].Rows[0]["Categorie"].ToString());
				DataSetFiche.Add("Nat", artcollectionDataSet.Tables["Items"].Rows[0]["Nature"].ToString());
				DataSetFiche.Add("Annee",artcollectionDataSet.Tables["Items"].Rows[0]["Annee"].ToString());
				DataSetFiche.Add("Collec",artcollectionDataSet.Tables["Items"].Rows[0]["Collection"].ToString());
				DataSetFiche.Add("Gis",artcollectionDataSet.Tables["Items"].Rows[0]["Gisement"].ToString());
				DataSetFiche.Add("Tag1",artcollectionDataSet.Tables["Items"].Rows[0]["Tag1"].ToString());
		 		DataSetFiche.Add("Tag2",artcollectionDataSet.Tables["Items"].Rows[0]["Tag2"].ToString());
				DataSetFiche.Add("Tag3",artcollectionDataSet.Tables["Items"].Rows[0]["Tag3"].ToString());
				DataSetFiche.Add("Tag4",artcollectionDataSet.Tables["Items"].Rows[0]["Tag4"].ToString());
				DataSetFiche.Add("Tag5",artcollectionDataSet.Tables["Items"].Rows[0]["Tag5"].ToString());
				DataSetFiche.Add("Couleur1",artcollectionDataSet.Tables["Items"].Rows[0]["Couleur1"].ToString()); 
				DataSetFiche.Add("Couleur2",artcollectionDataSet.Tables["Items"].Rows[0]["Couleur2"].ToString());
				DataSetFiche.Add("Couleur3",artcollectionDataSet.Tables["Items"].Rows[0]["Couleur3"].ToString());
				DataSetFiche.Add("DimV",artcollectionDataSet.Tables["Items"].Rows[0]["DimensionV"].ToString()); 
				DataSetFiche.Add("DimH",artcollectionDataSet.Tables["Items"].Rows[0]["DimensionH"].ToString());
			}
            // DbDataAdapter.Fill opens a closed connection itself and closes it again afterwards,
            // so later Fill calls still work after this Close.
            connexion.Close();
        }
        
        
		/// <summary>
		/// Loads every Items row and creates the itemsTableAdapter and command builder that
		/// SQL_Charge_Dataset_Items later reuses. It must therefore run before the first node
		/// selection.
		/// </summary>
		private void Init_Dataset_Items()
        {
			Console.WriteLine("Init_Dataset_Items");
            if (connexion == null)  return;
            if (dtItems != null) artcollectionDataSet.Tables.Remove(dtItems);
            dtItems = new DataTable("Items");
            artcollectionDataSet.Tables.Add(dtItems);
            String request="SELECT * FROM Items ";
            itemsTableAdapter = new SQLiteDataAdapter(request, connexion);
            // Creation du builder pour y associer le dataadapter
            builderItems = new SQLiteCommandBuilder();
            builderItems.DataAdapter = itemsTableAdapter;
            builderItems.GetUpdateCommand();
            builderItems.GetInsertCommand();
            builderItems.GetDeleteCommand();
            itemsTableAdapter.Fill(artcollectionDataSet, dtItems.TableName);
        }
        
        /// <summary>
        /// Creates the Items schema with REF as the integer primary key. The text columns use
        /// COLLATE NOCASE, which in SQLite folds case for ASCII letters only.
        /// </summary>
        internal static void CreateTable(SQLiteConnection connexion) {
        	
        	// création de la table items
			try {
				SQLiteCommand sqlite_cmd;
				String sqlite_createitems;
				String sqlite_createcount;
				sqlite_createitems = "CREATE TABLE Items (REF  INTEGER NOT NULL,Titre TEXT COLLATE NOCASE"+
					",Serie TEXT COLLATE NOCASE,Categorie TEXT COLLATE NOCASE,Nature   TEXT COLLATE NOCASE"+
					",Gisement  TEXT COLLATE NOCASE,Annee INTEGER,Tag1  TEXT COLLATE NOCASE,Tag2  TEXT COLLATE NOCASE"+
					",Tag3  TEXT COLLATE NOCASE,Tag4 TEXT COLLATE NOCASE,Tag5  TEXT COLLATE NOCASE,Couleur1  TEXT COLLATE NOCASE"+
					", Couleur2  TEXT COLLATE NOCASE,Couleur3 TEXT COLLATE NOCASE"+
					",DimensionV   INTEGER,DimensionH    INTEGER,Collection    TEXT COLLATE NOCASE, PRIMARY KEY(REF))";
				sqlite_createcount = "CREATE TABLE Items (REF  INTEGER NOT NULL,Titre TEXT COLLATE NOCASE,Serie TEXT COLLATE NOCASE"+
					",Categorie TEXT COLLATE NOCASE,Nature   TEXT COLLATE NOCASE,Gisement  TEXT COLLATE NOCASE,Annee INTEGER"+
					",Tag1  TEXT COLLATE NOCASE,Tag2  TEXT COLLATE NOCASE,Tag3  TEXT COLLATE NOCASE,Tag4 TEXT COLLATE NOCASE"+
					",Tag5  TEXT COLLATE NOCASE,Couleur1  TEXT COLLATE NOCASE, Couleur2  TEXT COLLATE NOCASE,Couleur3 TEXT COLLATE NOCASE"+
					",DimensionV   INTEGER,DimensionH    INTEGER,Collection    TEXT COLLATE NOCASE, PRIMARY KEY(REF))";
				// Any SQLiteException, such as the one raised when Items already exists, is
				// swallowed, so an existing database is left as it is.
				sqlite_cmd = connexion.CreateCommand();
                sqlite_cmd.CommandText = sqlite_createitems; 
                sqlite_cmd.ExecuteNonQuery();
                sqlite_cmd.CommandText = sqlite_createcount; 
                sqlite_cmd.ExecuteNonQuery();
			} catch (SQLiteException) {}
        }

        #endregion
        
        #region Gestion des fiches 
        
		/// <summary>
		/// Resets the fiche panels when the selected node has no catalogue number. It clears
		/// DataSetFiche and the shown fields, disables both tabs and hides the thumbnails and the
		/// delete button.
		/// </summary>
		private void Pas_De_Donnees()
		{
            NomFichierTxt.Visible  = false;
            PropNomFichierTxt.Visible = false;
			OeuvreBox.Image = null;
		    PropNomFichierTxt.Text = "";
 			DataSetFiche.Clear();
			Clear_Donnees_Fiche();
			Fiche_Modif_Refresh();
			Init_Couleurs();
    		TabModif.Enabled = false;
            TabConsult.Enabled = false;
		    VignettePersonne.Visible = false;
		    VignetteOeuvre.Visible = false;
		    SuppFicheBtn.Visible = false;
		    ModifRefTxt.Text = "XXXXXX";
		}
		
		/// <summary>
		/// Handles one selected node. There are four cases: a database row with a non-empty file
		/// shows the full fiche; a row with an empty file shows the invalid image beside the data;
		/// no row with a non-empty file derives fields from the file name; and no row with an empty
		/// file shows only the invalid image.
		/// </summary>
		private void ArbreRepertoire_Selection(String Node_Select_text, int Node_Select_Index)
		{
	    	// The index and text are kept in fields because Charge_Donnees later rebuilds the
	    	// image path from TextMemoNode.
	    	IndexMemoNode = Node_Select_Index;
    		TextMemoNode = Node_Select_text;
			Console.WriteLine("-----------------------------------------------------");
			Console.WriteLine("ArbreRepertoire_AfterSelect");
			Console.WriteLine(" ------- > " + TextMemoNode);
		    NomFichierTxt.Visible  = true;
			NomFichierTxt.Text = TextMemoNode;
			Select_Items_IMAGES_TreeView();
 			CleCatalogue = ExtractNumRefCatalogue(TextMemoNode);               
        	// A negative result from ExtractNumRefCatalogue means the node text gave no catalogue
        	// reference.
        	if (CleCatalogue < 0) {
        		ImageValide = false;
        		Pas_De_Donnees();
        	}else {
    			TabDonnees.Enabled = true;
     			TabModif.Enabled = true;
        		SQL_Charge_Dataset_Items (CleCatalogue);
	      		GC.Collect();
        		try {
        			// The root node's text holds the image folder, so root "img" and node
        			// "0042_a.jpg" give "img/0042_a.jpg" (with the platform's separator).
        			String nomImage = Path.Combine(arbreRepertoire.Nodes[0].Text, Node_Select_text);
					// The file is opened only to read its length. A zero-byte file is treated as
					// an invalid image, and a missing or unreadable file falls into the catch blocks
					// below.
					FileStream Fichier = new FileStream(nomImage, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
					long taille = Fichier.Length;
        			Fichier.Close();
        			Fichier.Dispose();
    				// Row count 1 means the reference exists in the database, and 0 means it does
    				// not.
    				if (artcollectionDataSet.Tables["Items"].Rows.Count > 0) {
    					// Il y a des données dans la Fiche
						if (taille > 0) {
        					ImageValide = true;
		    				Charge_Donnees();
     					} else {
        					Charger_Image_Invalide();
							Affiche_Donnees_Fiche();
	    					SuppFicheBtn.Visible = true;
		    				ImageValide = false;
		    				Fiche_Modif_Refresh();
						    VignetteOeuvre.Visible = false;
						    VignettePersonne.Visible = false;
	    					PropNomFichierTxt.Enabled = false;
	    				}
    				} else {
						Clear_Donnees_Fiche();
						if (taille > 0) {
							ImageValide = true;
							nomImage = Path.Combine(arbreRepertoire.Nodes[0].Text, Node_Select_text);
							Charger_Image( nomImage); 
						    VignetteOeuvre.Visible = false;
						    VignettePersonne.Visible = false;
							Donnees_Nulles();										           				
							// With no database row, the fields are derived from the file name
							// through Extraire and Traitement_Tableau.
							Extraire(TextMemoNode);
							Traitement_Tableau();	
							Zero_select_Combo();
							Fiche_Modif_Refresh();
							Init_Couleurs();
							// While FlagSequence is true, ArbreRepertoire_AfterSelect ignores
							// selection events raised during the file-name proposal.
							FlagSequence = true;					
							Proposition_Nom_Fichier(null);
							FlagSequence = false;
						}else {
							Charger_Image_Invalide();
							ImageValide = false;
							Fiche_Modif_Refresh();
						    VignetteOeuvre.Visible = false;
						    VignettePersonne.Visible = false;
							SuppFicheBtn.Visible = true;
         					// Returning here skips the EgauxPicture hide and the focus reset at
         					// the end of the method.
         					return;
						}
    				}
				} catch (Exception ex) when (ex is FileNotFoundException || ex is UnauthorizedAccessException) {
					Charger_Image_Invalide();
					ImageValide = false;
					Charge_Donnees();
				    VignetteOeuvre.Visible = false;
				    VignettePersonne.Visible = false;
					PropNomFichierTxt.Enabled = false;
					SuppFicheBtn.Visible = true;
				} catch (DirectoryNotFoundException ) {
					Charger_Image_Invalide();
					ImageValide = false;
					Charge_Donnees();
				    VignetteOeuvre.Visible = false;
				    VignettePersonne.Visible = false;
					PropNomFichierTxt.Enabled = false;
					SuppFicheBtn.Visible = true;
				}
    			if (!ImageValide) EgauxPicture.Visible = false;
    			ActiveControl = arbreRepertoire;
        	}			
			
		}
		
        void ArbreRepertoire_AfterSelect(Object sender, TreeViewEventArgs e)
        {
        	// With two or more nodes selected, or while FlagSequence is set, the single-fiche
        	// display is not updated.
        	if( arbreRepertoire.SelectedNodes.Count > 1  || FlagSequence )  {
                // il y a au moins deux items dans la liste arbreRepertoire.SelectedNodes
                // on est donc en mode multi sélection
            } else {
            	ArbreRepertoire_Selection(e.Node.Text, e.Node.Index);
            }
        }
     
		/// <summary>
		/// Shows the fiche of a reference found in the database. It loads the image, splits the
		/// file name into ExtraireTableau, resets and refreshes the edit combos, and proposes a
		/// file name. FlagSequence stays true from the combo reset to the proposal so that tree
		/// events are ignored meanwhile.
		/// </summary>
		private void Charge_Donnees()
		{
			Console.WriteLine("Charge_Donnees");
			FlagInTheDatabase = true;
			CheckPictureFiche.Visible = true;
			CheckPictureModif.Visible = true;
		    TabModif.Enabled = true;
            TabConsult.Enabled = true;
			Affiche_Donnees_Fiche();
           	String nomImage = Path.Combine(arbreRepertoire.Nodes[0].Text, TextMemoNode);
			SuppFicheBtn.Visible = false;
			Charger_Image( nomImage); 
			Proportions_Deux_Images ();
			Extraire(TextMemoNode);
			Traitement_Tableau();	
			FlagSequence = true;
			Zero_select_Combo();
			Fiche_Modif_Refresh();
			Init_Couleurs();
			String valDetailTag = Lit_Config("DetailTag");
  			foreach (String s in ExtraireTableau) {
  				// The comparison ignores accents and case, so a token "DETAIL" and the setting
  				// "Détail" both become "detail" and match, which clears VignetteOeuvre's image.
  				if (RemoveDiacritics(s).ToLower() == RemoveDiacritics(valDetailTag).ToLower()) VignetteOeuvre.Image = null;
  			}
					
			Proposition_Nom_Fichier(null);
			FlagSequence = false;
			ListExtraire.Items.Clear();			
		}	
		#endregion

        #region Rempli Combo et raz Combo

		/// <summary>
		/// Fills each Modif and Search combo pair from a comma-separated appSettings value. A
		/// missing value is saved as "Non renseigné" and added to the Modif combo only; the Search
		/// combos are cleared only when a value exists.
		/// </summary>
		private void Rempli_Combo()
		{
			int  sep;
			String val;
			String listItem;
			Console.WriteLine("Rempli_Combo");
			SearchComboTitre.Items.Clear();
			SearchComboTitre.Items.Add("Non renseigné");
			listItem =Lit_Config("SerieComboList");
			if (listItem != "" && listItem != null) {
				ModifComboSerie.Items.Clear();
				SearchComboSerie.Items.Clear();
				while(listItem.IndexOf(",") > -1) 
				{
					// sep is the index just past the first comma. "A,B,C" adds A and then B in the
					// loop and C after it, and an empty segment such as in "A,,B" adds an empty
					// entry.
					sep = listItem.IndexOf(",") + (",").Length;
					val = listItem.Substring(0, sep-1); 	
					ModifComboSerie.Items.Add(val);
					SearchComboSerie.Items.Add(val);
					listItem = listItem.Substring(sep); 
				}
				ModifComboSerie.Items.Add(listItem);
				SearchComboSerie.Items.Add(listItem);
			} else {
				Ecrit_Config("SerieComboList", "Non renseigné");
				ModifComboSerie.Items.Add("Non renseigné");
			}
			listItem =Lit_Config("CatComboList");
			if (listItem != "" && listItem != null) {
				ModifComboCat.Items.Clear();
				SearchComboCat.Items.Clear();
				while(listItem.IndexOf(",") > -1) 
				{
					sep = listItem.IndexOf(",") + (",").Length;
					val = listItem.Substring(0, sep-1); 	
					ModifComboCat.Items.Add(val);
					SearchComboCat.Items.Add(val);
					listItem = listItem.Substring(sep); 
				}
				ModifComboCat.Items.Add(listItem);
				SearchComboCat.Items.Add(listItem);
			}else {
				Ecrit_Config("CatComboList", "Non renseigné");
				ModifComboCat.Items.Add("Non renseigné");
			}
			listItem =Lit_Config("NatComboList");
			if (listItem != "" && listItem != null) {
				ModifComboNat.Items.Clear();
				SearchComboNat.Items.Clear();
				while(listItem.IndexOf(",") > -1) 
				{
					sep = listItem.IndexOf(",") + (",").Length;
					val = listItem.Substring(0, sep-1); 	
					ModifComboNat.Items.Add(val);
					SearchComboNat.Items.Add(val);
					listItem = listItem.Substring(sep); 
				}
				ModifComboNat.Items.Add(listItem);
				SearchComboNat.Items.Add(listItem);
			} else {
				Ecrit_Config("NatComboList", "Non renseigné");
				ModifComboNat.Items.Add("Non renseigné");
			}	
			listItem =Lit_Config("GisComboList");
			if (listItem != "" && listItem != null) {
				ModifComboGis.Items.Clear();
				SearchComboGis.Items.Clear();
				while(listItem.IndexOf(",") > -1) 
				{
					sep = listItem.IndexOf(",") + (",").Length;
					val = listItem.Substring(0, sep-1); 	
					ModifComboGis.Items.Add(val);
					SearchComboGis.Items.Add(val);
					listItem = listItem.Substring(sep); 
				}
				ModifComboGis.Items.Add(listItem);
				SearchComboGis.Items.Add(listItem);
			} else {
				Ecrit_Config("GisComboList", "Non renseigné");
				ModifComboGis.Items.Add("Non renseigné");
			}
			listItem =Lit_Config("CollecComboList");
			if (listItem != "" && listItem != null) {
				ModifComboCollec.Items.Clear();
				SearchComboCollec.Items.Clear();
				while(listItem.IndexOf(",") > -1) 
				{
					sep = listItem.IndexOf(",") + (",").Length;
					val = listItem.Substring(0, sep-1); 	
					ModifComboCollec.Items.Add(val);
					SearchComboCollec.Items.Add(val);
					listItem = listItem.Substring(sep); 
				}
				ModifComboCollec.Items.Add(listItem);
				SearchComboCollec.Items.Add(listItem);
			} else {
				Ecrit_Config("CollecComboList", "Non renseigné");
				ModifComboCollec.Items.Add("Non renseigné");
			}	
			SearchComboAnnee.Items.Clear();
			// The year list holds "Non renseigné", then the current year Y and the 20 years before
			// it, down to Y-20.
			int y = DateTime.Now.Year;
			SearchComboAnnee.Items.Add("Non renseigné");
			SearchComboAnnee.Items.Add(y.ToString());
			for (int x=1; x<21; x++) {
				y--;
				SearchComboAnnee.Items.Add(y.ToString());
			}
		}
		
		/// <summary>
		/// Setting SelectedIndex to -1 clears the selection but keeps the items. Only these four
		/// Modif combos are reset; ModifComboCollec keeps its selection.
		/// </summary>
		private void Zero_select_Combo()
		{
			Console.WriteLine("Zero_select_Combo");
     		ModifComboSerie.SelectedIndex = -1;
			ModifComboCat.SelectedIndex = -1;
			ModifComboNat.SelectedIndex = -1;
			ModifComboGis.SelectedIndex = -1;
		}
		#endregion
   }
}
