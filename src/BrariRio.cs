/*
 * Declares the state of a Windows Forms window. This includes the controls it hosts and a set of
 * public static fields that any code can read or write without an instance. It also holds a SQLite
 * connection with a data adapter and command builder, DataSet and DataTable fields, several
 * background workers, timers and a manual reset event. Field initializers such as _busy, frmPgBar
 * and isFirstClick run before the constructor body, and the constructor then only calls
 * InitializeComponent. Dispose releases the components container when disposing is true and always
 * hands over to the base Form.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;

using CodersLab.Windows.Controls;
using System.ComponentModel;
using System.Data;

namespace ZenleNix
{
    public partial class BrariRio : Form
    {
        /// <summary>
        /// Protected const in GUID text form: its value is compiled into every caller, so a derived
        /// class in another assembly keeps the old value until rebuilt.
        /// </summary>
        protected const string APP_UNIQUE_ID = "0F054E71-9E49-42f0-9782-A0DF741D3F8E";
        /// <summary>
        /// Static, so one list is shared by every BrariRio instance; it stays null until some code
        /// assigns it.
        /// </summary>
        public static List<string> ExtraireTableau;
        /// <summary>
        /// SortedList orders entries by key with the default string comparer; calling Add with a
        /// key already present throws ArgumentException, while the indexer overwrites it.
        /// </summary>
        public static System.Collections.Generic.SortedList<string, string> DonneesFiche;
        /// <summary>
        /// Same shared, key-ordered behaviour as DonneesFiche, and likewise null until assigned.
        /// </summary>
        public static System.Collections.Generic.SortedList<string, string> DataSetFiche;
        /// <summary>
        /// Static int with no initializer, so it reads 0 until set.
        /// </summary>
        public static int CleCatalogue;
        /// <summary>
        /// Both flags are static and default to false until assigned.
        /// </summary>
        public static bool FlagInTheDatabase;
        public static bool FlagModeSansImage;


        private FolderBrowserDialog folderBrowserDialog;
        private PictureBox OeuvreBox;
        /// <summary>
        /// Container that Dispose releases; it may remain null if no designer component needs it,
        /// which is why Dispose checks it first.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ListView ImagesView;
        private ImageList imageList1;
        private Label NomFichierLabel;
        private Label SerieLabel;
        private Label AnneeLabel;
        private Label CategorieLabel;
        private Label NatureLabel;
        private Label CollectionLabel;
        private Label TitreLabel;
        private Label GisementLabel;
        private Label Tag2Label;
        private Label Tag3Label;
        private Label Tag4Label;
        private Label Tag5Label;
        private Label Couleur1Label;
        private Label Tag1Label;
        private Label Couleur2Label;
        private Label Couleur3Label;
        private GroupBox groupBox1;
        private TabControl TabDonnees;
        private TabPage TabConsult;
        private TabPage TabModif;
        private Label DimVlabel;
        private Label DimHLabel;
        private TextBox ModifTitre;
        private Label label2;
        private GroupBox groupBox2;
        private TextBox ModifTag5Txt;
        private TextBox ModifDimV;
        private TextBox ModifDimH;
        private Label label8;
        private Label ModifTag1Label;
        private Label ModifTag2Label;
        private Label ModifTag5Label;
        private TextBox ModifTag1Txt;
        private TextBox ModifTag2Txt;
        private TextBox ModifTag4Txt;
        private Label ModifTag4Label;
        private Label label13;
        private Label label14;
        private Label label15;
        private Label label16;
        private TextBox ModifTag3Txt;
        private Label ModifTag3Label;
        private Label label1;
        private Label label7;
        private Label label3;
        private Label label4;
        private Label ModifAnneeLabel;
        private Label label6;
        private Button PropBtn;
        private Button EnregistrerBouton;
        private PictureBox VignettePersonne;
        private PictureBox VignetteOeuvre;
        private ComboBox ModifComboNat;
        private ListBox ListExtraire;
        private ComboBox ModifComboGis;
        private ComboBox ModifComboCat;
        private TextBox ModifAnnee;
        private TextBox MemoModifAnneeTxt;
        private TextBox MemoModifDimHTxt;
        private TextBox MemoModifDimVTxt;
        private Label RefLabel;
        private TextBox ModifRefTxt;
        private Label ModifRefLabel;
        private Panel OeuvreBoxPanel;
        /// <summary>
        /// Separate table from dtItems; unset until assigned.
        /// </summary>
        private DataTable dtCSVItems;

        /// <summary>
        /// The three counters are static and explicitly start at 0, so every instance of the form
        /// reads and writes the same values.
        /// </summary>
        public static int PGValue = 0;
        public static int PGImgValue = 0;
        public static int PGImgSearchValue = 0;
        /// <summary>
        /// Static and shared across instances; starts false.
        /// </summary>
        public static bool ImageValide = false;

        /// <summary>
        /// Each hover index/text pair below is static: the ints default to 0 and the strings to
        /// null until assigned.
        /// </summary>
        public static int IndexMemoNode;
        public static string TextMemoNode;
        public static int ArbreHoverIndex;
        public static string ArbreHoverText;

        /// <summary>
        /// Same shared index/text pattern, kept apart from the ArbreHover pair.
        /// </summary>
        public static int SearchHoverIndex;
        public static string SearchHoverText;

        /// <summary>
        /// The image pairs hold a key string rather than display text; both default to 0 and null.
        /// </summary>
        public static int ImageHoverIndex;
        public static string ImageHoverKey;

        public static int SearchImageHoverIndex;
        public static string SearchImageHoverKey;



        /// <summary>
        /// InitializeComponent must run before any control field is used, because those fields are
        /// null until it assigns them.
        /// </summary>
        public BrariRio()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Standard Form dispose pattern: disposing is true when called through Dispose() and false
        /// when reached from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed objects are only released on the disposing path; on the finalizer path they
            // may already have been collected.
            if (disposing)
            {
                // Guards against the container never having been created, which would otherwise
                // throw NullReferenceException.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Runs on both paths so the base Form always frees its own window handle and
            // resources.
            base.Dispose(disposing);
        }

        private Label SearchImageHoverKeyLabel;
        /// <summary>
        /// Starts null and the connection string starts empty, so nothing touches the database
        /// until both are set.
        /// </summary>
        private SQLiteConnection connexion = null;
        private String strConnnexion = string.Empty;
        private Point screenOffset;
        private PictureBox CheckPictureFiche;
        private PictureBox CheckPictureModif;
        private int indexItem;
        /// <summary>
        /// Rectangle is a struct, so this starts as Rectangle.Empty at position 0,0 with size 0,0
        /// rather than null.
        /// </summary>
        private System.Drawing.Rectangle dragBox;
        private TabControl ChoixTab;
        private TabPage FichiersTab;
        private TabPage ImagesTab;
        private ToolTip toolTip1;
        private LinkLabel PropNomFichierTxt;
        private LinkLabel NomFichierTxt;
        private PictureBox EgauxPicture;
        private ListBox DonneesFicheList;
        private Label InfoLabel1;
        private ImageList imageList2;
        private Label ModifCouleur1Txt;
        private Label ModifCouleur3Txt;
        private Label ModifCouleur2Txt;
        private PictureBox Couleur1Btn;
        private PictureBox Couleur3Btn;
        private PictureBox Couleur2Btn;
        private Label CountLabel;
        private Label SearchTagLabel;
        private TextBox SearchTagTxt;
        private Label SearchSerieLabel;
        private Label SearchGisLabel;
        private Label SearchAnneeLabel;
        private Label SearchTitreLabel;
        private Label SearchCatLabel;
        private Label SearchCollecLabel;
        private Label SearchNatLabel;
        private TextBox SearchRefTxt;
        private Label Tag4Txt;
        private PictureBox IconeCouleur3;
        private PictureBox IconeCouleur2;
        private PictureBox IconeCouleur1;
        private Label DimHLabel2;
        private Label DimVLabel;
        private Label Couleur3Txt;
        private Label Couleur2Txt;
        private Label Couleur1Txt;
        private Label Tag5Txt;
        private Label Tag3Txt;
        private Label Tag2Txt;
        private Label Tag1Txt;
        private Label RefTxt;
        private Label GisementLabel2;
        private Label Collec;
        private Label NatureLabel2;
        private Label CategorieLabel2;
        private Label Annee;
        private Label Serie;
        private Label Titre;
        private PictureBox SearchIconeCouleur1;
        private PictureBox SearchIconeCouleur3;
        private PictureBox SearchIconeCouleur2;
        private DataTable dtItems;
        private ComboBox SearchComboCollec;
        private ComboBox SearchComboAnnee;
        private ComboBox SearchComboGis;
        private ComboBox SearchComboCat;
        private ComboBox SearchComboNat;
        private ComboBox SearchComboSerie;
        private TextBox SearchMargeTxt;
        private TextBox SearchDimVTxt;
        private TextBox SearchDimHTxt;
        private Label SearchCouleurLabel;
        private Label SearchMargeLabel;
        private Label SearchDimVLabel;
        private Label SearchDimHLabel;
        private Label SearchRefLabel;
        private PictureBox IconSearch;
        private PictureBox CancelIconTitre;
        private PictureBox CancelIconAnnee;
        private PictureBox CancelIconMarge;
        private PictureBox CancelIconDimH;
        private PictureBox CancelIconDimV;
        private PictureBox CancelIconTag;
        private PictureBox CancelIconGis;
        private PictureBox CancelIconCollec;
        private PictureBox CancelIconNat;
        private PictureBox CancelIconCat;
        private PictureBox CancelIconSerie;
        private PictureBox CancelIconRef;
        private Label SearchCouleur3Label;
        private Label SearchCouleur2Label;
        private Label SearchCouleur1Label;
        private PictureBox IconTousFiltres;
        private Label CountSearchLabel;

        private GroupBox RechercheGroup;
        private Panel panel3;
        private Label SearchLabel;
        private Label SearchResultLabel;
        private PictureBox LogoImg;
        private ComboBox ModifComboCollec;
        private Label CopyrightLabel;
        private NotifyIcon notifyIcon1;
        private System.ComponentModel.BackgroundWorker BackWorkerLoad;
        /// <summary>
        /// Public, unlike the other workers, so code outside the form can reach this worker.
        /// </summary>
        public System.ComponentModel.BackgroundWorker BackWorkerImage;
        private PictureBox RefreshTree;
        private Button button1;
        private Button button2;



        /// <summary>
        /// The two DataSets are independent and stay null until assigned.
        /// </summary>
        private DataSet artcollectionDataSet;
        private DataSet CSVDataSet;
        /// <summary>
        /// A SQLiteDataAdapter fills a table through its SelectCommand and writes changes back on
        /// Update.
        /// </summary>
        private SQLiteDataAdapter itemsTableAdapter;
        


        private Label HoverIndexLabel;

        /// <summary>
        /// A command builder attached to an adapter derives INSERT, UPDATE and DELETE commands from
        /// the adapter's SELECT. That SELECT must return a primary or unique key for update and
        /// delete commands to be generated.
        /// </summary>
        private SQLiteCommandBuilder builderItems;
        private ListBox listBox1;
        private ListBox listBox2;
        private Label MemoModifGisTxt;
        private Label MemoModifCollecTxt;
        private Label MemoModifNatTxt;
        private Label MemoModifCatTxt;

        private Label AssoLabel;
        private Button AnnulePropBtn;
        private Label label19;
        private Label label20;
        /// <summary>
        /// The two progress bars are separate controls, and each has its own static value field
        /// declared above.
        /// </summary>
        private ProgressBar ProgBarImg;
        private Button button3;
        private Button pauseresumeButton;
        /// <summary>
        /// Starts true, while isDoubleClick starts false and milliseconds starts at 0, giving a
        /// fixed initial click state.
        /// </summary>
        private bool isFirstClick = true;
        private bool isDoubleClick = false;
        private int milliseconds = 0;
        /// <summary>
        /// Created non-signaled (false), so any WaitOne on it blocks until Set is called; Reset
        /// returns it to blocking.
        /// </summary>
        private System.Threading.ManualResetEvent _busy = new System.Threading.ManualResetEvent(false);
        /// <summary>
        /// Public and built by a field initializer, so the instance exists before the constructor
        /// body and is owned by this form.
        /// </summary>
        public frmWaitForm frmPgBar = new frmWaitForm();
        private Panel ResultSearchPanel;
        private ComboBox ModifComboSerie;
        private ComboBox SearchComboTitre;
        private TextBox MemoBisModifAnneeTxt;
        private TextBox MemoBisModifDimHTxt;
        private TextBox MemoBisModifDimVTxt;
        private Panel PropPanel;
        private Button VsBtn;
        private Label PropNomFichierLabel;
        /// <summary>
        /// Six separate Timer fields, so each can be started and stopped on its own.
        /// </summary>
        private Timer doubleClickTimer1;
        private Timer doubleClickTimer2;
        private Timer doubleClickTimer3;
        private Timer doubleClickTimer4;
        private Timer doubleClickTimer5;
        /// <summary>
        /// Public, so code outside the form can reach this tree directly; it uses the CodersLab
        /// TreeView type, not the WinForms one.
        /// </summary>
        public CodersLab.Windows.Controls.TreeView arbreRepertoire;


        private ContextMenuStrip contextMenu1;
        private ToolStripMenuItem saisieAutomatiqueToolStripMenuItem;
        private ToolStripMenuItem créationDeFichesToolStripMenuItem;
        private ToolStripMenuItem modificationsDeFichesToolStripMenuItem;
        private ToolStripMenuItem renommageAutomatiqueToolStripMenuItem;
        private MenuStrip MainMenu;
        private ToolStripMenuItem FichierMenu;
        private ToolStripMenuItem QuitterMenu;
        private ToolStripMenuItem PrefMenu;
        private ToolStripMenuItem MenuApropos;
        /// <summary>
        /// Held in a field of type MruList; what it tracks is not set here.
        /// </summary>
        private MruList MyMruList;
        private PictureBox Icon_Rename;
        private PictureBox Icon_Modif;
        private PictureBox Icon_Crea;
        private BackgroundWorker BackWorkerSequence;
        private ToolStripMenuItem nouveauCatalogueToolStripMenuItem;
        private ToolStripMenuItem ouvrirUnCatalogueToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem enregistrerToolStripMenuItem;
        private ToolStripMenuItem enregistrerSousToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator1;
        /// <summary>
        /// Separate save and open dialogs, plus a second open dialog below, so each keeps its own
        /// settings between uses.
        /// </summary>
        private SaveFileDialog saveFileDialog1;
        private OpenFileDialog openFileDialog1;
        private BackgroundWorker BackWorkerBdD;
        private ToolStripMenuItem toolStripCatRecentsTxt;
        /// <summary>
        /// Same CodersLab TreeView type as arbreRepertoire, but private.
        /// </summary>
        private CodersLab.Windows.Controls.TreeView SearchTreeView;
        private Label SearchImageHoverIndexLabel;
        private Label SearchHoverIndexLabel;
        private Label SearchHoverTextLabel;
        private Label ImageHoverIndexLabel;
        private Label ImageHoverKeyLabel;
        private Label HoverTextLabel;
        private OpenFileDialog openFileDialog2;
        private Timer doubleClickTimer6;
        private PictureBox Icon_Inversion;
        private Label CountSelectLabel;
        private Button SuppFicheBtn;
        private PictureBox AfficheRechercheBtn;
        private PictureBox MasqueRechercheBtn;

        private Label ResumeRef;
        private Label ResumeTitre;
        private Label ResumeSerie;
        private Label ResumeAnnee;
        private Label ResumeCat;
        private Label ResumeNat;
        private Label ResumeCollec;
        private Label ResumeGis;
        private Label ResumeV;
        private Label ResumeH;
        private Label ResumeX;
        private Panel ResumePanel;
        /// <summary>
        /// Second ListView with its own image list and background worker.
        /// </summary>
        private ListView SearchImagesView;
        private ImageList imageList3;
        private BackgroundWorker BackWorkerImagesSearch;
        private ProgressBar ProgBarImgSearch;
        private ToolTip toolTip2;

        private Panel panel1;
        private Label label9;
        private Label label5;
        /// <summary>
        /// The editable text boxes here pair with the display-only labels further down.
        /// </summary>
        private TextBox ModifPrixNegoceText;
        private Label ModifPrixNegoceLabel;
        private TextBox ModifPrixMeritText;
        private Label ModifPrixMeritLabel;
        private GroupBox groupBox3;
        private Label PrixMeritText;
        private GroupBox groupBox4;
        private Label PrixMeritLabel;
        private Label PrixNegoceLabel;
        /// <summary>
        /// Last field of the class; like the other controls it is null until InitializeComponent
        /// assigns it.
        /// </summary>
        private Label PrixNegoceText;
    }
}
