namespace ZenleNix
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;
    using System.Threading;
    using System.Data;
    using CatDirectory;
    using System.Drawing.Imaging;
    using CodersLab.Windows.Controls;
    using System.Diagnostics.Eventing;
    using System.Windows.Forms.VisualStyles;
    using System.Drawing.Drawing2D;
    using System.Drawing.Text;


    public partial class BrariRio : System.Windows.Forms.Form
    {


        private void InitializeComponent()
        {
        this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BrariRio));
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.ImagesView = new System.Windows.Forms.ListView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.NomFichierLabel = new System.Windows.Forms.Label();
            this.OeuvreBoxPanel = new System.Windows.Forms.Panel();
            this.OeuvreBox = new System.Windows.Forms.PictureBox();
            this.SerieLabel = new System.Windows.Forms.Label();
            this.AnneeLabel = new System.Windows.Forms.Label();
            this.CategorieLabel = new System.Windows.Forms.Label();
            this.NatureLabel = new System.Windows.Forms.Label();
            this.CollectionLabel = new System.Windows.Forms.Label();
            this.TitreLabel = new System.Windows.Forms.Label();
            this.GisementLabel = new System.Windows.Forms.Label();
            this.Tag2Label = new System.Windows.Forms.Label();
            this.Tag3Label = new System.Windows.Forms.Label();
            this.Tag4Label = new System.Windows.Forms.Label();
            this.Tag5Label = new System.Windows.Forms.Label();
            this.Couleur1Label = new System.Windows.Forms.Label();
            this.Tag1Label = new System.Windows.Forms.Label();
            this.Couleur2Label = new System.Windows.Forms.Label();
            this.Couleur3Label = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.Tag4Txt = new System.Windows.Forms.Label();
            this.IconeCouleur3 = new System.Windows.Forms.PictureBox();
            this.IconeCouleur2 = new System.Windows.Forms.PictureBox();
            this.IconeCouleur1 = new System.Windows.Forms.PictureBox();
            this.DimHLabel2 = new System.Windows.Forms.Label();
            this.DimVLabel = new System.Windows.Forms.Label();
            this.Couleur3Txt = new System.Windows.Forms.Label();
            this.Couleur2Txt = new System.Windows.Forms.Label();
            this.Couleur1Txt = new System.Windows.Forms.Label();
            this.Tag5Txt = new System.Windows.Forms.Label();
            this.Tag3Txt = new System.Windows.Forms.Label();
            this.Tag2Txt = new System.Windows.Forms.Label();
            this.Tag1Txt = new System.Windows.Forms.Label();
            this.DimVlabel = new System.Windows.Forms.Label();
            this.DimHLabel = new System.Windows.Forms.Label();
            this.TabDonnees = new System.Windows.Forms.TabControl();
            this.TabConsult = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.PrixNegoceText = new System.Windows.Forms.Label();
            this.PrixMeritText = new System.Windows.Forms.Label();
            this.PrixMeritLabel = new System.Windows.Forms.Label();
            this.PrixNegoceLabel = new System.Windows.Forms.Label();
            this.SuppFicheBtn = new System.Windows.Forms.Button();
            this.RefTxt = new System.Windows.Forms.Label();
            this.GisementLabel2 = new System.Windows.Forms.Label();
            this.Collec = new System.Windows.Forms.Label();
            this.NatureLabel2 = new System.Windows.Forms.Label();
            this.CategorieLabel2 = new System.Windows.Forms.Label();
            this.Annee = new System.Windows.Forms.Label();
            this.Serie = new System.Windows.Forms.Label();
            this.Titre = new System.Windows.Forms.Label();
            this.CheckPictureFiche = new System.Windows.Forms.PictureBox();
            this.VignetteOeuvre = new System.Windows.Forms.PictureBox();
            this.RefLabel = new System.Windows.Forms.Label();
            this.VignettePersonne = new System.Windows.Forms.PictureBox();
            this.TabModif = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.ModifPrixMeritText = new System.Windows.Forms.TextBox();
            this.ModifPrixNegoceText = new System.Windows.Forms.TextBox();
            this.ModifPrixMeritLabel = new System.Windows.Forms.Label();
            this.ModifPrixNegoceLabel = new System.Windows.Forms.Label();
            this.AssoLabel = new System.Windows.Forms.Label();
            this.MemoModifGisTxt = new System.Windows.Forms.Label();
            this.MemoModifCollecTxt = new System.Windows.Forms.Label();
            this.MemoModifNatTxt = new System.Windows.Forms.Label();
            this.MemoModifCatTxt = new System.Windows.Forms.Label();
            this.CheckPictureModif = new System.Windows.Forms.PictureBox();
            this.PropPanel = new System.Windows.Forms.Panel();
            this.AnnulePropBtn = new System.Windows.Forms.Button();
            this.InfoLabel1 = new System.Windows.Forms.Label();
            this.DonneesFicheList = new System.Windows.Forms.ListBox();
            this.PropBtn = new System.Windows.Forms.Button();
            this.EnregistrerBouton = new System.Windows.Forms.Button();
            this.ModifComboSerie = new System.Windows.Forms.ComboBox();
            this.ModifRefTxt = new System.Windows.Forms.TextBox();
            this.ModifRefLabel = new System.Windows.Forms.Label();
            this.MemoBisModifAnneeTxt = new System.Windows.Forms.TextBox();
            this.MemoModifAnneeTxt = new System.Windows.Forms.TextBox();
            this.ModifAnnee = new System.Windows.Forms.TextBox();
            this.ModifComboCat = new System.Windows.Forms.ComboBox();
            this.ModifComboGis = new System.Windows.Forms.ComboBox();
            this.ListExtraire = new System.Windows.Forms.ListBox();
            this.ModifComboCollec = new System.Windows.Forms.ComboBox();
            this.ModifComboNat = new System.Windows.Forms.ComboBox();
            this.ModifTitre = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.Couleur3Btn = new System.Windows.Forms.PictureBox();
            this.Couleur1Btn = new System.Windows.Forms.PictureBox();
            this.Couleur2Btn = new System.Windows.Forms.PictureBox();
            this.MemoModifDimHTxt = new System.Windows.Forms.TextBox();
            this.VsBtn = new System.Windows.Forms.Button();
            this.MemoBisModifDimHTxt = new System.Windows.Forms.TextBox();
            this.MemoBisModifDimVTxt = new System.Windows.Forms.TextBox();
            this.MemoModifDimVTxt = new System.Windows.Forms.TextBox();
            this.ModifTag5Txt = new System.Windows.Forms.TextBox();
            this.ModifDimV = new System.Windows.Forms.TextBox();
            this.ModifDimH = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.ModifTag1Label = new System.Windows.Forms.Label();
            this.ModifTag2Label = new System.Windows.Forms.Label();
            this.ModifTag5Label = new System.Windows.Forms.Label();
            this.ModifTag1Txt = new System.Windows.Forms.TextBox();
            this.ModifTag2Txt = new System.Windows.Forms.TextBox();
            this.ModifTag4Txt = new System.Windows.Forms.TextBox();
            this.ModifTag4Label = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.ModifTag3Txt = new System.Windows.Forms.TextBox();
            this.ModifTag3Label = new System.Windows.Forms.Label();
            this.ModifCouleur3Txt = new System.Windows.Forms.Label();
            this.ModifCouleur1Txt = new System.Windows.Forms.Label();
            this.ModifCouleur2Txt = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.ModifAnneeLabel = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.SearchTagLabel = new System.Windows.Forms.Label();
            this.SearchTagTxt = new System.Windows.Forms.TextBox();
            this.SearchSerieLabel = new System.Windows.Forms.Label();
            this.SearchGisLabel = new System.Windows.Forms.Label();
            this.SearchAnneeLabel = new System.Windows.Forms.Label();
            this.SearchTitreLabel = new System.Windows.Forms.Label();
            this.SearchCatLabel = new System.Windows.Forms.Label();
            this.SearchCollecLabel = new System.Windows.Forms.Label();
            this.SearchNatLabel = new System.Windows.Forms.Label();
            this.SearchRefTxt = new System.Windows.Forms.TextBox();
            this.PropNomFichierTxt = new System.Windows.Forms.LinkLabel();
            this.PropNomFichierLabel = new System.Windows.Forms.Label();
            this.ChoixTab = new System.Windows.Forms.TabControl();
            this.FichiersTab = new System.Windows.Forms.TabPage();
            this.CountSelectLabel = new System.Windows.Forms.Label();
            this.SearchTreeView = new CodersLab.Windows.Controls.TreeView();
            this.arbreRepertoire = new CodersLab.Windows.Controls.TreeView();
            this.contextMenu1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.saisieAutomatiqueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.créationDeFichesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.modificationsDeFichesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.renommageAutomatiqueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Icon_Inversion = new System.Windows.Forms.PictureBox();
            this.Icon_Rename = new System.Windows.Forms.PictureBox();
            this.Icon_Modif = new System.Windows.Forms.PictureBox();
            this.Icon_Crea = new System.Windows.Forms.PictureBox();
            this.RefreshTree = new System.Windows.Forms.PictureBox();
            this.CountSearchLabel = new System.Windows.Forms.Label();
            this.CountLabel = new System.Windows.Forms.Label();
            this.ImagesTab = new System.Windows.Forms.TabPage();
            this.ProgBarImgSearch = new System.Windows.Forms.ProgressBar();
            this.ProgBarImg = new System.Windows.Forms.ProgressBar();
            this.SearchImagesView = new System.Windows.Forms.ListView();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.LogoImg = new System.Windows.Forms.PictureBox();
            this.NomFichierTxt = new System.Windows.Forms.LinkLabel();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.SearchCouleur3Label = new System.Windows.Forms.Label();
            this.SearchCouleur2Label = new System.Windows.Forms.Label();
            this.SearchCouleur1Label = new System.Windows.Forms.Label();
            this.SearchComboCollec = new System.Windows.Forms.ComboBox();
            this.SearchComboAnnee = new System.Windows.Forms.ComboBox();
            this.SearchComboGis = new System.Windows.Forms.ComboBox();
            this.SearchComboCat = new System.Windows.Forms.ComboBox();
            this.SearchComboNat = new System.Windows.Forms.ComboBox();
            this.SearchComboSerie = new System.Windows.Forms.ComboBox();
            this.SearchRefLabel = new System.Windows.Forms.Label();
            this.SearchMargeTxt = new System.Windows.Forms.TextBox();
            this.SearchDimVTxt = new System.Windows.Forms.TextBox();
            this.SearchDimHTxt = new System.Windows.Forms.TextBox();
            this.SearchCouleurLabel = new System.Windows.Forms.Label();
            this.SearchMargeLabel = new System.Windows.Forms.Label();
            this.SearchDimVLabel = new System.Windows.Forms.Label();
            this.SearchDimHLabel = new System.Windows.Forms.Label();
            this.RechercheGroup = new System.Windows.Forms.GroupBox();
            this.SearchComboTitre = new System.Windows.Forms.ComboBox();
            this.ResultSearchPanel = new System.Windows.Forms.Panel();
            this.MasqueRechercheBtn = new System.Windows.Forms.PictureBox();
            this.AfficheRechercheBtn = new System.Windows.Forms.PictureBox();
            this.SearchResultLabel = new System.Windows.Forms.Label();
            this.SearchLabel = new System.Windows.Forms.Label();
            this.IconTousFiltres = new System.Windows.Forms.PictureBox();
            this.IconSearch = new System.Windows.Forms.PictureBox();
            this.CancelIconAnnee = new System.Windows.Forms.PictureBox();
            this.CancelIconMarge = new System.Windows.Forms.PictureBox();
            this.CancelIconDimH = new System.Windows.Forms.PictureBox();
            this.CancelIconDimV = new System.Windows.Forms.PictureBox();
            this.CancelIconTag = new System.Windows.Forms.PictureBox();
            this.CancelIconGis = new System.Windows.Forms.PictureBox();
            this.CancelIconCollec = new System.Windows.Forms.PictureBox();
            this.CancelIconNat = new System.Windows.Forms.PictureBox();
            this.CancelIconCat = new System.Windows.Forms.PictureBox();
            this.CancelIconSerie = new System.Windows.Forms.PictureBox();
            this.CancelIconTitre = new System.Windows.Forms.PictureBox();
            this.CancelIconRef = new System.Windows.Forms.PictureBox();
            this.SearchIconeCouleur1 = new System.Windows.Forms.PictureBox();
            this.SearchIconeCouleur3 = new System.Windows.Forms.PictureBox();
            this.SearchIconeCouleur2 = new System.Windows.Forms.PictureBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.EgauxPicture = new System.Windows.Forms.PictureBox();
            this.button1 = new System.Windows.Forms.Button();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.CopyrightLabel = new System.Windows.Forms.Label();
            this.BackWorkerLoad = new System.ComponentModel.BackgroundWorker();
            this.BackWorkerImage = new System.ComponentModel.BackgroundWorker();
            this.button2 = new System.Windows.Forms.Button();
            this.HoverIndexLabel = new System.Windows.Forms.Label();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.listBox2 = new System.Windows.Forms.ListBox();
            this.button3 = new System.Windows.Forms.Button();
            this.pauseresumeButton = new System.Windows.Forms.Button();
            this.doubleClickTimer1 = new System.Windows.Forms.Timer(this.components);
            this.doubleClickTimer2 = new System.Windows.Forms.Timer(this.components);
            this.doubleClickTimer3 = new System.Windows.Forms.Timer(this.components);
            this.doubleClickTimer4 = new System.Windows.Forms.Timer(this.components);
            this.doubleClickTimer5 = new System.Windows.Forms.Timer(this.components);
            this.MainMenu = new System.Windows.Forms.MenuStrip();
            this.FichierMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.nouveauCatalogueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ouvrirUnCatalogueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.enregistrerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enregistrerSousToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripCatRecentsTxt = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.QuitterMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.PrefMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuApropos = new System.Windows.Forms.ToolStripMenuItem();
            this.BackWorkerSequence = new System.ComponentModel.BackgroundWorker();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.BackWorkerBdD = new System.ComponentModel.BackgroundWorker();
            this.SearchImageHoverKeyLabel = new System.Windows.Forms.Label();
            this.ImageHoverIndexLabel = new System.Windows.Forms.Label();
            this.ImageHoverKeyLabel = new System.Windows.Forms.Label();
            this.HoverTextLabel = new System.Windows.Forms.Label();
            this.openFileDialog2 = new System.Windows.Forms.OpenFileDialog();
            this.doubleClickTimer6 = new System.Windows.Forms.Timer(this.components);
            this.ResumeRef = new System.Windows.Forms.Label();
            this.ResumeTitre = new System.Windows.Forms.Label();
            this.ResumeSerie = new System.Windows.Forms.Label();
            this.ResumeAnnee = new System.Windows.Forms.Label();
            this.ResumeCat = new System.Windows.Forms.Label();
            this.ResumeNat = new System.Windows.Forms.Label();
            this.ResumeCollec = new System.Windows.Forms.Label();
            this.ResumeGis = new System.Windows.Forms.Label();
            this.ResumeV = new System.Windows.Forms.Label();
            this.ResumeH = new System.Windows.Forms.Label();
            this.ResumeX = new System.Windows.Forms.Label();
            this.ResumePanel = new System.Windows.Forms.Panel();
            this.imageList3 = new System.Windows.Forms.ImageList(this.components);
            this.BackWorkerImagesSearch = new System.ComponentModel.BackgroundWorker();
            this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
            this.SearchImageHoverIndexLabel = new System.Windows.Forms.Label();
            this.SearchHoverIndexLabel = new System.Windows.Forms.Label();
            this.SearchHoverTextLabel = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.OeuvreBoxPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OeuvreBox)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IconeCouleur3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IconeCouleur2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IconeCouleur1)).BeginInit();
            this.TabDonnees.SuspendLayout();
            this.TabConsult.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CheckPictureFiche)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VignetteOeuvre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VignettePersonne)).BeginInit();
            this.TabModif.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CheckPictureModif)).BeginInit();
            this.PropPanel.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Couleur3Btn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Couleur1Btn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Couleur2Btn)).BeginInit();
            this.ChoixTab.SuspendLayout();
            this.FichiersTab.SuspendLayout();
            this.contextMenu1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Icon_Inversion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Icon_Rename)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Icon_Modif)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Icon_Crea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RefreshTree)).BeginInit();
            this.ImagesTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LogoImg)).BeginInit();
            this.RechercheGroup.SuspendLayout();
            this.ResultSearchPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MasqueRechercheBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AfficheRechercheBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IconTousFiltres)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IconSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CancelIconAnnee)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CancelIconMarge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CancelIconDimH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CancelIconDimV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CancelIconTag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CancelIconGis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CancelIconCollec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CancelIconNat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CancelIconCat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CancelIconSerie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CancelIconTitre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CancelIconRef)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SearchIconeCouleur1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SearchIconeCouleur3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SearchIconeCouleur2)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EgauxPicture)).BeginInit();
            this.MainMenu.SuspendLayout();
            this.ResumePanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "Check_14 pixels.png");
            this.imageList2.Images.SetKeyName(1, "UNCheck4_14 pixels.png");
            this.imageList2.Images.SetKeyName(2, "Z_14 pixels.png");
            this.imageList2.Images.SetKeyName(3, "UNCheck2_14 pixels.png");
            this.imageList2.Images.SetKeyName(4, "UNCheck3_14 pixels.png");
            // 
            // folderBrowserDialog
            // 
            this.folderBrowserDialog.ShowNewFolderButton = false;
            // 
            // ImagesView
            // 
            this.ImagesView.HideSelection = false;
            resources.ApplyResources(this.ImagesView, "ImagesView");
            this.ImagesView.Name = "ImagesView";
            this.ImagesView.OwnerDraw = true;
            this.ImagesView.ShowItemToolTips = true;
            this.ImagesView.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.ImagesView.UseCompatibleStateImageBehavior = false;
            this.ImagesView.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.ImagesView_DrawItem);
            this.ImagesView.ItemMouseHover += new System.Windows.Forms.ListViewItemMouseHoverEventHandler(this.ImagesView_ItemMouseHover);
            this.ImagesView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ImagesView_MouseDoubleClick);
            this.ImagesView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ImagesView_MouseUp);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
            resources.ApplyResources(this.imageList1, "imageList1");
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // NomFichierLabel
            // 
            resources.ApplyResources(this.NomFichierLabel, "NomFichierLabel");
            this.NomFichierLabel.Name = "NomFichierLabel";
            // 
            // OeuvreBoxPanel
            // 
            resources.ApplyResources(this.OeuvreBoxPanel, "OeuvreBoxPanel");
            this.OeuvreBoxPanel.BackColor = System.Drawing.Color.LightSteelBlue;
            this.OeuvreBoxPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.OeuvreBoxPanel.Controls.Add(this.OeuvreBox);
            this.OeuvreBoxPanel.Name = "OeuvreBoxPanel";
            // 
            // OeuvreBox
            // 
            this.OeuvreBox.BackColor = System.Drawing.Color.LightSteelBlue;
            resources.ApplyResources(this.OeuvreBox, "OeuvreBox");
            this.OeuvreBox.Name = "OeuvreBox";
            this.OeuvreBox.TabStop = false;
            this.toolTip1.SetToolTip(this.OeuvreBox, resources.GetString("OeuvreBox.ToolTip"));
            this.OeuvreBox.Click += new System.EventHandler(this.OeuvreBox_Click);
            // 
            // SerieLabel
            // 
            resources.ApplyResources(this.SerieLabel, "SerieLabel");
            this.SerieLabel.Name = "SerieLabel";
            // 
            // AnneeLabel
            // 
            resources.ApplyResources(this.AnneeLabel, "AnneeLabel");
            this.AnneeLabel.Name = "AnneeLabel";
            // 
            // CategorieLabel
            // 
            resources.ApplyResources(this.CategorieLabel, "CategorieLabel");
            this.CategorieLabel.Name = "CategorieLabel";
            // 
            // NatureLabel
            // 
            resources.ApplyResources(this.NatureLabel, "NatureLabel");
            this.NatureLabel.Name = "NatureLabel";
            // 
            // CollectionLabel
            // 
            resources.ApplyResources(this.CollectionLabel, "CollectionLabel");
            this.CollectionLabel.Name = "CollectionLabel";
            // 
            // TitreLabel
            // 
            resources.ApplyResources(this.TitreLabel, "TitreLabel");
            this.TitreLabel.Name = "TitreLabel";
            // 
            // GisementLabel
            // 
            resources.ApplyResources(this.GisementLabel, "GisementLabel");
            this.GisementLabel.Name = "GisementLabel";
            // 
            // Tag2Label
            // 
            resources.ApplyResources(this.Tag2Label, "Tag2Label");
            this.Tag2Label.Name = "Tag2Label";
            // 
            // Tag3Label
            // 
            resources.ApplyResources(this.Tag3Label, "Tag3Label");
            this.Tag3Label.Name = "Tag3Label";
            // 
            // Tag4Label
            // 
            resources.ApplyResources(this.Tag4Label, "Tag4Label");
            this.Tag4Label.Name = "Tag4Label";
            this.Tag4Label.Click += new System.EventHandler(this.label3_Click);
            // 
            // Tag5Label
            // 
            resources.ApplyResources(this.Tag5Label, "Tag5Label");
            this.Tag5Label.Name = "Tag5Label";
            // 
            // Couleur1Label
            // 
            resources.ApplyResources(this.Couleur1Label, "Couleur1Label");
            this.Couleur1Label.Name = "Couleur1Label";
            // 
            // Tag1Label
            // 
            resources.ApplyResources(this.Tag1Label, "Tag1Label");
            this.Tag1Label.Name = "Tag1Label";
            // 
            // Couleur2Label
            // 
            resources.ApplyResources(this.Couleur2Label, "Couleur2Label");
            this.Couleur2Label.Name = "Couleur2Label";
            // 
            // Couleur3Label
            // 
            resources.ApplyResources(this.Couleur3Label, "Couleur3Label");
            this.Couleur3Label.Name = "Couleur3Label";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.Tag4Txt);
            this.groupBox1.Controls.Add(this.IconeCouleur3);
            this.groupBox1.Controls.Add(this.IconeCouleur2);
            this.groupBox1.Controls.Add(this.IconeCouleur1);
            this.groupBox1.Controls.Add(this.DimHLabel2);
            this.groupBox1.Controls.Add(this.DimVLabel);
            this.groupBox1.Controls.Add(this.Couleur3Txt);
            this.groupBox1.Controls.Add(this.Couleur2Txt);
            this.groupBox1.Controls.Add(this.Couleur1Txt);
            this.groupBox1.Controls.Add(this.Tag5Txt);
            this.groupBox1.Controls.Add(this.Tag3Txt);
            this.groupBox1.Controls.Add(this.Tag2Txt);
            this.groupBox1.Controls.Add(this.Tag1Txt);
            this.groupBox1.Controls.Add(this.Couleur1Label);
            this.groupBox1.Controls.Add(this.Tag1Label);
            this.groupBox1.Controls.Add(this.Tag2Label);
            this.groupBox1.Controls.Add(this.Tag5Label);
            this.groupBox1.Controls.Add(this.Tag4Label);
            this.groupBox1.Controls.Add(this.DimVlabel);
            this.groupBox1.Controls.Add(this.DimHLabel);
            this.groupBox1.Controls.Add(this.Couleur3Label);
            this.groupBox1.Controls.Add(this.Couleur2Label);
            this.groupBox1.Controls.Add(this.Tag3Label);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // Tag4Txt
            // 
            resources.ApplyResources(this.Tag4Txt, "Tag4Txt");
            this.Tag4Txt.ForeColor = System.Drawing.Color.Blue;
            this.Tag4Txt.Name = "Tag4Txt";
            // 
            // IconeCouleur3
            // 
            resources.ApplyResources(this.IconeCouleur3, "IconeCouleur3");
            this.IconeCouleur3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.IconeCouleur3.Name = "IconeCouleur3";
            this.IconeCouleur3.TabStop = false;
            // 
            // IconeCouleur2
            // 
            resources.ApplyResources(this.IconeCouleur2, "IconeCouleur2");
            this.IconeCouleur2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.IconeCouleur2.Name = "IconeCouleur2";
            this.IconeCouleur2.TabStop = false;
            // 
            // IconeCouleur1
            // 
            resources.ApplyResources(this.IconeCouleur1, "IconeCouleur1");
            this.IconeCouleur1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.IconeCouleur1.Name = "IconeCouleur1";
            this.IconeCouleur1.TabStop = false;
            // 
            // DimHLabel2
            // 
            resources.ApplyResources(this.DimHLabel2, "DimH");
            this.DimHLabel2.ForeColor = System.Drawing.Color.Blue;
            this.DimHLabel2.Name = "DimH";
            // 
            // DimVLabel
            // 
            resources.ApplyResources(this.DimVLabel, "DimV");
            this.DimVLabel.ForeColor = System.Drawing.Color.Blue;
            this.DimVLabel.Name = "DimV";
            // 
            // Couleur3Txt
            // 
            this.Couleur3Txt.ForeColor = System.Drawing.Color.Blue;
            resources.ApplyResources(this.Couleur3Txt, "Couleur3Txt");
            this.Couleur3Txt.Name = "Couleur3Txt";
            // 
            // Couleur2Txt
            // 
            this.Couleur2Txt.ForeColor = System.Drawing.Color.Blue;
            resources.ApplyResources(this.Couleur2Txt, "Couleur2Txt");
            this.Couleur2Txt.Name = "Couleur2Txt";
            // 
            // Couleur1Txt
            // 
            this.Couleur1Txt.ForeColor = System.Drawing.Color.Blue;
            resources.ApplyResources(this.Couleur1Txt, "Couleur1Txt");
            this.Couleur1Txt.Name = "Couleur1Txt";
            // 
            // Tag5Txt
            // 
            resources.ApplyResources(this.Tag5Txt, "Tag5Txt");
            this.Tag5Txt.ForeColor = System.Drawing.Color.Blue;
            this.Tag5Txt.Name = "Tag5Txt";
            // 
            // Tag3Txt
            // 
            resources.ApplyResources(this.Tag3Txt, "Tag3Txt");
            this.Tag3Txt.ForeColor = System.Drawing.Color.Blue;
            this.Tag3Txt.Name = "Tag3Txt";
            // 
            // Tag2Txt
            // 
            resources.ApplyResources(this.Tag2Txt, "Tag2Txt");
            this.Tag2Txt.ForeColor = System.Drawing.Color.Blue;
            this.Tag2Txt.Name = "Tag2Txt";
            // 
            // Tag1Txt
            // 
            resources.ApplyResources(this.Tag1Txt, "Tag1Txt");
            this.Tag1Txt.ForeColor = System.Drawing.Color.Blue;
            this.Tag1Txt.Name = "Tag1Txt";
            // 
            // DimVlabel
            // 
            resources.ApplyResources(this.DimVlabel, "DimVlabel");
            this.DimVlabel.Name = "DimVlabel";
            // 
            // DimHLabel
            // 
            resources.ApplyResources(this.DimHLabel, "DimHLabel");
            this.DimHLabel.Name = "DimHLabel";
            // 
            // TabDonnees
            // 
            resources.ApplyResources(this.TabDonnees, "TabDonnees");
            this.TabDonnees.Controls.Add(this.TabConsult);
            this.TabDonnees.Controls.Add(this.TabModif);
            this.TabDonnees.Multiline = true;
            this.TabDonnees.Name = "TabDonnees";
            this.TabDonnees.SelectedIndex = 0;
            this.TabDonnees.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.TabDonnees_Selecting);
            this.TabDonnees.Enter += new System.EventHandler(this.TabDonnees_Enter);
            this.TabDonnees.MouseHover += new System.EventHandler(this.TabDonnees_MouseHover);
            this.TabDonnees.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.TabDonnees_MouseWheel);
            // 
            // TabConsult
            // 
            this.TabConsult.BackColor = System.Drawing.Color.Transparent;
            this.TabConsult.Controls.Add(this.groupBox4);
            this.TabConsult.Controls.Add(this.SuppFicheBtn);
            this.TabConsult.Controls.Add(this.RefTxt);
            this.TabConsult.Controls.Add(this.GisementLabel2);
            this.TabConsult.Controls.Add(this.Collec);
            this.TabConsult.Controls.Add(this.NatureLabel2);
            this.TabConsult.Controls.Add(this.CategorieLabel2);
            this.TabConsult.Controls.Add(this.Annee);
            this.TabConsult.Controls.Add(this.Serie);
            this.TabConsult.Controls.Add(this.Titre);
            this.TabConsult.Controls.Add(this.CheckPictureFiche);
            this.TabConsult.Controls.Add(this.VignetteOeuvre);
            this.TabConsult.Controls.Add(this.RefLabel);
            this.TabConsult.Controls.Add(this.VignettePersonne);
            this.TabConsult.Controls.Add(this.groupBox1);
            this.TabConsult.Controls.Add(this.SerieLabel);
            this.TabConsult.Controls.Add(this.GisementLabel);
            this.TabConsult.Controls.Add(this.AnneeLabel);
            this.TabConsult.Controls.Add(this.TitreLabel);
            this.TabConsult.Controls.Add(this.CategorieLabel);
            this.TabConsult.Controls.Add(this.CollectionLabel);
            this.TabConsult.Controls.Add(this.NatureLabel);
            resources.ApplyResources(this.TabConsult, "TabConsult");
            this.TabConsult.Name = "TabConsult";
            this.TabConsult.Enter += new System.EventHandler(this.TabConsult_Enter);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.PrixNegoceText);
            this.groupBox4.Controls.Add(this.PrixMeritText);
            this.groupBox4.Controls.Add(this.PrixMeritLabel);
            this.groupBox4.Controls.Add(this.PrixNegoceLabel);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // PrixNegoceText
            // 
            resources.ApplyResources(this.PrixNegoceText, "PrixNegoceText");
            this.PrixNegoceText.ForeColor = System.Drawing.SystemColors.ControlText;
            this.PrixNegoceText.Name = "PrixNegoceText";
            // 
            // PrixMeritText
            // 
            resources.ApplyResources(this.PrixMeritText, "PrixMeritText");
            this.PrixMeritText.ForeColor = System.Drawing.Color.Maroon;
            this.PrixMeritText.Name = "PrixMeritText";
            // 
            // PrixMeritLabel
            // 
            resources.ApplyResources(this.PrixMeritLabel, "PrixMeritLabel");
            this.PrixMeritLabel.Name = "PrixMeritLabel";
            // 
            // PrixNegoceLabel
            // 
            resources.ApplyResources(this.PrixNegoceLabel, "PrixNegoceLabel");
            this.PrixNegoceLabel.Name = "PrixNegoceLabel";
            // 
            // SuppFicheBtn
            // 
            this.SuppFicheBtn.BackColor = System.Drawing.Color.Transparent;
            this.SuppFicheBtn.ForeColor = System.Drawing.Color.Maroon;
            resources.ApplyResources(this.SuppFicheBtn, "SuppFicheBtn");
            this.SuppFicheBtn.Name = "SuppFicheBtn";
            this.SuppFicheBtn.UseVisualStyleBackColor = false;
            this.SuppFicheBtn.Click += new System.EventHandler(this.SuppFicheBtn_Click);
            // 
            // RefTxt
            // 
            resources.ApplyResources(this.RefTxt, "RefTxt");
            this.RefTxt.ForeColor = System.Drawing.Color.Green;
            this.RefTxt.Name = "RefTxt";
            // 
            // GisementLabel2
            // 
            resources.ApplyResources(this.GisementLabel2, "Gis");
            this.GisementLabel2.ForeColor = System.Drawing.Color.Blue;
            this.GisementLabel2.Name = "Gis";
            // 
            // Collec
            // 
            resources.ApplyResources(this.Collec, "Collec");
            this.Collec.ForeColor = System.Drawing.Color.Blue;
            this.Collec.Name = "Collec";
            // 
            // NatureLabel2
            // 
            resources.ApplyResources(this.NatureLabel2, "Nat");
            this.NatureLabel2.ForeColor = System.Drawing.Color.Blue;
            this.NatureLabel2.Name = "Nat";
            // 
            // CategorieLabel2
            // 
            resources.ApplyResources(this.CategorieLabel2, "Cat");
            this.CategorieLabel2.ForeColor = System.Drawing.Color.Blue;
            this.CategorieLabel2.Name = "Cat";
            // 
            // Annee
            // 
            resources.ApplyResources(this.Annee, "Annee");
            this.Annee.ForeColor = System.Drawing.Color.Blue;
            this.Annee.Name = "Annee";
            // 
            // Serie
            // 
            resources.ApplyResources(this.Serie, "Serie");
            this.Serie.ForeColor = System.Drawing.Color.Blue;
            this.Serie.Name = "Serie";
            // 
            // Titre
            // 
            resources.ApplyResources(this.Titre, "Titre");
            this.Titre.ForeColor = System.Drawing.Color.Blue;
            this.Titre.Name = "Titre";
            // 
            // CheckPictureFiche
            // 
            resources.ApplyResources(this.CheckPictureFiche, "CheckPictureFiche");
            this.CheckPictureFiche.Image = global::ZenleNix.Properties.Resources.Check_32_pixels;
            this.CheckPictureFiche.Name = "CheckPictureFiche";
            this.CheckPictureFiche.TabStop = false;
            this.CheckPictureFiche.MouseEnter += new System.EventHandler(this.CheckPictureFiche_MouseEnter);
            // 
            // VignetteOeuvre
            // 
            this.VignetteOeuvre.BackgroundImage = global::ZenleNix.Properties.Resources.cadre_detail_4;
            resources.ApplyResources(this.VignetteOeuvre, "VignetteOeuvre");
            this.VignetteOeuvre.Name = "VignetteOeuvre";
            this.VignetteOeuvre.TabStop = false;
            // 
            // RefLabel
            // 
            resources.ApplyResources(this.RefLabel, "RefLabel");
            this.RefLabel.Name = "RefLabel";
            // 
            // VignettePersonne
            // 
            this.VignettePersonne.BackgroundImage = global::ZenleNix.Properties.Resources.Silhouette_femme;
            resources.ApplyResources(this.VignettePersonne, "VignettePersonne");
            this.VignettePersonne.Name = "VignettePersonne";
            this.VignettePersonne.TabStop = false;
            this.VignettePersonne.Click += new System.EventHandler(this.VignettePersonne_Click);
            // 
            // TabModif
            // 
            this.TabModif.BackColor = System.Drawing.Color.Snow;
            this.TabModif.Controls.Add(this.groupBox3);
            this.TabModif.Controls.Add(this.AssoLabel);
            this.TabModif.Controls.Add(this.MemoModifGisTxt);
            this.TabModif.Controls.Add(this.MemoModifCollecTxt);
            this.TabModif.Controls.Add(this.MemoModifNatTxt);
            this.TabModif.Controls.Add(this.MemoModifCatTxt);
            this.TabModif.Controls.Add(this.CheckPictureModif);
            this.TabModif.Controls.Add(this.PropPanel);
            this.TabModif.Controls.Add(this.EnregistrerBouton);
            this.TabModif.Controls.Add(this.ModifComboSerie);
            this.TabModif.Controls.Add(this.ModifRefTxt);
            this.TabModif.Controls.Add(this.ModifRefLabel);
            this.TabModif.Controls.Add(this.MemoBisModifAnneeTxt);
            this.TabModif.Controls.Add(this.MemoModifAnneeTxt);
            this.TabModif.Controls.Add(this.ModifAnnee);
            this.TabModif.Controls.Add(this.ModifComboCat);
            this.TabModif.Controls.Add(this.ModifComboGis);
            this.TabModif.Controls.Add(this.ListExtraire);
            this.TabModif.Controls.Add(this.ModifComboCollec);
            this.TabModif.Controls.Add(this.ModifComboNat);
            this.TabModif.Controls.Add(this.ModifTitre);
            this.TabModif.Controls.Add(this.label2);
            this.TabModif.Controls.Add(this.groupBox2);
            this.TabModif.Controls.Add(this.label1);
            this.TabModif.Controls.Add(this.label7);
            this.TabModif.Controls.Add(this.label3);
            this.TabModif.Controls.Add(this.label4);
            this.TabModif.Controls.Add(this.ModifAnneeLabel);
            this.TabModif.Controls.Add(this.label6);
            resources.ApplyResources(this.TabModif, "TabModif");
            this.TabModif.Name = "TabModif";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.ModifPrixMeritText);
            this.groupBox3.Controls.Add(this.ModifPrixNegoceText);
            this.groupBox3.Controls.Add(this.ModifPrixMeritLabel);
            this.groupBox3.Controls.Add(this.ModifPrixNegoceLabel);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // ModifPrixMeritText
            // 
            resources.ApplyResources(this.ModifPrixMeritText, "ModifPrixMeritText");
            this.ModifPrixMeritText.Name = "ModifPrixMeritText";
            // 
            // ModifPrixNegoceText
            // 
            resources.ApplyResources(this.ModifPrixNegoceText, "ModifPrixNegoceText");
            this.ModifPrixNegoceText.Name = "ModifPrixNegoceText";
            // 
            // ModifPrixMeritLabel
            // 
            resources.ApplyResources(this.ModifPrixMeritLabel, "ModifPrixMeritLabel");
            this.ModifPrixMeritLabel.Name = "ModifPrixMeritLabel";
            // 
            // ModifPrixNegoceLabel
            // 
            resources.ApplyResources(this.ModifPrixNegoceLabel, "ModifPrixNegoceLabel");
            this.ModifPrixNegoceLabel.Name = "ModifPrixNegoceLabel";
            // 
            // AssoLabel
            // 
            resources.ApplyResources(this.AssoLabel, "AssoLabel");
            this.AssoLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.AssoLabel.Name = "AssoLabel";
            // 
            // MemoModifGisTxt
            // 
            this.MemoModifGisTxt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(190)))));
            this.MemoModifGisTxt.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.MemoModifGisTxt, "MemoModifGisTxt");
            this.MemoModifGisTxt.Name = "MemoModifGisTxt";
            this.MemoModifGisTxt.Click += new System.EventHandler(this.MemoModifGisTxt_Click);
            // 
            // MemoModifCollecTxt
            // 
            this.MemoModifCollecTxt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(190)))));
            this.MemoModifCollecTxt.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.MemoModifCollecTxt, "MemoModifCollecTxt");
            this.MemoModifCollecTxt.Name = "MemoModifCollecTxt";
            this.MemoModifCollecTxt.Click += new System.EventHandler(this.MemoModifCollecTxt_Click);
            // 
            // MemoModifNatTxt
            // 
            this.MemoModifNatTxt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(190)))));
            this.MemoModifNatTxt.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.MemoModifNatTxt, "MemoModifNatTxt");
            this.MemoModifNatTxt.Name = "MemoModifNatTxt";
            this.MemoModifNatTxt.Click += new System.EventHandler(this.MemoModifNatTxt_Click);
            // 
            // MemoModifCatTxt
            // 
            this.MemoModifCatTxt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(190)))));
            this.MemoModifCatTxt.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.MemoModifCatTxt, "MemoModifCatTxt");
            this.MemoModifCatTxt.Name = "MemoModifCatTxt";
            this.MemoModifCatTxt.Click += new System.EventHandler(this.MemoModifCatTxt_Click);
            // 
            // CheckPictureModif
            // 
            resources.ApplyResources(this.CheckPictureModif, "CheckPictureModif");
            this.CheckPictureModif.Image = global::ZenleNix.Properties.Resources.Check_32_pixels;
            this.CheckPictureModif.Name = "CheckPictureModif";
            this.CheckPictureModif.TabStop = false;
            this.CheckPictureModif.MouseEnter += new System.EventHandler(this.CheckPictureModif_MouseEnter_1);
            // 
            // PropPanel
            // 
            this.PropPanel.BackColor = System.Drawing.Color.Snow;
            this.PropPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PropPanel.Controls.Add(this.AnnulePropBtn);
            this.PropPanel.Controls.Add(this.InfoLabel1);
            this.PropPanel.Controls.Add(this.DonneesFicheList);
            this.PropPanel.Controls.Add(this.PropBtn);
            resources.ApplyResources(this.PropPanel, "PropPanel");
            this.PropPanel.ForeColor = System.Drawing.Color.Silver;
            this.PropPanel.Name = "PropPanel";
            // 
            // AnnulePropBtn
            // 
            this.AnnulePropBtn.BackColor = System.Drawing.Color.Snow;
            resources.ApplyResources(this.AnnulePropBtn, "AnnulePropBtn");
            this.AnnulePropBtn.ForeColor = System.Drawing.SystemColors.WindowText;
            this.AnnulePropBtn.Name = "AnnulePropBtn";
            this.AnnulePropBtn.UseVisualStyleBackColor = false;
            this.AnnulePropBtn.Click += new System.EventHandler(this.AnnulePropBtn_Click);
            this.AnnulePropBtn.MouseEnter += new System.EventHandler(this.AnnulePropBtn_MouseEnter);
            // 
            // InfoLabel1
            // 
            this.InfoLabel1.ForeColor = System.Drawing.SystemColors.GrayText;
            resources.ApplyResources(this.InfoLabel1, "InfoLabel1");
            this.InfoLabel1.Name = "InfoLabel1";
            // 
            // DonneesFicheList
            // 
            this.DonneesFicheList.BackColor = System.Drawing.Color.Snow;
            this.DonneesFicheList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.DonneesFicheList, "DonneesFicheList");
            this.DonneesFicheList.FormattingEnabled = true;
            this.DonneesFicheList.Name = "DonneesFicheList";
            // 
            // PropBtn
            // 
            this.PropBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.PropBtn, "PropBtn");
            this.PropBtn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.PropBtn.Name = "PropBtn";
            this.PropBtn.UseVisualStyleBackColor = true;
            this.PropBtn.Click += new System.EventHandler(this.PropBtn_Click);
            this.PropBtn.MouseEnter += new System.EventHandler(this.PropBtn_MouseEnter);
            // 
            // EnregistrerBouton
            // 
            this.EnregistrerBouton.BackColor = System.Drawing.Color.Snow;
            this.EnregistrerBouton.ForeColor = System.Drawing.Color.Maroon;
            resources.ApplyResources(this.EnregistrerBouton, "EnregistrerBouton");
            this.EnregistrerBouton.Name = "EnregistrerBouton";
            this.EnregistrerBouton.UseVisualStyleBackColor = false;
            this.EnregistrerBouton.Click += new System.EventHandler(this.EnregistrerBouton_Click);
            // 
            // ModifComboSerie
            // 
            this.ModifComboSerie.AllowDrop = true;
            this.ModifComboSerie.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.ModifComboSerie, "ModifComboSerie");
            this.ModifComboSerie.FormattingEnabled = true;
            this.ModifComboSerie.Name = "ModifComboSerie";
            this.ModifComboSerie.SelectedValueChanged += new System.EventHandler(this.ModifComboSerie_SelectedValueChanged);
            this.ModifComboSerie.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ModifComboSerie_KeyDown);
            this.ModifComboSerie.Validated += new System.EventHandler(this.ModifComboSerie_Validated);
            // 
            // ModifRefTxt
            // 
            this.ModifRefTxt.BackColor = System.Drawing.Color.Snow;
            resources.ApplyResources(this.ModifRefTxt, "ModifRefTxt");
            this.ModifRefTxt.ForeColor = System.Drawing.Color.Green;
            this.ModifRefTxt.Name = "ModifRefTxt";
            // 
            // ModifRefLabel
            // 
            resources.ApplyResources(this.ModifRefLabel, "ModifRefLabel");
            this.ModifRefLabel.Name = "ModifRefLabel";
            // 
            // MemoBisModifAnneeTxt
            // 
            this.MemoBisModifAnneeTxt.BackColor = System.Drawing.Color.MistyRose;
            this.MemoBisModifAnneeTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.MemoBisModifAnneeTxt.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.MemoBisModifAnneeTxt, "MemoBisModifAnneeTxt");
            this.MemoBisModifAnneeTxt.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.MemoBisModifAnneeTxt.Name = "MemoBisModifAnneeTxt";
            this.MemoBisModifAnneeTxt.Click += new System.EventHandler(this.MemoModifAnneeTxt_Click);
            // 
            // MemoModifAnneeTxt
            // 
            this.MemoModifAnneeTxt.BackColor = System.Drawing.Color.MistyRose;
            this.MemoModifAnneeTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.MemoModifAnneeTxt.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.MemoModifAnneeTxt, "MemoModifAnneeTxt");
            this.MemoModifAnneeTxt.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.MemoModifAnneeTxt.Name = "MemoModifAnneeTxt";
            this.MemoModifAnneeTxt.Click += new System.EventHandler(this.MemoModifAnneeTxt_Click);
            // 
            // ModifAnnee
            // 
            this.ModifAnnee.AllowDrop = true;
            this.ModifAnnee.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.ModifAnnee, "ModifAnnee");
            this.ModifAnnee.Name = "ModifAnnee";
            this.ModifAnnee.TextChanged += new System.EventHandler(this.ModifAnnee_TextChanged);
            this.ModifAnnee.DragDrop += new System.Windows.Forms.DragEventHandler(this.ModifAnneeTxt_DragDrop);
            this.ModifAnnee.DragEnter += new System.Windows.Forms.DragEventHandler(this.ModifAnneeTxt_DragEnter);
            this.ModifAnnee.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ModifAnneeTxt_KeyDown);
            this.ModifAnnee.Validated += new System.EventHandler(this.ModifAnneeTxt_Validated);
            // 
            // ModifComboCat
            // 
            this.ModifComboCat.AllowDrop = true;
            resources.ApplyResources(this.ModifComboCat, "ModifComboCat");
            this.ModifComboCat.FormattingEnabled = true;
            this.ModifComboCat.Name = "ModifComboCat";
            this.ModifComboCat.SelectedValueChanged += new System.EventHandler(this.ModifComboCat_SelectedValueChanged);
            this.ModifComboCat.DragDrop += new System.Windows.Forms.DragEventHandler(this.ModifComboCat_DragDrop);
            this.ModifComboCat.DragEnter += new System.Windows.Forms.DragEventHandler(this.ModifComboCat_DragEnter);
            this.ModifComboCat.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ModifComboCat_KeyDown);
            this.ModifComboCat.Validated += new System.EventHandler(this.ModifComboCat_Validated);
            // 
            // ModifComboGis
            // 
            this.ModifComboGis.AllowDrop = true;
            resources.ApplyResources(this.ModifComboGis, "ModifComboGis");
            this.ModifComboGis.FormattingEnabled = true;
            this.ModifComboGis.Name = "ModifComboGis";
            this.ModifComboGis.SelectedValueChanged += new System.EventHandler(this.ModifComboGis_SelectedValueChanged);
            this.ModifComboGis.DragDrop += new System.Windows.Forms.DragEventHandler(this.ModifComboGis_DragDrop);
            this.ModifComboGis.DragEnter += new System.Windows.Forms.DragEventHandler(this.ModifComboGis_DragEnter);
            this.ModifComboGis.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ModifComboGis_KeyDown);
            this.ModifComboGis.Validated += new System.EventHandler(this.ModifComboGis_Validated);
            // 
            // ListExtraire
            // 
            this.ListExtraire.AllowDrop = true;
            this.ListExtraire.FormattingEnabled = true;
            resources.ApplyResources(this.ListExtraire, "ListExtraire");
            this.ListExtraire.Name = "ListExtraire";
            this.ListExtraire.MouseMove += new System.Windows.Forms.MouseEventHandler(this.listExtraire_MouseMove);
            // 
            // ModifComboCollec
            // 
            this.ModifComboCollec.AllowDrop = true;
            this.ModifComboCollec.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.ModifComboCollec, "ModifComboCollec");
            this.ModifComboCollec.FormattingEnabled = true;
            this.ModifComboCollec.Name = "ModifComboCollec";
            this.ModifComboCollec.SelectedValueChanged += new System.EventHandler(this.ModifComboCollec_SelectedValueChanged);
            this.ModifComboCollec.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ModifComboCollec_KeyDown);
            this.ModifComboCollec.Validated += new System.EventHandler(this.ModifComboCollec_Validated);
            // 
            // ModifComboNat
            // 
            this.ModifComboNat.AllowDrop = true;
            this.ModifComboNat.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.ModifComboNat, "ModifComboNat");
            this.ModifComboNat.FormattingEnabled = true;
            this.ModifComboNat.Name = "ModifComboNat";
            this.ModifComboNat.SelectedValueChanged += new System.EventHandler(this.ModifComboNat_SelectedValueChanged);
            this.ModifComboNat.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ModifComboNat_KeyDown);
            this.ModifComboNat.Validated += new System.EventHandler(this.ModifComboNat_Validated);
            // 
            // ModifTitre
            // 
            resources.ApplyResources(this.ModifTitre, "ModifTitre");
            this.ModifTitre.Name = "ModifTitre";
            this.ModifTitre.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ModifTitre_KeyDown);
            this.ModifTitre.Validated += new System.EventHandler(this.ModifTitre_Validated);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.Couleur3Btn);
            this.groupBox2.Controls.Add(this.Couleur1Btn);
            this.groupBox2.Controls.Add(this.Couleur2Btn);
            this.groupBox2.Controls.Add(this.MemoModifDimHTxt);
            this.groupBox2.Controls.Add(this.VsBtn);
            this.groupBox2.Controls.Add(this.MemoBisModifDimHTxt);
            this.groupBox2.Controls.Add(this.MemoBisModifDimVTxt);
            this.groupBox2.Controls.Add(this.MemoModifDimVTxt);
            this.groupBox2.Controls.Add(this.ModifTag5Txt);
            this.groupBox2.Controls.Add(this.ModifDimV);
            this.groupBox2.Controls.Add(this.ModifDimH);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.ModifTag1Label);
            this.groupBox2.Controls.Add(this.ModifTag2Label);
            this.groupBox2.Controls.Add(this.ModifTag5Label);
            this.groupBox2.Controls.Add(this.ModifTag1Txt);
            this.groupBox2.Controls.Add(this.ModifTag2Txt);
            this.groupBox2.Controls.Add(this.ModifTag4Txt);
            this.groupBox2.Controls.Add(this.ModifTag4Label);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.label16);
            this.groupBox2.Controls.Add(this.ModifTag3Txt);
            this.groupBox2.Controls.Add(this.ModifTag3Label);
            this.groupBox2.Controls.Add(this.ModifCouleur3Txt);
            this.groupBox2.Controls.Add(this.ModifCouleur1Txt);
            this.groupBox2.Controls.Add(this.ModifCouleur2Txt);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // Couleur3Btn
            // 
            resources.ApplyResources(this.Couleur3Btn, "Couleur3Btn");
            this.Couleur3Btn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Couleur3Btn.Name = "Couleur3Btn";
            this.Couleur3Btn.TabStop = false;
            this.Couleur3Btn.Click += new System.EventHandler(this.Choix_Couleurs_Btn);
            this.Couleur3Btn.MouseEnter += new System.EventHandler(this.Couleur3Btn_MouseEnter);
            // 
            // Couleur1Btn
            // 
            resources.ApplyResources(this.Couleur1Btn, "Couleur1Btn");
            this.Couleur1Btn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Couleur1Btn.Name = "Couleur1Btn";
            this.Couleur1Btn.TabStop = false;
            this.Couleur1Btn.Click += new System.EventHandler(this.Choix_Couleurs_Btn);
            this.Couleur1Btn.MouseEnter += new System.EventHandler(this.Couleur1Btn_MouseEnter);
            // 
            // Couleur2Btn
            // 
            resources.ApplyResources(this.Couleur2Btn, "Couleur2Btn");
            this.Couleur2Btn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Couleur2Btn.Name = "Couleur2Btn";
            this.Couleur2Btn.TabStop = false;
            this.Couleur2Btn.Click += new System.EventHandler(this.Choix_Couleurs_Btn);
            this.Couleur2Btn.MouseEnter += new System.EventHandler(this.Couleur2Btn_MouseEnter);
            // 
            // MemoModifDimHTxt
            // 
            this.MemoModifDimHTxt.BackColor = System.Drawing.Color.MistyRose;
            this.MemoModifDimHTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.MemoModifDimHTxt.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.MemoModifDimHTxt, "MemoModifDimHTxt");
            this.MemoModifDimHTxt.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.MemoModifDimHTxt.Name = "MemoModifDimHTxt";
            this.MemoModifDimHTxt.Click += new System.EventHandler(this.MemoModifDimHTxt_Click);
            // 
            // VsBtn
            // 
            this.VsBtn.BackgroundImage = global::ZenleNix.Properties.Resources.Interversion3;
            resources.ApplyResources(this.VsBtn, "VsBtn");
            this.VsBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.VsBtn.ForeColor = System.Drawing.Color.White;
            this.VsBtn.Name = "VsBtn";
            this.VsBtn.UseVisualStyleBackColor = true;
            this.VsBtn.Click += new System.EventHandler(this.VsBtn_Click);
            this.VsBtn.MouseEnter += new System.EventHandler(this.VsBtn_MouseEnter);
            // 
            // MemoBisModifDimHTxt
            // 
            this.MemoBisModifDimHTxt.BackColor = System.Drawing.Color.MistyRose;
            this.MemoBisModifDimHTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.MemoBisModifDimHTxt.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.MemoBisModifDimHTxt, "MemoBisModifDimHTxt");
            this.MemoBisModifDimHTxt.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.MemoBisModifDimHTxt.Name = "MemoBisModifDimHTxt";
            this.MemoBisModifDimHTxt.Click += new System.EventHandler(this.MemoModifDimHTxt_Click);
            // 
            // MemoBisModifDimVTxt
            // 
            this.MemoBisModifDimVTxt.BackColor = System.Drawing.Color.MistyRose;
            this.MemoBisModifDimVTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.MemoBisModifDimVTxt.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.MemoBisModifDimVTxt, "MemoBisModifDimVTxt");
            this.MemoBisModifDimVTxt.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.MemoBisModifDimVTxt.Name = "MemoBisModifDimVTxt";
            this.MemoBisModifDimVTxt.Click += new System.EventHandler(this.MemoModifDimVTxt_Click);
            // 
            // MemoModifDimVTxt
            // 
            this.MemoModifDimVTxt.BackColor = System.Drawing.Color.MistyRose;
            this.MemoModifDimVTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.MemoModifDimVTxt.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.MemoModifDimVTxt, "MemoModifDimVTxt");
            this.MemoModifDimVTxt.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.MemoModifDimVTxt.Name = "MemoModifDimVTxt";
            this.MemoModifDimVTxt.Click += new System.EventHandler(this.MemoModifDimVTxt_Click);
            // 
            // ModifTag5Txt
            // 
            resources.ApplyResources(this.ModifTag5Txt, "ModifTag5Txt");
            this.ModifTag5Txt.Name = "ModifTag5Txt";
            // 
            // ModifDimV
            // 
            resources.ApplyResources(this.ModifDimV, "ModifDimV");
            this.ModifDimV.Name = "ModifDimV";
            this.ModifDimV.TextChanged += new System.EventHandler(this.ModifDimV_TextChanged);
            this.ModifDimV.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ModifDimVTxt_KeyDown);
            this.ModifDimV.Validated += new System.EventHandler(this.ModifDimVTxt_Validated);
            // 
            // ModifDimH
            // 
            resources.ApplyResources(this.ModifDimH, "ModifDimH");
            this.ModifDimH.Name = "ModifDimH";
            this.ModifDimH.TextChanged += new System.EventHandler(this.ModifDimH_TextChanged);
            this.ModifDimH.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ModifDimHTxt_KeyDown);
            this.ModifDimH.Validated += new System.EventHandler(this.ModifDimHTxt_Validated);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // ModifTag1Label
            // 
            resources.ApplyResources(this.ModifTag1Label, "ModifTag1Label");
            this.ModifTag1Label.Name = "ModifTag1Label";
            this.toolTip1.SetToolTip(this.ModifTag1Label, resources.GetString("ModifTag1Label.ToolTip"));
            this.ModifTag1Label.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ModifTag1Label_MouseDown);
            // 
            // ModifTag2Label
            // 
            resources.ApplyResources(this.ModifTag2Label, "ModifTag2Label");
            this.ModifTag2Label.Name = "ModifTag2Label";
            this.ModifTag2Label.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ModifTag2Label_MouseDown);
            // 
            // ModifTag5Label
            // 
            resources.ApplyResources(this.ModifTag5Label, "ModifTag5Label");
            this.ModifTag5Label.Name = "ModifTag5Label";
            this.ModifTag5Label.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ModifTag5Label_MouseDown);
            // 
            // ModifTag1Txt
            // 
            resources.ApplyResources(this.ModifTag1Txt, "ModifTag1Txt");
            this.ModifTag1Txt.Name = "ModifTag1Txt";
            // 
            // ModifTag2Txt
            // 
            resources.ApplyResources(this.ModifTag2Txt, "ModifTag2Txt");
            this.ModifTag2Txt.Name = "ModifTag2Txt";
            // 
            // ModifTag4Txt
            // 
            resources.ApplyResources(this.ModifTag4Txt, "ModifTag4Txt");
            this.ModifTag4Txt.Name = "ModifTag4Txt";
            // 
            // ModifTag4Label
            // 
            resources.ApplyResources(this.ModifTag4Label, "ModifTag4Label");
            this.ModifTag4Label.Name = "ModifTag4Label";
            this.ModifTag4Label.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ModifTag4Label_MouseDown);
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // ModifTag3Txt
            // 
            resources.ApplyResources(this.ModifTag3Txt, "ModifTag3Txt");
            this.ModifTag3Txt.Name = "ModifTag3Txt";
            // 
            // ModifTag3Label
            // 
            resources.ApplyResources(this.ModifTag3Label, "ModifTag3Label");
            this.ModifTag3Label.Name = "ModifTag3Label";
            this.ModifTag3Label.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ModifTag3Label_MouseDown);
            // 
            // ModifCouleur3Txt
            // 
            this.ModifCouleur3Txt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.ModifCouleur3Txt, "ModifCouleur3Txt");
            this.ModifCouleur3Txt.Name = "ModifCouleur3Txt";
            // 
            // ModifCouleur1Txt
            // 
            this.ModifCouleur1Txt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.ModifCouleur1Txt, "ModifCouleur1Txt");
            this.ModifCouleur1Txt.Name = "ModifCouleur1Txt";
            // 
            // ModifCouleur2Txt
            // 
            this.ModifCouleur2Txt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.ModifCouleur2Txt, "ModifCouleur2Txt");
            this.ModifCouleur2Txt.Name = "ModifCouleur2Txt";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // ModifAnneeLabel
            // 
            resources.ApplyResources(this.ModifAnneeLabel, "ModifAnneeLabel");
            this.ModifAnneeLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ModifAnneeLabel.Name = "ModifAnneeLabel";
            this.ModifAnneeLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ModifAnneeLabel_MouseDown);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // SearchTagLabel
            // 
            resources.ApplyResources(this.SearchTagLabel, "SearchTagLabel");
            this.SearchTagLabel.Name = "SearchTagLabel";
            // 
            // SearchTagTxt
            // 
            this.SearchTagTxt.BackColor = System.Drawing.Color.LightYellow;
            resources.ApplyResources(this.SearchTagTxt, "SearchTagTxt");
            this.SearchTagTxt.Name = "SearchTagTxt";
            this.SearchTagTxt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Search_PressEnter);
            this.SearchTagTxt.Validated += new System.EventHandler(this.SearchTagTxt_Validated);
            // 
            // SearchSerieLabel
            // 
            resources.ApplyResources(this.SearchSerieLabel, "SearchSerieLabel");
            this.SearchSerieLabel.Name = "SearchSerieLabel";
            // 
            // SearchGisLabel
            // 
            resources.ApplyResources(this.SearchGisLabel, "SearchGisLabel");
            this.SearchGisLabel.Name = "SearchGisLabel";
            // 
            // SearchAnneeLabel
            // 
            resources.ApplyResources(this.SearchAnneeLabel, "SearchAnneeLabel");
            this.SearchAnneeLabel.Name = "SearchAnneeLabel";
            // 
            // SearchTitreLabel
            // 
            resources.ApplyResources(this.SearchTitreLabel, "SearchTitreLabel");
            this.SearchTitreLabel.Name = "SearchTitreLabel";
            // 
            // SearchCatLabel
            // 
            resources.ApplyResources(this.SearchCatLabel, "SearchCatLabel");
            this.SearchCatLabel.Name = "SearchCatLabel";
            // 
            // SearchCollecLabel
            // 
            resources.ApplyResources(this.SearchCollecLabel, "SearchCollecLabel");
            this.SearchCollecLabel.Name = "SearchCollecLabel";
            // 
            // SearchNatLabel
            // 
            resources.ApplyResources(this.SearchNatLabel, "SearchNatLabel");
            this.SearchNatLabel.Name = "SearchNatLabel";
            // 
            // SearchRefTxt
            // 
            this.SearchRefTxt.BackColor = System.Drawing.Color.LightYellow;
            resources.ApplyResources(this.SearchRefTxt, "SearchRefTxt");
            this.SearchRefTxt.ForeColor = System.Drawing.Color.Green;
            this.SearchRefTxt.Name = "SearchRefTxt";
            this.SearchRefTxt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SearchRefTxt_KeyDown);
            this.SearchRefTxt.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.SearchRefTxt_PreviewKeyDown);
            this.SearchRefTxt.Validated += new System.EventHandler(this.SearchRefTxt_Validated);
            // 
            // PropNomFichierTxt
            // 
            resources.ApplyResources(this.PropNomFichierTxt, "PropNomFichierTxt");
            this.PropNomFichierTxt.BackColor = System.Drawing.Color.LightBlue;
            this.PropNomFichierTxt.ForeColor = System.Drawing.Color.DarkGreen;
            this.PropNomFichierTxt.Name = "PropNomFichierTxt";
            this.PropNomFichierTxt.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.PropNomFichierTxt_LinkClicked);
            this.PropNomFichierTxt.MouseEnter += new System.EventHandler(this.PropNomFichierTxt_MouseEnter);
            // 
            // PropNomFichierLabel
            // 
            resources.ApplyResources(this.PropNomFichierLabel, "PropNomFichierLabel");
            this.PropNomFichierLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.PropNomFichierLabel.Name = "PropNomFichierLabel";
            // 
            // ChoixTab
            // 
            this.ChoixTab.Controls.Add(this.FichiersTab);
            this.ChoixTab.Controls.Add(this.ImagesTab);
            resources.ApplyResources(this.ChoixTab, "ChoixTab");
            this.ChoixTab.Name = "ChoixTab";
            this.ChoixTab.SelectedIndex = 0;
            this.ChoixTab.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.ChoixTab_Selecting);
            // 
            // FichiersTab
            // 
            this.FichiersTab.Controls.Add(this.CountSelectLabel);
            this.FichiersTab.Controls.Add(this.SearchTreeView);
            this.FichiersTab.Controls.Add(this.arbreRepertoire);
            this.FichiersTab.Controls.Add(this.Icon_Inversion);
            this.FichiersTab.Controls.Add(this.Icon_Rename);
            this.FichiersTab.Controls.Add(this.Icon_Modif);
            this.FichiersTab.Controls.Add(this.Icon_Crea);
            this.FichiersTab.Controls.Add(this.RefreshTree);
            this.FichiersTab.Controls.Add(this.CountSearchLabel);
            this.FichiersTab.Controls.Add(this.CountLabel);
            resources.ApplyResources(this.FichiersTab, "FichiersTab");
            this.FichiersTab.Name = "FichiersTab";
            this.FichiersTab.UseVisualStyleBackColor = true;
            // 
            // CountSelectLabel
            // 
            resources.ApplyResources(this.CountSelectLabel, "CountSelectLabel");
            this.CountSelectLabel.ForeColor = System.Drawing.Color.DarkGreen;
            this.CountSelectLabel.Name = "CountSelectLabel";
            // 
            // SearchTreeView
            // 
            resources.ApplyResources(this.SearchTreeView, "SearchTreeView");
            this.SearchTreeView.BackColor = System.Drawing.Color.LightYellow;
            this.SearchTreeView.HideSelection = false;
            this.SearchTreeView.ImageList = this.imageList2;
            this.SearchTreeView.Name = "SearchTreeView";
            this.SearchTreeView.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.SearchTreeView.SelectionMode = CodersLab.Windows.Controls.TreeViewSelectionMode.MultiSelect;
            this.SearchTreeView.AfterDeselect += new System.Windows.Forms.TreeViewEventHandler(this.SearchTreeView_AfterDeselect);
            this.SearchTreeView.NodeMouseHover += new System.Windows.Forms.TreeNodeMouseHoverEventHandler(this.SearchTreeView_NodeMouseHover);
            this.SearchTreeView.Click += new System.EventHandler(this.SearchTreeView_Click);
            this.SearchTreeView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.SearchTreeView_KeyUp);
            // 
            // arbreRepertoire
            // 
            resources.ApplyResources(this.arbreRepertoire, "arbreRepertoire");
            this.arbreRepertoire.ContextMenuStrip = this.contextMenu1;
            this.arbreRepertoire.ImageList = this.imageList2;
            this.arbreRepertoire.Name = "arbreRepertoire";
            this.arbreRepertoire.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.arbreRepertoire.SelectionMode = CodersLab.Windows.Controls.TreeViewSelectionMode.MultiSelect;
            this.arbreRepertoire.NodeMouseHover += new System.Windows.Forms.TreeNodeMouseHoverEventHandler(this.arbreRepertoire_NodeMouseHover);
            this.arbreRepertoire.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.ArbreRepertoire_AfterSelect);
            this.arbreRepertoire.Click += new System.EventHandler(this.arbreRepertoire_Click);
            this.arbreRepertoire.DoubleClick += new System.EventHandler(this.arbreRepertoire_DoubleClick);
            this.arbreRepertoire.MouseUp += new System.Windows.Forms.MouseEventHandler(this.arbreRepertoire_MouseUp);
            // 
            // contextMenu1
            // 
            this.contextMenu1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saisieAutomatiqueToolStripMenuItem,
            this.renommageAutomatiqueToolStripMenuItem});
            this.contextMenu1.Name = "contextMenu1";
            resources.ApplyResources(this.contextMenu1, "contextMenu1");
            // 
            // saisieAutomatiqueToolStripMenuItem
            // 
            this.saisieAutomatiqueToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.créationDeFichesToolStripMenuItem,
            this.modificationsDeFichesToolStripMenuItem});
            this.saisieAutomatiqueToolStripMenuItem.Name = "saisieAutomatiqueToolStripMenuItem";
            resources.ApplyResources(this.saisieAutomatiqueToolStripMenuItem, "saisieAutomatiqueToolStripMenuItem");
            // 
            // créationDeFichesToolStripMenuItem
            // 
            this.créationDeFichesToolStripMenuItem.Name = "créationDeFichesToolStripMenuItem";
            resources.ApplyResources(this.créationDeFichesToolStripMenuItem, "créationDeFichesToolStripMenuItem");
            this.créationDeFichesToolStripMenuItem.Click += new System.EventHandler(this.créationDeFichesToolStripMenuItem_Click);
            // 
            // modificationsDeFichesToolStripMenuItem
            // 
            this.modificationsDeFichesToolStripMenuItem.Name = "modificationsDeFichesToolStripMenuItem";
            resources.ApplyResources(this.modificationsDeFichesToolStripMenuItem, "modificationsDeFichesToolStripMenuItem");
            this.modificationsDeFichesToolStripMenuItem.Click += new System.EventHandler(this.modificationsDeFichesToolStripMenuItem_Click);
            // 
            // renommageAutomatiqueToolStripMenuItem
            // 
            this.renommageAutomatiqueToolStripMenuItem.Name = "renommageAutomatiqueToolStripMenuItem";
            resources.ApplyResources(this.renommageAutomatiqueToolStripMenuItem, "renommageAutomatiqueToolStripMenuItem");
            this.renommageAutomatiqueToolStripMenuItem.Click += new System.EventHandler(this.RenommageAutomatiqueToolStripMenuItem_Click);
            // 
            // Icon_Inversion
            // 
            resources.ApplyResources(this.Icon_Inversion, "Icon_Inversion");
            this.Icon_Inversion.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Icon_Inversion.Image = global::ZenleNix.Properties.Resources.Auto_Inversion_03_16px;
            this.Icon_Inversion.Name = "Icon_Inversion";
            this.Icon_Inversion.TabStop = false;
            this.toolTip1.SetToolTip(this.Icon_Inversion, resources.GetString("Icon_Inversion.ToolTip"));
            this.Icon_Inversion.Click += new System.EventHandler(this.Icon_Inversion_Click);
            // 
            // Icon_Rename
            // 
            resources.ApplyResources(this.Icon_Rename, "Icon_Rename");
            this.Icon_Rename.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Icon_Rename.Image = global::ZenleNix.Properties.Resources.Auto_Rename_01;
            this.Icon_Rename.Name = "Icon_Rename";
            this.Icon_Rename.TabStop = false;
            this.toolTip1.SetToolTip(this.Icon_Rename, resources.GetString("Icon_Rename.ToolTip"));
            this.Icon_Rename.Click += new System.EventHandler(this.RenommageAutomatiqueToolStripMenuItem_Click);
            // 
            // Icon_Modif
            // 
            resources.ApplyResources(this.Icon_Modif, "Icon_Modif");
            this.Icon_Modif.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Icon_Modif.Image = global::ZenleNix.Properties.Resources.Auto_Modif_01;
            this.Icon_Modif.Name = "Icon_Modif";
            this.Icon_Modif.TabStop = false;
            this.toolTip1.SetToolTip(this.Icon_Modif, resources.GetString("Icon_Modif.ToolTip"));
            this.Icon_Modif.Click += new System.EventHandler(this.modificationsDeFichesToolStripMenuItem_Click);
            // 
            // Icon_Crea
            // 
            resources.ApplyResources(this.Icon_Crea, "Icon_Crea");
            this.Icon_Crea.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Icon_Crea.Image = global::ZenleNix.Properties.Resources.Auto_Crea_01;
            this.Icon_Crea.Name = "Icon_Crea";
            this.Icon_Crea.TabStop = false;
            this.toolTip1.SetToolTip(this.Icon_Crea, resources.GetString("Icon_Crea.ToolTip"));
            this.Icon_Crea.Click += new System.EventHandler(this.créationDeFichesToolStripMenuItem_Click);
            // 
            // RefreshTree
            // 
            resources.ApplyResources(this.RefreshTree, "RefreshTree");
            this.RefreshTree.Cursor = System.Windows.Forms.Cursors.Hand;
            this.RefreshTree.Image = global::ZenleNix.Properties.Resources.Refresh_14;
            this.RefreshTree.Name = "RefreshTree";
            this.RefreshTree.TabStop = false;
            this.RefreshTree.Click += new System.EventHandler(this.RefreshTree_Click);
            this.RefreshTree.MouseEnter += new System.EventHandler(this.RefreshTree_MouseEnter);
            // 
            // CountSearchLabel
            // 
            resources.ApplyResources(this.CountSearchLabel, "CountSearchLabel");
            this.CountSearchLabel.Name = "CountSearchLabel";
            // 
            // CountLabel
            // 
            resources.ApplyResources(this.CountLabel, "CountLabel");
            this.CountLabel.Name = "CountLabel";
            // 
            // ImagesTab
            // 
            this.ImagesTab.Controls.Add(this.ProgBarImgSearch);
            this.ImagesTab.Controls.Add(this.ProgBarImg);
            this.ImagesTab.Controls.Add(this.SearchImagesView);
            this.ImagesTab.Controls.Add(this.ImagesView);
            resources.ApplyResources(this.ImagesTab, "ImagesTab");
            this.ImagesTab.Name = "ImagesTab";
            this.ImagesTab.UseVisualStyleBackColor = true;
            // 
            // ProgBarImgSearch
            // 
            this.ProgBarImgSearch.ForeColor = System.Drawing.Color.Yellow;
            resources.ApplyResources(this.ProgBarImgSearch, "ProgBarImgSearch");
            this.ProgBarImgSearch.Name = "ProgBarImgSearch";
            this.toolTip1.SetToolTip(this.ProgBarImgSearch, resources.GetString("ProgBarImgSearch.ToolTip"));
            // 
            // ProgBarImg
            // 
            resources.ApplyResources(this.ProgBarImg, "ProgBarImg");
            this.ProgBarImg.Name = "ProgBarImg";
            this.toolTip1.SetToolTip(this.ProgBarImg, resources.GetString("ProgBarImg.ToolTip"));
            // 
            // SearchImagesView
            // 
            this.SearchImagesView.BackColor = System.Drawing.Color.LightYellow;
            this.SearchImagesView.BackgroundImage = global::ZenleNix.Properties.Resources.Recherche_64;
            this.SearchImagesView.BackgroundImageTiled = true;
            this.SearchImagesView.HideSelection = false;
            resources.ApplyResources(this.SearchImagesView, "SearchImagesView");
            this.SearchImagesView.Name = "SearchImagesView";
            this.SearchImagesView.OwnerDraw = true;
            this.SearchImagesView.ShowItemToolTips = true;
            this.SearchImagesView.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.SearchImagesView.UseCompatibleStateImageBehavior = false;
            this.SearchImagesView.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.SearchImagesView_DrawItem);
            this.SearchImagesView.ItemMouseHover += new System.Windows.Forms.ListViewItemMouseHoverEventHandler(this.SearchImagesView_ItemMouseHover);
            this.SearchImagesView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SearchImagesView_MouseUp);
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 40000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.ReshowDelay = 100;
            // 
            // LogoImg
            // 
            resources.ApplyResources(this.LogoImg, "LogoImg");
            this.LogoImg.BackgroundImage = global::ZenleNix.Properties.Resources.titre_site_2020;
            this.LogoImg.Name = "LogoImg";
            this.LogoImg.TabStop = false;
            this.toolTip1.SetToolTip(this.LogoImg, resources.GetString("LogoImg.ToolTip"));
            this.LogoImg.Click += new System.EventHandler(this.LogoImg_Click);
            // 
            // NomFichierTxt
            // 
            resources.ApplyResources(this.NomFichierTxt, "NomFichierTxt");
            this.NomFichierTxt.Name = "NomFichierTxt";
            this.NomFichierTxt.TabStop = true;
            this.NomFichierTxt.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.NomFichierTxt_LinkClicked);
            this.NomFichierTxt.MouseEnter += new System.EventHandler(this.NomFichierTxt_MouseEnter);
            // 
            // notifyIcon1
            // 
            resources.ApplyResources(this.notifyIcon1, "notifyIcon1");
            // 
            // SearchCouleur3Label
            // 
            this.SearchCouleur3Label.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.SearchCouleur3Label, "SearchCouleur3Label");
            this.SearchCouleur3Label.Name = "SearchCouleur3Label";
            // 
            // SearchCouleur2Label
            // 
            this.SearchCouleur2Label.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.SearchCouleur2Label, "SearchCouleur2Label");
            this.SearchCouleur2Label.Name = "SearchCouleur2Label";
            // 
            // SearchCouleur1Label
            // 
            this.SearchCouleur1Label.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.SearchCouleur1Label, "SearchCouleur1Label");
            this.SearchCouleur1Label.Name = "SearchCouleur1Label";
            // 
            // SearchComboCollec
            // 
            this.SearchComboCollec.AllowDrop = true;
            this.SearchComboCollec.BackColor = System.Drawing.Color.LightYellow;
            this.SearchComboCollec.FormattingEnabled = true;
            resources.ApplyResources(this.SearchComboCollec, "SearchComboCollec");
            this.SearchComboCollec.Name = "SearchComboCollec";
            this.SearchComboCollec.SelectedIndexChanged += new System.EventHandler(this.SearchComboCollec_Validated);
            this.SearchComboCollec.Validated += new System.EventHandler(this.SearchComboCollec_Validated);
            // 
            // SearchComboAnnee
            // 
            this.SearchComboAnnee.AllowDrop = true;
            this.SearchComboAnnee.BackColor = System.Drawing.Color.LightYellow;
            this.SearchComboAnnee.DropDownHeight = 100;
            this.SearchComboAnnee.FormattingEnabled = true;
            resources.ApplyResources(this.SearchComboAnnee, "SearchComboAnnee");
            this.SearchComboAnnee.Name = "SearchComboAnnee";
            this.SearchComboAnnee.SelectedIndexChanged += new System.EventHandler(this.SearchComboAnnee_Validated);
            this.SearchComboAnnee.Validated += new System.EventHandler(this.SearchComboAnnee_Validated);
            // 
            // SearchComboGis
            // 
            this.SearchComboGis.AllowDrop = true;
            this.SearchComboGis.BackColor = System.Drawing.Color.LightYellow;
            this.SearchComboGis.FormattingEnabled = true;
            resources.ApplyResources(this.SearchComboGis, "SearchComboGis");
            this.SearchComboGis.Name = "SearchComboGis";
            this.SearchComboGis.SelectedIndexChanged += new System.EventHandler(this.SearchComboGis_Validated);
            this.SearchComboGis.Validated += new System.EventHandler(this.SearchComboGis_Validated);
            // 
            // SearchComboCat
            // 
            this.SearchComboCat.AllowDrop = true;
            this.SearchComboCat.BackColor = System.Drawing.Color.LightYellow;
            this.SearchComboCat.FormattingEnabled = true;
            resources.ApplyResources(this.SearchComboCat, "SearchComboCat");
            this.SearchComboCat.Name = "SearchComboCat";
            this.SearchComboCat.SelectedIndexChanged += new System.EventHandler(this.SearchComboCat_Validated);
            this.SearchComboCat.Validated += new System.EventHandler(this.SearchComboCat_Validated);
            // 
            // SearchComboNat
            // 
            this.SearchComboNat.AllowDrop = true;
            this.SearchComboNat.BackColor = System.Drawing.Color.LightYellow;
            this.SearchComboNat.FormattingEnabled = true;
            resources.ApplyResources(this.SearchComboNat, "SearchComboNat");
            this.SearchComboNat.Name = "SearchComboNat";
            this.SearchComboNat.SelectedIndexChanged += new System.EventHandler(this.SearchComboNat_Validated);
            this.SearchComboNat.Validated += new System.EventHandler(this.SearchComboNat_Validated);
            // 
            // SearchComboSerie
            // 
            this.SearchComboSerie.AllowDrop = true;
            this.SearchComboSerie.BackColor = System.Drawing.Color.LightYellow;
            this.SearchComboSerie.FormattingEnabled = true;
            resources.ApplyResources(this.SearchComboSerie, "SearchComboSerie");
            this.SearchComboSerie.Name = "SearchComboSerie";
            this.SearchComboSerie.SelectedIndexChanged += new System.EventHandler(this.SearchComboSerie_Validated);
            this.SearchComboSerie.Validated += new System.EventHandler(this.SearchComboSerie_Validated);
            // 
            // SearchRefLabel
            // 
            resources.ApplyResources(this.SearchRefLabel, "SearchRefLabel");
            this.SearchRefLabel.Name = "SearchRefLabel";
            // 
            // SearchMargeTxt
            // 
            this.SearchMargeTxt.BackColor = System.Drawing.Color.LightYellow;
            resources.ApplyResources(this.SearchMargeTxt, "SearchMargeTxt");
            this.SearchMargeTxt.Name = "SearchMargeTxt";
            this.SearchMargeTxt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Search_PressEnter);
            this.SearchMargeTxt.Validated += new System.EventHandler(this.SearchMargeTxt_Validated);
            // 
            // SearchDimVTxt
            // 
            this.SearchDimVTxt.BackColor = System.Drawing.Color.LightYellow;
            resources.ApplyResources(this.SearchDimVTxt, "SearchDimVTxt");
            this.SearchDimVTxt.Name = "SearchDimVTxt";
            this.SearchDimVTxt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Search_PressEnter);
            this.SearchDimVTxt.Validated += new System.EventHandler(this.SearchDimVTxt_Validated);
            // 
            // SearchDimHTxt
            // 
            this.SearchDimHTxt.BackColor = System.Drawing.Color.LightYellow;
            resources.ApplyResources(this.SearchDimHTxt, "SearchDimHTxt");
            this.SearchDimHTxt.Name = "SearchDimHTxt";
            this.SearchDimHTxt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Search_PressEnter);
            this.SearchDimHTxt.Validated += new System.EventHandler(this.SearchDimHTxt_Validated);
            // 
            // SearchCouleurLabel
            // 
            resources.ApplyResources(this.SearchCouleurLabel, "SearchCouleurLabel");
            this.SearchCouleurLabel.Name = "SearchCouleurLabel";
            // 
            // SearchMargeLabel
            // 
            resources.ApplyResources(this.SearchMargeLabel, "SearchMargeLabel");
            this.SearchMargeLabel.Name = "SearchMargeLabel";
            this.SearchMargeLabel.MouseEnter += new System.EventHandler(this.SearchMargeLabel_MouseEnter);
            // 
            // SearchDimVLabel
            // 
            resources.ApplyResources(this.SearchDimVLabel, "SearchDimVLabel");
            this.SearchDimVLabel.Name = "SearchDimVLabel";
            // 
            // SearchDimHLabel
            // 
            resources.ApplyResources(this.SearchDimHLabel, "SearchDimHLabel");
            this.SearchDimHLabel.Name = "SearchDimHLabel";
            // 
            // RechercheGroup
            // 
            this.RechercheGroup.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.RechercheGroup.Controls.Add(this.SearchComboTitre);
            this.RechercheGroup.Controls.Add(this.ResultSearchPanel);
            this.RechercheGroup.Controls.Add(this.SearchLabel);
            this.RechercheGroup.Controls.Add(this.SearchRefTxt);
            this.RechercheGroup.Controls.Add(this.IconTousFiltres);
            this.RechercheGroup.Controls.Add(this.SearchDimHLabel);
            this.RechercheGroup.Controls.Add(this.SearchGisLabel);
            this.RechercheGroup.Controls.Add(this.SearchDimVLabel);
            this.RechercheGroup.Controls.Add(this.IconSearch);
            this.RechercheGroup.Controls.Add(this.SearchCollecLabel);
            this.RechercheGroup.Controls.Add(this.SearchCouleur3Label);
            this.RechercheGroup.Controls.Add(this.SearchNatLabel);
            this.RechercheGroup.Controls.Add(this.SearchCouleur2Label);
            this.RechercheGroup.Controls.Add(this.SearchCatLabel);
            this.RechercheGroup.Controls.Add(this.SearchCouleur1Label);
            this.RechercheGroup.Controls.Add(this.SearchTagTxt);
            this.RechercheGroup.Controls.Add(this.CancelIconAnnee);
            this.RechercheGroup.Controls.Add(this.SearchAnneeLabel);
            this.RechercheGroup.Controls.Add(this.CancelIconMarge);
            this.RechercheGroup.Controls.Add(this.SearchMargeLabel);
            this.RechercheGroup.Controls.Add(this.CancelIconDimH);
            this.RechercheGroup.Controls.Add(this.SearchTagLabel);
            this.RechercheGroup.Controls.Add(this.CancelIconDimV);
            this.RechercheGroup.Controls.Add(this.SearchCouleurLabel);
            this.RechercheGroup.Controls.Add(this.CancelIconTag);
            this.RechercheGroup.Controls.Add(this.SearchDimHTxt);
            this.RechercheGroup.Controls.Add(this.CancelIconGis);
            this.RechercheGroup.Controls.Add(this.SearchDimVTxt);
            this.RechercheGroup.Controls.Add(this.CancelIconCollec);
            this.RechercheGroup.Controls.Add(this.SearchMargeTxt);
            this.RechercheGroup.Controls.Add(this.CancelIconNat);
            this.RechercheGroup.Controls.Add(this.SearchSerieLabel);
            this.RechercheGroup.Controls.Add(this.CancelIconCat);
            this.RechercheGroup.Controls.Add(this.SearchTitreLabel);
            this.RechercheGroup.Controls.Add(this.CancelIconSerie);
            this.RechercheGroup.Controls.Add(this.SearchRefLabel);
            this.RechercheGroup.Controls.Add(this.CancelIconTitre);
            this.RechercheGroup.Controls.Add(this.CancelIconRef);
            this.RechercheGroup.Controls.Add(this.SearchComboSerie);
            this.RechercheGroup.Controls.Add(this.SearchComboNat);
            this.RechercheGroup.Controls.Add(this.SearchIconeCouleur1);
            this.RechercheGroup.Controls.Add(this.SearchComboCat);
            this.RechercheGroup.Controls.Add(this.SearchIconeCouleur3);
            this.RechercheGroup.Controls.Add(this.SearchComboGis);
            this.RechercheGroup.Controls.Add(this.SearchIconeCouleur2);
            this.RechercheGroup.Controls.Add(this.SearchComboAnnee);
            this.RechercheGroup.Controls.Add(this.SearchComboCollec);
            this.RechercheGroup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            resources.ApplyResources(this.RechercheGroup, "RechercheGroup");
            this.RechercheGroup.Name = "RechercheGroup";
            this.RechercheGroup.TabStop = false;
            // 
            // SearchComboTitre
            // 
            this.SearchComboTitre.AllowDrop = true;
            this.SearchComboTitre.BackColor = System.Drawing.Color.LightYellow;
            this.SearchComboTitre.FormattingEnabled = true;
            resources.ApplyResources(this.SearchComboTitre, "SearchComboTitre");
            this.SearchComboTitre.Name = "SearchComboTitre";
            this.SearchComboTitre.SelectedIndexChanged += new System.EventHandler(this.SearchComboTitre_Validated);
            this.SearchComboTitre.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Search_PressEnter);
            this.SearchComboTitre.Validated += new System.EventHandler(this.SearchComboTitre_Validated);
            // 
            // ResultSearchPanel
            // 
            this.ResultSearchPanel.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.ResultSearchPanel.Controls.Add(this.MasqueRechercheBtn);
            this.ResultSearchPanel.Controls.Add(this.AfficheRechercheBtn);
            this.ResultSearchPanel.Controls.Add(this.SearchResultLabel);
            resources.ApplyResources(this.ResultSearchPanel, "ResultSearchPanel");
            this.ResultSearchPanel.Name = "ResultSearchPanel";
            // 
            // MasqueRechercheBtn
            // 
            this.MasqueRechercheBtn.BackgroundImage = global::ZenleNix.Properties.Resources.Masquer_disabled1;
            this.MasqueRechercheBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.MasqueRechercheBtn, "MasqueRechercheBtn");
            this.MasqueRechercheBtn.Name = "MasqueRechercheBtn";
            this.MasqueRechercheBtn.TabStop = false;
            this.MasqueRechercheBtn.Click += new System.EventHandler(this.MasqueRechercheBtn_Click);
            this.MasqueRechercheBtn.MouseEnter += new System.EventHandler(this.MasqueRechercheBtn_MouseEnter);
            // 
            // AfficheRechercheBtn
            // 
            this.AfficheRechercheBtn.BackgroundImage = global::ZenleNix.Properties.Resources.Afficher_disabled1;
            this.AfficheRechercheBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.AfficheRechercheBtn, "AfficheRechercheBtn");
            this.AfficheRechercheBtn.Name = "AfficheRechercheBtn";
            this.AfficheRechercheBtn.TabStop = false;
            this.AfficheRechercheBtn.Click += new System.EventHandler(this.AfficheRechercheBtn_Click);
            this.AfficheRechercheBtn.MouseEnter += new System.EventHandler(this.AfficheRechercheBtn_MouseEnter);
            // 
            // SearchResultLabel
            // 
            resources.ApplyResources(this.SearchResultLabel, "SearchResultLabel");
            this.SearchResultLabel.Name = "SearchResultLabel";
            // 
            // SearchLabel
            // 
            resources.ApplyResources(this.SearchLabel, "SearchLabel");
            this.SearchLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.SearchLabel.Name = "SearchLabel";
            // 
            // IconTousFiltres
            // 
            resources.ApplyResources(this.IconTousFiltres, "IconTousFiltres");
            this.IconTousFiltres.Cursor = System.Windows.Forms.Cursors.Hand;
            this.IconTousFiltres.Image = global::ZenleNix.Properties.Resources.cancel_icon_gris_32px;
            this.IconTousFiltres.Name = "IconTousFiltres";
            this.IconTousFiltres.TabStop = false;
            this.IconTousFiltres.Click += new System.EventHandler(this.ALL_SearchCancelled);
            this.IconTousFiltres.MouseEnter += new System.EventHandler(this.IconTousFiltres_MouseEnter);
            // 
            // IconSearch
            // 
            this.IconSearch.BackgroundImage = global::ZenleNix.Properties.Resources.Search_Play_32_px;
            this.IconSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.IconSearch, "IconSearch");
            this.IconSearch.Name = "IconSearch";
            this.IconSearch.TabStop = false;
            this.IconSearch.Click += new System.EventHandler(this.IconSearch_Click);
            this.IconSearch.MouseEnter += new System.EventHandler(this.IconSearch_MouseEnter);
            // 
            // CancelIconAnnee
            // 
            this.CancelIconAnnee.BackgroundImage = global::ZenleNix.Properties.Resources.cancel_icon_14px;
            resources.ApplyResources(this.CancelIconAnnee, "CancelIconAnnee");
            this.CancelIconAnnee.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CancelIconAnnee.Name = "CancelIconAnnee";
            this.CancelIconAnnee.TabStop = false;
            this.CancelIconAnnee.Click += new System.EventHandler(this.CancelIconAnnee_Click);
            this.CancelIconAnnee.MouseEnter += new System.EventHandler(this.Icon_Annule_Filtre);
            // 
            // CancelIconMarge
            // 
            this.CancelIconMarge.BackgroundImage = global::ZenleNix.Properties.Resources.cancel_icon_14px;
            resources.ApplyResources(this.CancelIconMarge, "CancelIconMarge");
            this.CancelIconMarge.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CancelIconMarge.Name = "CancelIconMarge";
            this.CancelIconMarge.TabStop = false;
            this.CancelIconMarge.Click += new System.EventHandler(this.CancelIconMarge_Click);
            this.CancelIconMarge.MouseEnter += new System.EventHandler(this.Icon_Annule_Filtre);
            // 
            // CancelIconDimH
            // 
            this.CancelIconDimH.BackgroundImage = global::ZenleNix.Properties.Resources.cancel_icon_14px;
            resources.ApplyResources(this.CancelIconDimH, "CancelIconDimH");
            this.CancelIconDimH.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CancelIconDimH.Name = "CancelIconDimH";
            this.CancelIconDimH.TabStop = false;
            this.CancelIconDimH.Click += new System.EventHandler(this.CancelIconDimH_Click);
            this.CancelIconDimH.MouseEnter += new System.EventHandler(this.Icon_Annule_Filtre);
            // 
            // CancelIconDimV
            // 
            this.CancelIconDimV.BackgroundImage = global::ZenleNix.Properties.Resources.cancel_icon_14px;
            resources.ApplyResources(this.CancelIconDimV, "CancelIconDimV");
            this.CancelIconDimV.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CancelIconDimV.Name = "CancelIconDimV";
            this.CancelIconDimV.TabStop = false;
            this.CancelIconDimV.Click += new System.EventHandler(this.CancelIconDimV_Click);
            this.CancelIconDimV.MouseEnter += new System.EventHandler(this.Icon_Annule_Filtre);
            // 
            // CancelIconTag
            // 
            this.CancelIconTag.BackgroundImage = global::ZenleNix.Properties.Resources.cancel_icon_14px;
            resources.ApplyResources(this.CancelIconTag, "CancelIconTag");
            this.CancelIconTag.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CancelIconTag.Name = "CancelIconTag";
            this.CancelIconTag.TabStop = false;
            this.CancelIconTag.Click += new System.EventHandler(this.CancelIconTag_Click);
            this.CancelIconTag.MouseEnter += new System.EventHandler(this.Icon_Annule_Filtre);
            // 
            // CancelIconGis
            // 
            this.CancelIconGis.BackgroundImage = global::ZenleNix.Properties.Resources.cancel_icon_14px;
            resources.ApplyResources(this.CancelIconGis, "CancelIconGis");
            this.CancelIconGis.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CancelIconGis.Name = "CancelIconGis";
            this.CancelIconGis.TabStop = false;
            this.CancelIconGis.Click += new System.EventHandler(this.CancelIconGis_Click);
            this.CancelIconGis.MouseEnter += new System.EventHandler(this.Icon_Annule_Filtre);
            // 
            // CancelIconCollec
            // 
            this.CancelIconCollec.BackgroundImage = global::ZenleNix.Properties.Resources.cancel_icon_14px;
            resources.ApplyResources(this.CancelIconCollec, "CancelIconCollec");
            this.CancelIconCollec.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CancelIconCollec.Name = "CancelIconCollec";
            this.CancelIconCollec.TabStop = false;
            this.CancelIconCollec.Click += new System.EventHandler(this.CancelIconCollec_Click);
            this.CancelIconCollec.MouseEnter += new System.EventHandler(this.Icon_Annule_Filtre);
            // 
            // CancelIconNat
            // 
            this.CancelIconNat.BackgroundImage = global::ZenleNix.Properties.Resources.cancel_icon_14px;
            resources.ApplyResources(this.CancelIconNat, "CancelIconNat");
            this.CancelIconNat.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CancelIconNat.Name = "CancelIconNat";
            this.CancelIconNat.TabStop = false;
            this.CancelIconNat.Click += new System.EventHandler(this.CancelIconNat_Click);
            this.CancelIconNat.MouseEnter += new System.EventHandler(this.Icon_Annule_Filtre);
            // 
            // CancelIconCat
            // 
            this.CancelIconCat.BackgroundImage = global::ZenleNix.Properties.Resources.cancel_icon_14px;
            resources.ApplyResources(this.CancelIconCat, "CancelIconCat");
            this.CancelIconCat.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CancelIconCat.Name = "CancelIconCat";
            this.CancelIconCat.TabStop = false;
            this.CancelIconCat.Click += new System.EventHandler(this.CancelIconCat_Click);
            this.CancelIconCat.MouseEnter += new System.EventHandler(this.Icon_Annule_Filtre);
            // 
            // CancelIconSerie
            // 
            this.CancelIconSerie.BackgroundImage = global::ZenleNix.Properties.Resources.cancel_icon_14px;
            resources.ApplyResources(this.CancelIconSerie, "CancelIconSerie");
            this.CancelIconSerie.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CancelIconSerie.Name = "CancelIconSerie";
            this.CancelIconSerie.TabStop = false;
            this.CancelIconSerie.Click += new System.EventHandler(this.CancelIconSerie_Click);
            this.CancelIconSerie.MouseEnter += new System.EventHandler(this.Icon_Annule_Filtre);
            // 
            // CancelIconTitre
            // 
            this.CancelIconTitre.BackgroundImage = global::ZenleNix.Properties.Resources.cancel_icon_14px;
            resources.ApplyResources(this.CancelIconTitre, "CancelIconTitre");
            this.CancelIconTitre.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CancelIconTitre.Name = "CancelIconTitre";
            this.CancelIconTitre.TabStop = false;
            this.CancelIconTitre.Click += new System.EventHandler(this.CancelIconTitre_Click);
            this.CancelIconTitre.MouseEnter += new System.EventHandler(this.Icon_Annule_Filtre);
            // 
            // CancelIconRef
            // 
            this.CancelIconRef.BackgroundImage = global::ZenleNix.Properties.Resources.cancel_icon_14px;
            resources.ApplyResources(this.CancelIconRef, "CancelIconRef");
            this.CancelIconRef.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CancelIconRef.Name = "CancelIconRef";
            this.CancelIconRef.TabStop = false;
            this.CancelIconRef.Click += new System.EventHandler(this.CancelIconRef_Click);
            this.CancelIconRef.MouseEnter += new System.EventHandler(this.Icon_Annule_Filtre);
            // 
            // SearchIconeCouleur1
            // 
            this.SearchIconeCouleur1.BackgroundImage = global::ZenleNix.Properties.Resources.Icon_color_3_15px;
            resources.ApplyResources(this.SearchIconeCouleur1, "SearchIconeCouleur1");
            this.SearchIconeCouleur1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SearchIconeCouleur1.Name = "SearchIconeCouleur1";
            this.SearchIconeCouleur1.TabStop = false;
            this.SearchIconeCouleur1.Click += new System.EventHandler(this.Choix_Couleurs_Btn);
            this.SearchIconeCouleur1.MouseEnter += new System.EventHandler(this.SearchIconeCouleur1_MouseEnter);
            // 
            // SearchIconeCouleur3
            // 
            resources.ApplyResources(this.SearchIconeCouleur3, "SearchIconeCouleur3");
            this.SearchIconeCouleur3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SearchIconeCouleur3.Name = "SearchIconeCouleur3";
            this.SearchIconeCouleur3.TabStop = false;
            this.SearchIconeCouleur3.Click += new System.EventHandler(this.Choix_Couleurs_Btn);
            this.SearchIconeCouleur3.MouseEnter += new System.EventHandler(this.SearchIconeCouleur3_MouseEnter);
            // 
            // SearchIconeCouleur2
            // 
            resources.ApplyResources(this.SearchIconeCouleur2, "SearchIconeCouleur2");
            this.SearchIconeCouleur2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SearchIconeCouleur2.Name = "SearchIconeCouleur2";
            this.SearchIconeCouleur2.TabStop = false;
            this.SearchIconeCouleur2.Click += new System.EventHandler(this.Choix_Couleurs_Btn);
            this.SearchIconeCouleur2.MouseEnter += new System.EventHandler(this.SearchIconeCouleur2_MouseEnter);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.NomFichierLabel);
            this.panel3.Controls.Add(this.PropNomFichierLabel);
            this.panel3.Controls.Add(this.PropNomFichierTxt);
            this.panel3.Controls.Add(this.NomFichierTxt);
            this.panel3.Controls.Add(this.EgauxPicture);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // EgauxPicture
            // 
            this.EgauxPicture.BackgroundImage = global::ZenleNix.Properties.Resources.egaux_30_15_pixels;
            resources.ApplyResources(this.EgauxPicture, "EgauxPicture");
            this.EgauxPicture.Name = "EgauxPicture";
            this.EgauxPicture.TabStop = false;
            this.EgauxPicture.MouseEnter += new System.EventHandler(this.EgauxPicture_MouseEnter);
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // CopyrightLabel
            // 
            resources.ApplyResources(this.CopyrightLabel, "CopyrightLabel");
            this.CopyrightLabel.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.CopyrightLabel.Name = "CopyrightLabel";
            // 
            // BackWorkerLoad
            // 
            this.BackWorkerLoad.WorkerReportsProgress = true;
            this.BackWorkerLoad.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BackWorkerLoad_DoWork);
            this.BackWorkerLoad.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.BackWorkerLoad_ProgressChanged);
            this.BackWorkerLoad.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BackWorkerLoad_RunWorkerCompleted);
            // 
            // BackWorkerImage
            // 
            this.BackWorkerImage.WorkerReportsProgress = true;
            this.BackWorkerImage.WorkerSupportsCancellation = true;
            this.BackWorkerImage.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BackWorkerImage_DoWork);
            this.BackWorkerImage.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.BackWorkerImage_ProgressChanged);
            this.BackWorkerImage.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BackWorkerImage_RunWorkerCompleted);
            // 
            // button2
            // 
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // HoverIndexLabel
            // 
            resources.ApplyResources(this.HoverIndexLabel, "AHI");
            this.HoverIndexLabel.Name = "AHI";
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            resources.ApplyResources(this.listBox1, "listBox1");
            this.listBox1.Name = "listBox1";
            // 
            // listBox2
            // 
            this.listBox2.FormattingEnabled = true;
            resources.ApplyResources(this.listBox2, "listBox2");
            this.listBox2.Name = "listBox2";
            // 
            // button3
            // 
            resources.ApplyResources(this.button3, "button3");
            this.button3.Name = "button3";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click_1);
            // 
            // pauseresumeButton
            // 
            resources.ApplyResources(this.pauseresumeButton, "pauseresumeButton");
            this.pauseresumeButton.Name = "pauseresumeButton";
            this.pauseresumeButton.UseVisualStyleBackColor = true;
            this.pauseresumeButton.Click += new System.EventHandler(this.pauseresumeButton_Click);
            // 
            // doubleClickTimer1
            // 
            this.doubleClickTimer1.Tick += new System.EventHandler(this.doubleClickTimer1_Tick);
            // 
            // doubleClickTimer2
            // 
            this.doubleClickTimer2.Tick += new System.EventHandler(this.doubleClickTimer2_Tick);
            // 
            // doubleClickTimer3
            // 
            this.doubleClickTimer3.Tick += new System.EventHandler(this.doubleClickTimer3_Tick);
            // 
            // doubleClickTimer4
            // 
            this.doubleClickTimer4.Tick += new System.EventHandler(this.doubleClickTimer4_Tick);
            // 
            // doubleClickTimer5
            // 
            this.doubleClickTimer5.Tick += new System.EventHandler(this.doubleClickTimer5_Tick);
            // 
            // MainMenu
            // 
            this.MainMenu.BackColor = System.Drawing.SystemColors.Menu;
            this.MainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FichierMenu,
            this.PrefMenu,
            this.MenuApropos});
            resources.ApplyResources(this.MainMenu, "MainMenu");
            this.MainMenu.Name = "MainMenu";
            this.MainMenu.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.MainMenu_ItemClicked);
            // 
            // FichierMenu
            // 
            this.FichierMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nouveauCatalogueToolStripMenuItem,
            this.ouvrirUnCatalogueToolStripMenuItem,
            this.toolStripSeparator3,
            this.enregistrerToolStripMenuItem,
            this.enregistrerSousToolStripMenuItem,
            this.toolStripSeparator2,
            this.toolStripCatRecentsTxt,
            this.toolStripSeparator1,
            this.QuitterMenu});
            this.FichierMenu.Name = "FichierMenu";
            resources.ApplyResources(this.FichierMenu, "FichierMenu");
            this.FichierMenu.Click += new System.EventHandler(this.FichierMenu_Click);
            // 
            // nouveauCatalogueToolStripMenuItem
            // 
            this.nouveauCatalogueToolStripMenuItem.Name = "nouveauCatalogueToolStripMenuItem";
            resources.ApplyResources(this.nouveauCatalogueToolStripMenuItem, "nouveauCatalogueToolStripMenuItem");
            this.nouveauCatalogueToolStripMenuItem.Click += new System.EventHandler(this.nouveauCatalogueToolStripMenuItem_Click);
            // 
            // ouvrirUnCatalogueToolStripMenuItem
            // 
            this.ouvrirUnCatalogueToolStripMenuItem.Name = "ouvrirUnCatalogueToolStripMenuItem";
            resources.ApplyResources(this.ouvrirUnCatalogueToolStripMenuItem, "ouvrirUnCatalogueToolStripMenuItem");
            this.ouvrirUnCatalogueToolStripMenuItem.Click += new System.EventHandler(this.ouvrirUnCatalogueToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // enregistrerToolStripMenuItem
            // 
            this.enregistrerToolStripMenuItem.Name = "enregistrerToolStripMenuItem";
            resources.ApplyResources(this.enregistrerToolStripMenuItem, "enregistrerToolStripMenuItem");
            this.enregistrerToolStripMenuItem.Click += new System.EventHandler(this.enregistrerToolStripMenuItem_Click);
            // 
            // enregistrerSousToolStripMenuItem
            // 
            this.enregistrerSousToolStripMenuItem.Name = "enregistrerSousToolStripMenuItem";
            resources.ApplyResources(this.enregistrerSousToolStripMenuItem, "enregistrerSousToolStripMenuItem");
            this.enregistrerSousToolStripMenuItem.Click += new System.EventHandler(this.enregistrerSousToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // toolStripCatRecentsTxt
            // 
            this.toolStripCatRecentsTxt.Name = "toolStripCatRecentsTxt";
            resources.ApplyResources(this.toolStripCatRecentsTxt, "toolStripCatRecentsTxt");
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // QuitterMenu
            // 
            this.QuitterMenu.Name = "QuitterMenu";
            resources.ApplyResources(this.QuitterMenu, "QuitterMenu");
            this.QuitterMenu.Click += new System.EventHandler(this.QuitterMenu_Click);
            // 
            // PrefMenu
            // 
            resources.ApplyResources(this.PrefMenu, "PrefMenu");
            this.PrefMenu.Name = "PrefMenu";
            this.PrefMenu.Click += new System.EventHandler(this.PrefMenu_Click);
            // 
            // MenuApropos
            // 
            this.MenuApropos.Name = "MenuApropos";
            resources.ApplyResources(this.MenuApropos, "MenuApropos");
            this.MenuApropos.Click += new System.EventHandler(this.MenuApropos_Click);
            // 
            // BackWorkerSequence
            // 
            this.BackWorkerSequence.WorkerReportsProgress = true;
            this.BackWorkerSequence.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BackWorkerSequence_DoWork);
            this.BackWorkerSequence.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.BackWorkerSequence_ProgressChanged);
            this.BackWorkerSequence.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BackWorkerSequence_RunWorkerCompleted);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // BackWorkerBdD
            // 
            this.BackWorkerBdD.WorkerReportsProgress = true;
            this.BackWorkerBdD.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BackWorkerBdD_DoWork);
            this.BackWorkerBdD.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.BackWorkerBdD_ProgressChanged);
            this.BackWorkerBdD.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BackWorkerBdD_RunWorkerCompleted);
            // 
            // SearchImageHoverKeyLabel
            // 
            resources.ApplyResources(this.SearchImageHoverKeyLabel, "SIHK");
            this.SearchImageHoverKeyLabel.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.SearchImageHoverKeyLabel.Name = "SIHK";
            // 
            // ImageHoverIndexLabel
            // 
            resources.ApplyResources(this.ImageHoverIndexLabel, "IHI");
            this.ImageHoverIndexLabel.ForeColor = System.Drawing.SystemColors.Highlight;
            this.ImageHoverIndexLabel.Name = "IHI";
            // 
            // ImageHoverKeyLabel
            // 
            resources.ApplyResources(this.ImageHoverKeyLabel, "IHK");
            this.ImageHoverKeyLabel.ForeColor = System.Drawing.SystemColors.Highlight;
            this.ImageHoverKeyLabel.Name = "IHK";
            // 
            // HoverTextLabel
            // 
            resources.ApplyResources(this.HoverTextLabel, "AHK");
            this.HoverTextLabel.Name = "AHK";
            // 
            // openFileDialog2
            // 
            this.openFileDialog2.FileName = "openFileDialog2";
            // 
            // doubleClickTimer6
            // 
            this.doubleClickTimer6.Tick += new System.EventHandler(this.doubleClickTimer6_Tick);
            // 
            // ResumeRef
            // 
            resources.ApplyResources(this.ResumeRef, "ResumeRef");
            this.ResumeRef.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.ResumeRef.Name = "ResumeRef";
            // 
            // ResumeTitre
            // 
            resources.ApplyResources(this.ResumeTitre, "ResumeTitre");
            this.ResumeTitre.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.ResumeTitre.Name = "ResumeTitre";
            // 
            // ResumeSerie
            // 
            resources.ApplyResources(this.ResumeSerie, "ResumeSerie");
            this.ResumeSerie.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.ResumeSerie.Name = "ResumeSerie";
            // 
            // ResumeAnnee
            // 
            resources.ApplyResources(this.ResumeAnnee, "ResumeAnnee");
            this.ResumeAnnee.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.ResumeAnnee.Name = "ResumeAnnee";
            // 
            // ResumeCat
            // 
            resources.ApplyResources(this.ResumeCat, "ResumeCat");
            this.ResumeCat.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.ResumeCat.Name = "ResumeCat";
            // 
            // ResumeNat
            // 
            resources.ApplyResources(this.ResumeNat, "ResumeNat");
            this.ResumeNat.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.ResumeNat.Name = "ResumeNat";
            // 
            // ResumeCollec
            // 
            resources.ApplyResources(this.ResumeCollec, "ResumeCollec");
            this.ResumeCollec.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.ResumeCollec.Name = "ResumeCollec";
            // 
            // ResumeGis
            // 
            resources.ApplyResources(this.ResumeGis, "ResumeGis");
            this.ResumeGis.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.ResumeGis.Name = "ResumeGis";
            // 
            // ResumeV
            // 
            resources.ApplyResources(this.ResumeV, "ResumeV");
            this.ResumeV.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.ResumeV.Name = "ResumeV";
            // 
            // ResumeH
            // 
            resources.ApplyResources(this.ResumeH, "ResumeH");
            this.ResumeH.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.ResumeH.Name = "ResumeH";
            // 
            // ResumeX
            // 
            resources.ApplyResources(this.ResumeX, "ResumeX");
            this.ResumeX.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.ResumeX.Name = "ResumeX";
            // 
            // ResumePanel
            // 
            this.ResumePanel.Controls.Add(this.ResumeRef);
            this.ResumePanel.Controls.Add(this.ResumeX);
            this.ResumePanel.Controls.Add(this.ResumeTitre);
            this.ResumePanel.Controls.Add(this.ResumeH);
            this.ResumePanel.Controls.Add(this.ResumeSerie);
            this.ResumePanel.Controls.Add(this.ResumeV);
            this.ResumePanel.Controls.Add(this.ResumeAnnee);
            this.ResumePanel.Controls.Add(this.ResumeGis);
            this.ResumePanel.Controls.Add(this.ResumeCat);
            this.ResumePanel.Controls.Add(this.ResumeCollec);
            this.ResumePanel.Controls.Add(this.ResumeNat);
            resources.ApplyResources(this.ResumePanel, "ResumePanel");
            this.ResumePanel.Name = "ResumePanel";
            // 
            // imageList3
            // 
            this.imageList3.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            resources.ApplyResources(this.imageList3, "imageList3");
            this.imageList3.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // BackWorkerImagesSearch
            // 
            this.BackWorkerImagesSearch.WorkerReportsProgress = true;
            this.BackWorkerImagesSearch.WorkerSupportsCancellation = true;
            this.BackWorkerImagesSearch.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BackWorkerImagesSearch_DoWork);
            this.BackWorkerImagesSearch.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.BackWorkerImagesSearch_ProgressChanged);
            this.BackWorkerImagesSearch.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BackWorkerImagesSearch_RunWorkerCompleted);
            // 
            // SearchImageHoverIndexLabel
            // 
            resources.ApplyResources(this.SearchImageHoverIndexLabel, "SIHI");
            this.SearchImageHoverIndexLabel.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.SearchImageHoverIndexLabel.Name = "SIHI";
            // 
            // SearchHoverIndexLabel
            // 
            resources.ApplyResources(this.SearchHoverIndexLabel, "SHI");
            this.SearchHoverIndexLabel.Name = "SHI";
            // 
            // SearchHoverTextLabel
            // 
            resources.ApplyResources(this.SearchHoverTextLabel, "SHK");
            this.SearchHoverTextLabel.Name = "SHK";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.HoverTextLabel);
            this.panel1.Controls.Add(this.SearchImageHoverIndexLabel);
            this.panel1.Controls.Add(this.SearchHoverIndexLabel);
            this.panel1.Controls.Add(this.SearchImageHoverKeyLabel);
            this.panel1.Controls.Add(this.SearchHoverTextLabel);
            this.panel1.Controls.Add(this.HoverIndexLabel);
            this.panel1.Controls.Add(this.ImageHoverIndexLabel);
            this.panel1.Controls.Add(this.ImageHoverKeyLabel);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // BrariRio
            // 
            this.AllowDrop = true;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.ResumePanel);
            this.Controls.Add(this.MainMenu);
            this.Controls.Add(this.pauseresumeButton);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.LogoImg);
            this.Controls.Add(this.listBox2);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.CopyrightLabel);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.RechercheGroup);
            this.Controls.Add(this.ChoixTab);
            this.Controls.Add(this.TabDonnees);
            this.Controls.Add(this.OeuvreBoxPanel);
            this.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.KeyPreview = true;
            this.MainMenuStrip = this.MainMenu;
            this.Name = "BrariRio";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Visionneuse_Load);
            this.Resize += new System.EventHandler(this.BrariRio_Resize);
            this.OeuvreBoxPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.OeuvreBox)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IconeCouleur3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IconeCouleur2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IconeCouleur1)).EndInit();
            this.TabDonnees.ResumeLayout(false);
            this.TabConsult.ResumeLayout(false);
            this.TabConsult.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CheckPictureFiche)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VignetteOeuvre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VignettePersonne)).EndInit();
            this.TabModif.ResumeLayout(false);
            this.TabModif.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CheckPictureModif)).EndInit();
            this.PropPanel.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Couleur3Btn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Couleur1Btn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Couleur2Btn)).EndInit();
            this.ChoixTab.ResumeLayout(false);
            this.FichiersTab.ResumeLayout(false);
            this.FichiersTab.PerformLayout();
            this.contextMenu1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Icon_Inversion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Icon_Rename)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Icon_Modif)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Icon_Crea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RefreshTree)).EndInit();
            this.ImagesTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.LogoImg)).EndInit();
            this.RechercheGroup.ResumeLayout(false);
            this.RechercheGroup.PerformLayout();
            this.ResultSearchPanel.ResumeLayout(false);
            this.ResultSearchPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MasqueRechercheBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AfficheRechercheBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IconTousFiltres)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IconSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CancelIconAnnee)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CancelIconMarge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CancelIconDimH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CancelIconDimV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CancelIconTag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CancelIconGis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CancelIconCollec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CancelIconNat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CancelIconCat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CancelIconSerie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CancelIconTitre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CancelIconRef)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SearchIconeCouleur1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SearchIconeCouleur3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SearchIconeCouleur2)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EgauxPicture)).EndInit();
            this.MainMenu.ResumeLayout(false);
            this.MainMenu.PerformLayout();
            this.ResumePanel.ResumeLayout(false);
            this.ResumePanel.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
