/*
 * Preferences dialog. The constructor reads each appSettings entry into its control, and OK
 * normalises every value and writes them all back to the executable's configuration. Cancel closes
 * through its DialogResult without writing anything. The controls are built in code, one label and
 * text box row per setting, by the Ajoute_ helpers. Series associations are edited as
 * "series=values" lines, one line per configured series.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace ZenleNix
{
    /// <summary>
    /// Préférences : un champ par réglage, au format que lisent ses lecteurs. Annuler ne change
    /// rien ; OK les écrit tous.
    /// </summary>
    public partial class ConfigForm : Form
    {
        private TextBox NomAuteurTxt;
        private TextBox FichierListTxt;
        private TextBox SerieTxt;
        private TextBox CatTxt;
        private TextBox NatTxt;
        private TextBox GisTxt;
        private TextBox CollecTxt;
        /// <summary>
        /// Multiline box holding one association line per series.
        /// </summary>
        private TextBox AssoTxt;
        private TextBox DetailTagTxt;
        private CheckBox QueueEditChk;
        private CheckBox SuppQAccoladesChk;
        /// <summary>
        /// Read-only, so its text changes only through CheminBtn.
        /// </summary>
        private TextBox CheminTxt;
        private Button CheminBtn;
        private Button OkBtn;
        private Button AnnuleBtn;

        public ConfigForm()
        {
            InitializeComponent();
            // A missing key returns null, and assigning null to a TextBox's Text leaves it empty.
            NomAuteurTxt.Text = Lit_Config("NomAuteur");
            FichierListTxt.Text = Lit_Config("FichierList");
            SerieTxt.Text = Lit_Config("SerieComboList");
            CatTxt.Text = Lit_Config("CatComboList");
            NatTxt.Text = Lit_Config("NatComboList");
            GisTxt.Text = Lit_Config("GisComboList");
            CollecTxt.Text = Lit_Config("CollecComboList");
            // Une ligne "série=Catégorie,Nature,Collection,Gisement" par série de la liste.
            AssoTxt.Lines = Elements(SerieTxt.Text).Select(s => s + "=" + Lit_Config("AssoList_" + s)).ToArray();
            // The default applies only when the key is absent. A stored empty value stays empty.
            DetailTagTxt.Text = Lit_Config("DetailTag") ?? "Détail";
            // Booleans are stored as "Vrai"/"Faux", and any other value leaves the box unchecked.
            QueueEditChk.Checked = Lit_Config("QueueEdit") == "Vrai";
            SuppQAccoladesChk.Checked = Lit_Config("SuppQAccolades") == "Vrai";
            CheminTxt.Text = Lit_Config("PathCatalogue");
        }

        /// <summary>
        /// Lit la configuration enregistrée ; null si la clé est absente.
        /// </summary>
        private string Lit_Config(string element)
        {
            // The file is reopened on every read, so values reflect what was last saved.
            return ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings[element]?.Value;
        }

        private static IEnumerable<string> Elements(string liste)
        {
            // Null becomes an empty list. For example, " a ,,b" gives "a" and "b".
            return (liste ?? "").Split(',').Select(x => x.Trim()).Where(x => x != "");
        }

        /// <summary>
        /// Liste de valeurs des combos : virgules sans espaces, "Non renseigné" en tête, sans
        /// doublon. Par exemple " Huile, Toile" donne "Non renseigné,Huile,Toile".
        /// </summary>
        private static string Liste(string texte)
        {
            // Distinct also drops a "Non renseigné" typed by the user, so " Huile, Toile, Huile"
            // gives "Non renseigné,Huile,Toile".
            return string.Join(",", new[] { "Non renseigné" }.Concat(Elements(texte)).Distinct());
        }

        private void CheminBtn_Click(object sender, EventArgs e)
        {
            // Stays null when the dialog is cancelled, so the path is kept.
            string choisi = null;
            string depart = CheminTxt.Text;
            ThreadStart ouvre = () =>
            {
                using (FolderBrowserDialog dossier = new FolderBrowserDialog { SelectedPath = depart })
                    if (dossier.ShowDialog() == DialogResult.OK) choisi = dossier.SelectedPath;
            };

            // La boîte de dossier exige un thread STA. Ouverte depuis un BackgroundWorker (MTA),
            // la fiche l'ouvre sur un thread STA à elle et attend sa fermeture.
            if (Thread.CurrentThread.GetApartmentState() == ApartmentState.STA) ouvre();
            else
            {
                Thread t = new Thread(ouvre);
                t.SetApartmentState(ApartmentState.STA);
                t.Start();
                // Join blocks the caller until the folder dialog closes, so choisi is set before
                // it is read.
                t.Join();
            }
            if (choisi != null) CheminTxt.Text = choisi;
        }

        private void OkBtn_Click(object sender, EventArgs e)
        {
            // Le nom de l'auteur est requis : vide, Traitement_Tableau rouvrirait cette fiche.
            if (NomAuteurTxt.Text.Trim() == "")
            {
                // The form stays open because DialogResult is not set.
                ActiveControl = NomAuteurTxt;
                return;
            }

            SortedList<string, string> valeurs = new SortedList<string, string>();
            valeurs.Add("NomAuteur", NomAuteurTxt.Text.Trim());
            // Les lecteurs ne retirent pas les espaces : " Titre" ne serait reconnu par aucun.
            valeurs.Add("FichierList", FichierListTxt.Text.Replace(" ", ""));
            valeurs.Add("SerieComboList", Liste(SerieTxt.Text));
            valeurs.Add("CatComboList", Liste(CatTxt.Text));
            valeurs.Add("NatComboList", Liste(NatTxt.Text));
            valeurs.Add("GisComboList", Liste(GisTxt.Text));
            valeurs.Add("CollecComboList", Liste(CollecTxt.Text));
            valeurs.Add("DetailTag", DetailTagTxt.Text.Trim());
            valeurs.Add("QueueEdit", QueueEditChk.Checked ? "Vrai" : "Faux");
            valeurs.Add("SuppQAccolades", SuppQAccoladesChk.Checked ? "Vrai" : "Faux");
            valeurs.Add("ConfigValidated", "Vrai");
            // Cette fiche ne remplace jamais la base de données.
            valeurs.Add("New_Database", "Faux");

            // Le dossier des images n'est écrit que s'il a changé et existe.
            if (CheminTxt.Text != Lit_Config("PathCatalogue") && Directory.Exists(CheminTxt.Text))
                valeurs.Add("PathCatalogue", CheminTxt.Text);

            // Quatre champs par série, "_" pour aucun : "Huile,Toile" donne "Huile,Toile,_,_".
            // Une série sans valeur n'a pas de clé, donc pas d'association.
            List<string> series = Elements(valeurs["SerieComboList"]).ToList();
            foreach (string ligne in AssoTxt.Lines)
            {
                int egal = ligne.IndexOf('=');
                // Lines with no '=', for a series not in the list, or with an empty right side are
                // skipped. Fields past the fourth are dropped by Take(4).
                if (egal < 0 || !series.Contains(ligne.Substring(0, egal).Trim()) || ligne.Substring(egal + 1).Trim() == "") continue;
                valeurs["AssoList_" + ligne.Substring(0, egal).Trim()] = string.Join(",",
                    (ligne.Substring(egal + 1) + ",,,").Split(',').Take(4).Select(x => x.Trim() == "" ? "_" : x.Trim()));
            }

            Configuration NewConfigFile = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // Les associations écrites ici remplacent toutes les anciennes.
            foreach (string cle in NewConfigFile.AppSettings.Settings.AllKeys)
                if (cle.StartsWith("AssoList_")) NewConfigFile.AppSettings.Settings.Remove(cle);
            foreach (KeyValuePair<string, string> kvp in valeurs)
            {
                // Removing an absent key does nothing. Removing before Add leaves a single entry
                // holding the new value.
                NewConfigFile.AppSettings.Settings.Remove(kvp.Key);
                NewConfigFile.AppSettings.Settings.Add(kvp.Key, kvp.Value);
            }
            // RefreshSection makes later ConfigurationManager reads in this process see the saved
            // values.
            NewConfigFile.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");

            // Setting DialogResult closes the modal form with OK.
            DialogResult = DialogResult.OK;
        }

        private void Ajoute_Label(string texte, int x, int y, int largeur)
        {
            Controls.Add(new Label { Text = texte, Location = new Point(x, y), Size = new Size(largeur, 20) });
        }

        private TextBox Ajoute_Champ(string libelle, int y)
        {
            // The label sits 3 px lower than the text box so their texts line up. Every field
            // starts at x = 185 and is 500 px wide.
            Ajoute_Label(libelle, 12, y + 3, 170);
            TextBox champ = new TextBox { Location = new Point(185, y), Size = new Size(500, 20) };
            Controls.Add(champ);
            return champ;
        }

        /// <summary>
        /// Rows are 28 px apart. AssoTxt is made 90 px tall, so the following rows start lower.
        /// CheminTxt is narrowed to 460 px so the button fits at x = 650. Enter triggers OK through
        /// AcceptButton, except in AssoTxt, where AcceptsReturn makes Enter insert a new line.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.NomAuteurTxt = Ajoute_Champ("Nom de l'auteur (requis)", 12);
            this.FichierListTxt = Ajoute_Champ("Ordre du nom de fichier", 40);
            Ajoute_Label("Serie,Titre,Categorie,Nature,Collection,Gisement,Auteur,Annee,Dimensions,Taille,Queue", 185, 63, 500);
            this.SerieTxt = Ajoute_Champ("Séries", 88);
            this.CatTxt = Ajoute_Champ("Catégories", 116);
            this.NatTxt = Ajoute_Champ("Natures", 144);
            this.GisTxt = Ajoute_Champ("Gisements", 172);
            this.CollecTxt = Ajoute_Champ("Collections", 200);
            Ajoute_Label("Listes séparées par des virgules", 185, 223, 500);
            this.AssoTxt = Ajoute_Champ("Associations par série", 248);
            this.AssoTxt.Multiline = true;
            this.AssoTxt.AcceptsReturn = true;
            this.AssoTxt.ScrollBars = ScrollBars.Vertical;
            this.AssoTxt.Height = 90;
            Ajoute_Label("série=Catégorie,Nature,Collection,Gisement  (_ pour aucune)", 185, 341, 500);
            this.DetailTagTxt = Ajoute_Champ("Marqueur de détail", 366);
            this.QueueEditChk = new CheckBox { Text = "Modifier la queue avant de renommer", Location = new Point(185, 394), Size = new Size(500, 22) };
            this.SuppQAccoladesChk = new CheckBox { Text = "Supprimer les accolades Q{ } de la queue", Location = new Point(185, 418), Size = new Size(500, 22) };
            this.CheminTxt = Ajoute_Champ("Répertoire des images", 446);
            this.CheminTxt.ReadOnly = true;
            this.CheminTxt.Width = 460;
            this.CheminBtn = new Button { Text = "...", Location = new Point(650, 445), Size = new Size(35, 22) };
            this.CheminBtn.Click += new EventHandler(this.CheminBtn_Click);
            this.OkBtn = new Button { Text = "OK", Location = new Point(529, 485), Size = new Size(75, 25) };
            this.OkBtn.Click += new EventHandler(this.OkBtn_Click);
            this.AnnuleBtn = new Button { Text = "Annuler", DialogResult = DialogResult.Cancel, Location = new Point(610, 485), Size = new Size(75, 25) };
            this.Controls.AddRange(new Control[] { this.QueueEditChk, this.SuppQAccoladesChk, this.CheminBtn, this.OkBtn, this.AnnuleBtn });
            this.AcceptButton = this.OkBtn;
            this.CancelButton = this.AnnuleBtn;
            this.ClientSize = new Size(700, 522);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Préférences";
            this.ResumeLayout(false);
        }
    }
}
