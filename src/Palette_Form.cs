/*
 * Shows a borderless popup of 25 coloured swatches under a cancel strip and records which colour
 * the user picked. A click on a swatch turns the button's Name into a palette name, looks that
 * name up in Couleurs, stores the name in SelectedText and the Color in ChoixColor, then closes
 * the form. The caller reads both properties once the form is closed. Hovering a button sets its
 * tooltip from the same Name. The constructor taking x and y is the one that moves the popup to a
 * chosen point when it loads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZenleNix
{
    public partial class Palette_Form : Form
    {

        /// <summary>
        /// Set only by the positioned constructor and applied in Form2_Load; with the parameterless
        /// constructor they stay 0 and are never read, so the form opens at Location (100, 100)
        /// from InitializeComponent, which Manual start position honours.
        /// </summary>
        private int desiredStartLocationX;
        private int desiredStartLocationY;
        /// <summary>
        /// Each swatch is matched by its Name string, not by reference, so renaming a button in
        /// InitializeComponent without updating both switches silently breaks its click and
        /// tooltip.
        /// </summary>
        private Button VertCitronBtn;
        private Button GrisBtn;
        private Button PourpreBtn;
        private Button VertOliveBtn;
        private Button BleuCanardBtn;
        private Button NoirBtn;
        private Button GrisClairBtn;
        private Button AzureBtn;
        private Button RoseBtn;
        private Button MagentaBtn;
        private Button VertClairBtn;
        private Button BleuClairBtn;
        private Button VertJauneBtn;
        private Button VioletBtn;
        private Button BleuBtn;
        private Button BlancBtn;
        private Button JauneBtn;
        private Button OrangeBtn;
        private Button RougeBtn;
        private Button RougeOrangeBtn;
        /// <summary>
        /// Has DialogResult.Cancel and a MouseEnter handler but no Click handler of its own.
        /// </summary>
        private Button CancelBtn;
        /// <summary>
        /// Created with the components container, so Dispose releases it along with the form.
        /// </summary>
        private ToolTip toolTip1;
        private Button MarronBtn;
        private Button BleuVertBtn;
        private Button VertBtn;
        private Button BlancCasseBtn;
        private Button BeigeBtn;

        /// <summary>
        /// Renvoie le nom de la couleur choisie venant du form
        /// </summary>
        public string SelectedText { get; set; }

        /// <summary>
        /// Renvoie la couleur choisi venant du form
        /// </summary>
        public Color ChoixColor { get; set; }

        /// <summary>
        /// La couleur de chaque nom de la palette : le clic d'un bouton et l'affichage d'une couleur
        /// enregistrée dans une fiche lisent cette seule table.
        /// </summary>
        public static readonly Dictionary<string, Color> Couleurs = new Dictionary<string, Color>
        {
            { "Rose", Color.Pink },
            { "Magenta", Color.Magenta },
            { "Violet", Color.DarkViolet },
            { "Pourpre", Color.Purple },
            { "Jaune", Color.Yellow },
            { "Orange", Color.Orange },
            { "Rouge", Color.Red },
            { "Marron", Color.Brown },
            { "Blanc", Color.White },
            { "Gris clair", Color.LightGray },
            { "Gris", Color.DimGray },
            { "Noir", Color.Black },
            { "Vert clair", Color.PaleGreen },
            { "Vert citron", Color.Lime },
            { "Vert olive", Color.OliveDrab },
            { "Vert", Color.Green },
            { "Azure", Color.Azure },
            { "Bleu clair", Color.LightBlue },
            { "Bleu canard", Color.DodgerBlue },
            { "Bleu", Color.Blue },
            { "Blanc cassé", Color.OldLace },
            { "Rouge orangé", Color.Tomato },
            { "Vert jaune", Color.GreenYellow },
            { "Beige", Color.PaleGoldenrod },
            { "Bleu vert", Color.CadetBlue },
        };

        /// <summary>
        /// Form du selecteur de couleur en mode popup
        /// 
        /// </summary>
        /// <param name="x">Position X par rapport à la page</param>
        /// <param name="y">Position Y par rapport à la page</param>
        public Palette_Form(int x, int y)
            : this()
        {
            this.desiredStartLocationX = x;
            this.desiredStartLocationY = y;
            // Subscribed after InitializeComponent has attached Form1_Load, so on Load the focus
            // handler runs first and this repositioning handler second.
            this.Load += new System.EventHandler(this.Form2_Load);
        }
        
        private void Form2_Load(object sender, EventArgs e)
        {
            // x and y are used as desktop coordinates here, overriding whatever Location the
            // designer set.
            this.SetDesktopLocation(this.desiredStartLocationX, this.desiredStartLocationY);
        }

        /// <summary>
        /// Holds components that need disposing, here only toolTip1.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public Palette_Form()
        {
            // Must run before any handler touches the buttons, since it creates them and wires
            // their events.
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Initial keyboard focus goes to the cancel strip rather than to the first swatch in
            // tab order.
            this.ActiveControl = CancelBtn;
        }

        private void Test_Bouton_Cliqué(object sender, EventArgs e)
        {
            // Assumes the sender is a Control; every subscription shown is on a Button, whose Name
            // is set in InitializeComponent.
            string whichBtn = (sender as Control).Name;
            string _selecteText = "";

            // Writes the clicked button's Name to the console output.
            Console.WriteLine(whichBtn);

            // Each case must keep its text in step with a name of Couleurs (whose Color matches the
            // button's BackColor) and with the tooltip in Bouton_MouseEnter, since the three lists
            // are maintained by hand.
            switch (whichBtn)
            {
                case "RoseBtn":
                    _selecteText = "Rose";
                    break;
                case "MagentaBtn":
                    _selecteText = "Magenta";
                    break;
                case "VioletBtn":
                    _selecteText = "Violet";
                    break;
                case "PourpreBtn":
                    _selecteText = "Pourpre";
                    break;
                case "JauneBtn":
                    _selecteText = "Jaune";
                    break;
                case "OrangeBtn":
                    _selecteText = "Orange";
                    break;
                case "RougeBtn":
                    _selecteText = "Rouge";
                    break;
                case "MarronBtn":
                    _selecteText = "Marron";
                    break;
                case "BlancBtn":
                    _selecteText = "Blanc";
                    break;
                case "GrisClairBtn":
                    _selecteText = "Gris clair";
                    break;
                case "GrisBtn":
                    _selecteText = "Gris";
                    break;
                case "NoirBtn":
                    _selecteText = "Noir";
                    break;
                case "VertClairBtn":
                    _selecteText = "Vert clair";
                    break;
                case "VertCitronBtn":
                    _selecteText = "Vert citron";
                    break;
                case "VertOliveBtn":
                    _selecteText = "Vert olive";
                    break;
                case "VertBtn":
                    _selecteText = "Vert";
                    break;
                case "AzureBtn":
                    _selecteText = "Azure";
                    break;
                case "BleuClairBtn":
                    _selecteText = "Bleu clair";
                    break;
                case "BleuCanardBtn":
                    _selecteText = "Bleu canard";
                    break;
                case "BleuBtn":
                    _selecteText = "Bleu";
                    break;
                case "BlancCasseBtn":
                    _selecteText = "Blanc cassé";
                    break;
                case "RougeOrangeBtn":
                    _selecteText = "Rouge orangé";
                    break;
                case "VertJauneBtn":
                    _selecteText = "Vert jaune";
                    break;
                case "BeigeBtn":
                    _selecteText = "Beige";
                    break;
                case "BleuVertBtn":
                    _selecteText = "Bleu vert";
                    break;
                // An empty name means no colour, and the guard below then skips the lookup.
                case "CancelBtn":
                    _selecteText = "";
                    break;
            }
            // The guard is needed because indexing Couleurs with "" would throw
            // KeyNotFoundException; when skipped, ChoixColor keeps whatever value it held before.
            // For example, GrisBtn gives "Gris", which yields Color.DimGray, the same colour as
            // that button's BackColor.
            if (_selecteText != "") this.ChoixColor = Couleurs[_selecteText];
            // Assigned even when empty, so a caller can treat "" as no selection without checking
            // ChoixColor.
            this.SelectedText = _selecteText;
            this.Close();
        }

        /// <summary>
        /// Closes the form without changing SelectedText or ChoixColor.
        /// </summary>
        private void button12_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Bouton_MouseEnter(object sender, EventArgs e)
        {
            string whichBtn = (sender as Control).Name;
            // The tooltip text is reset on every entry, which simply replaces the previous text
            // for that button; the cancel strip shows "Annuler", a name that has no entry in
            // Couleurs.
            switch (whichBtn)
            {
                case "RoseBtn":
                    toolTip1.SetToolTip(RoseBtn, "Rose");
                    break;
                case "MagentaBtn":
                    toolTip1.SetToolTip(MagentaBtn, "Magenta");
                    break;
                case "VioletBtn":
                    toolTip1.SetToolTip(VioletBtn, "Violet");
                    break;
                case "PourpreBtn":
                    toolTip1.SetToolTip(PourpreBtn, "Pourpre");
                    break;
                case "JauneBtn":
                    toolTip1.SetToolTip(JauneBtn, "Jaune");
                    break;
                case "OrangeBtn":
                    toolTip1.SetToolTip(OrangeBtn, "Orange");
                    break;
                case "RougeBtn":
                    toolTip1.SetToolTip(RougeBtn, "Rouge");
                    break;
                case "MarronBtn":
                    toolTip1.SetToolTip(MarronBtn, "Marron");
                    break;
                case "BlancBtn":
                    toolTip1.SetToolTip(BlancBtn, "Blanc");
                    break;
                case "GrisClairBtn":
                    toolTip1.SetToolTip(GrisClairBtn, "Gris clair");
                    break;
                case "GrisBtn":
                    toolTip1.SetToolTip(GrisBtn, "Gris");
                    break;
                case "NoirBtn":
                    toolTip1.SetToolTip(NoirBtn, "Noir");
                    break;
                case "VertClairBtn":
                    toolTip1.SetToolTip(VertClairBtn, "Vert clair");
                    break;
                case "VertCitronBtn":
                    toolTip1.SetToolTip(VertCitronBtn, "Vert citron");
                    break;
                case "VertOliveBtn":
                    toolTip1.SetToolTip(VertOliveBtn, "Vert olive");
                    break;
                case "VertBtn":
                    toolTip1.SetToolTip(VertBtn, "Vert");
                    break;
                case "AzureBtn":
                    toolTip1.SetToolTip(AzureBtn, "Azure");
                    break;
                case "BleuClairBtn":
                    toolTip1.SetToolTip(BleuClairBtn, "Bleu clair");
                    break;
                case "BleuCanardBtn":
                    toolTip1.SetToolTip(BleuCanardBtn, "Bleu canard");
                    break;
                case "BleuBtn":
                    toolTip1.SetToolTip(BleuBtn, "Bleu");
                    break;
                case "BlancCasseBtn":
                    toolTip1.SetToolTip(BlancCasseBtn, "Blanc cassé");
                    break;
                case "RougeOrangeBtn":
                    toolTip1.SetToolTip(RougeOrangeBtn, "Rouge orangé");
                    break;
                case "VertJauneBtn":
                    toolTip1.SetToolTip(VertJauneBtn, "Vert jaune");
                    break;
                case "BeigeBtn":
                    toolTip1.SetToolTip(BeigeBtn, "Beige");
                    break;
                case "BleuVertBtn":
                    toolTip1.SetToolTip(BleuVertBtn, "Bleu vert");
                    break;
                case "CancelBtn":
                    toolTip1.SetToolTip(CancelBtn, "Annuler");
                    break;
            }

        }

        #region "Option_Champs"
        /// <summary>
        /// Disposing the components container also releases toolTip1 before the base form disposes
        /// its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Swatches are 19x19 pixels laid out on a 25-pixel grid: columns at x = 2, 27, 52, 77 and
        /// 102, rows at y = 24, 49, 74, 99 and 124, which makes five by five for the 25 colours.
        /// The cancel strip spans x 2 to 121 above them, with a height of 21. Every swatch has
        /// DialogResult.OK and shares the Click and MouseEnter handlers. ClientSize equals
        /// MaximumSize at 125x150, so GrowAndShrink auto-sizing cannot make the popup any larger. A
        /// BackColor changed here must also change in Couleurs, or ChoixColor will differ from what
        /// the user clicked.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.VertCitronBtn = new System.Windows.Forms.Button();
            this.GrisBtn = new System.Windows.Forms.Button();
            this.PourpreBtn = new System.Windows.Forms.Button();
            this.VertOliveBtn = new System.Windows.Forms.Button();
            this.BleuCanardBtn = new System.Windows.Forms.Button();
            this.NoirBtn = new System.Windows.Forms.Button();
            this.GrisClairBtn = new System.Windows.Forms.Button();
            this.AzureBtn = new System.Windows.Forms.Button();
            this.RoseBtn = new System.Windows.Forms.Button();
            this.MagentaBtn = new System.Windows.Forms.Button();
            this.VertClairBtn = new System.Windows.Forms.Button();
            this.BleuClairBtn = new System.Windows.Forms.Button();
            this.VertJauneBtn = new System.Windows.Forms.Button();
            this.VioletBtn = new System.Windows.Forms.Button();
            this.BleuBtn = new System.Windows.Forms.Button();
            this.BlancBtn = new System.Windows.Forms.Button();
            this.JauneBtn = new System.Windows.Forms.Button();
            this.OrangeBtn = new System.Windows.Forms.Button();
            this.RougeBtn = new System.Windows.Forms.Button();
            this.RougeOrangeBtn = new System.Windows.Forms.Button();
            this.CancelBtn = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.MarronBtn = new System.Windows.Forms.Button();
            this.BleuVertBtn = new System.Windows.Forms.Button();
            this.VertBtn = new System.Windows.Forms.Button();
            this.BlancCasseBtn = new System.Windows.Forms.Button();
            this.BeigeBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // VertCitronBtn
            // 
            this.VertCitronBtn.BackColor = System.Drawing.Color.Lime;
            this.VertCitronBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.VertCitronBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.VertCitronBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.VertCitronBtn.Location = new System.Drawing.Point(52, 99);
            this.VertCitronBtn.Margin = new System.Windows.Forms.Padding(2);
            this.VertCitronBtn.Name = "VertCitronBtn";
            this.VertCitronBtn.Size = new System.Drawing.Size(19, 19);
            this.VertCitronBtn.TabIndex = 39;
            this.VertCitronBtn.UseVisualStyleBackColor = false;
            this.VertCitronBtn.Click += new System.EventHandler(this.Test_Bouton_Cliqué);
            this.VertCitronBtn.MouseEnter += new System.EventHandler(this.Bouton_MouseEnter);
            // 
            // GrisBtn
            // 
            this.GrisBtn.BackColor = System.Drawing.Color.DimGray;
            this.GrisBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.GrisBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.GrisBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.GrisBtn.Location = new System.Drawing.Point(77, 74);
            this.GrisBtn.Margin = new System.Windows.Forms.Padding(2);
            this.GrisBtn.Name = "GrisBtn";
            this.GrisBtn.Size = new System.Drawing.Size(19, 19);
            this.GrisBtn.TabIndex = 38;
            this.GrisBtn.UseVisualStyleBackColor = false;
            this.GrisBtn.Click += new System.EventHandler(this.Test_Bouton_Cliqué);
            this.GrisBtn.MouseEnter += new System.EventHandler(this.Bouton_MouseEnter);
            // 
            // PourpreBtn
            // 
            this.PourpreBtn.BackColor = System.Drawing.Color.Purple;
            this.PourpreBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PourpreBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.PourpreBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.PourpreBtn.Location = new System.Drawing.Point(102, 24);
            this.PourpreBtn.Margin = new System.Windows.Forms.Padding(2);
            this.PourpreBtn.Name = "PourpreBtn";
            this.PourpreBtn.Size = new System.Drawing.Size(19, 19);
            this.PourpreBtn.TabIndex = 37;
            this.PourpreBtn.UseVisualStyleBackColor = false;
            this.PourpreBtn.Click += new System.EventHandler(this.Test_Bouton_Cliqué);
            this.PourpreBtn.MouseEnter += new System.EventHandler(this.Bouton_MouseEnter);
            // 
            // VertOliveBtn
            // 
            this.VertOliveBtn.BackColor = System.Drawing.Color.OliveDrab;
            this.VertOliveBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.VertOliveBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.VertOliveBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.VertOliveBtn.Location = new System.Drawing.Point(77, 99);
            this.VertOliveBtn.Margin = new System.Windows.Forms.Padding(2);
            this.VertOliveBtn.Name = "VertOliveBtn";
            this.VertOliveBtn.Size = new System.Drawing.Size(19, 19);
            this.VertOliveBtn.TabIndex = 36;
            this.VertOliveBtn.UseVisualStyleBackColor = false;
            this.VertOliveBtn.Click += new System.EventHandler(this.Test_Bouton_Cliqué);
            this.VertOliveBtn.MouseEnter += new System.EventHandler(this.Bouton_MouseEnter);
            // 
            // BleuCanardBtn
            // 
            this.BleuCanardBtn.BackColor = System.Drawing.Color.DodgerBlue;
            this.BleuCanardBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BleuCanardBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BleuCanardBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BleuCanardBtn.Location = new System.Drawing.Point(77, 124);
            this.BleuCanardBtn.Margin = new System.Windows.Forms.Padding(2);
            this.BleuCanardBtn.Name = "BleuCanardBtn";
            this.BleuCanardBtn.Size = new System.Drawing.Size(19, 19);
            this.BleuCanardBtn.TabIndex = 35;
            this.BleuCanardBtn.UseVisualStyleBackColor = false;
            this.BleuCanardBtn.Click += new System.EventHandler(this.Test_Bouton_Cliqué);
            this.BleuCanardBtn.MouseEnter += new System.EventHandler(this.Bouton_MouseEnter);
            // 
            // NoirBtn
            // 
            this.NoirBtn.BackColor = System.Drawing.Color.Black;
            this.NoirBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.NoirBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.NoirBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.NoirBtn.Location = new System.Drawing.Point(102, 74);
            this.NoirBtn.Margin = new System.Windows.Forms.Padding(2);
            this.NoirBtn.Name = "NoirBtn";
            this.NoirBtn.Size = new System.Drawing.Size(19, 19);
            this.NoirBtn.TabIndex = 34;
            this.NoirBtn.UseVisualStyleBackColor = false;
            this.NoirBtn.Click += new System.EventHandler(this.Test_Bouton_Cliqué);
            this.NoirBtn.MouseEnter += new System.EventHandler(this.Bouton_MouseEnter);
            // 
            // GrisClairBtn
            // 
            this.GrisClairBtn.BackColor = System.Drawing.Color.LightGray;
            this.GrisClairBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.GrisClairBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.GrisClairBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.GrisClairBtn.Location = new System.Drawing.Point(52, 74);
            this.GrisClairBtn.Margin = new System.Windows.Forms.Padding(2);
            this.GrisClairBtn.Name = "GrisClairBtn";
            this.GrisClairBtn.Size = new System.Drawing.Size(19, 19);
            this.GrisClairBtn.TabIndex = 33;
            this.GrisClairBtn.UseVisualStyleBackColor = false;
            this.GrisClairBtn.Click += new System.EventHandler(this.Test_Bouton_Cliqué);
            this.GrisClairBtn.MouseEnter += new System.EventHandler(this.Bouton_MouseEnter);
            // 
            // AzureBtn
            // 
            this.AzureBtn.BackColor = System.Drawing.Color.Azure;
            this.AzureBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.AzureBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.AzureBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AzureBtn.Location = new System.Drawing.Point(2, 124);
            this.AzureBtn.Margin = new System.Windows.Forms.Padding(2);
            this.AzureBtn.Name = "AzureBtn";
            this.AzureBtn.Size = new System.Drawing.Size(19, 19);
            this.AzureBtn.TabIndex = 32;
            this.AzureBtn.UseVisualStyleBackColor = false;
            this.AzureBtn.Click += new System.EventHandler(this.Test_Bouton_Cliqué);
            this.AzureBtn.MouseEnter += new System.EventHandler(this.Bouton_MouseEnter);
            // 
            // RoseBtn
            // 
            this.RoseBtn.BackColor = System.Drawing.Color.Pink;
            this.RoseBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.RoseBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.RoseBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RoseBtn.Location = new System.Drawing.Point(2, 24);
            this.RoseBtn.Margin = new System.Windows.Forms.Padding(2);
            this.RoseBtn.Name = "RoseBtn";
            this.RoseBtn.Size = new System.Drawing.Size(19, 19);
            this.RoseBtn.TabIndex = 31;
            this.RoseBtn.UseVisualStyleBackColor = false;
            this.RoseBtn.Click += new System.EventHandler(this.Test_Bouton_Cliqué);
            this.RoseBtn.MouseEnter += new System.EventHandler(this.Bouton_MouseEnter);
            // 
            // MagentaBtn
            // 
            this.MagentaBtn.BackColor = System.Drawing.Color.Magenta;
            this.MagentaBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.MagentaBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.MagentaBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.MagentaBtn.Location = new System.Drawing.Point(52, 24);
            this.MagentaBtn.Margin = new System.Windows.Forms.Padding(2);
            this.MagentaBtn.Name = "MagentaBtn";
            this.MagentaBtn.Size = new System.Drawing.Size(19, 19);
            this.MagentaBtn.TabIndex = 30;
            this.MagentaBtn.UseVisualStyleBackColor = false;
            this.MagentaBtn.Click += new System.EventHandler(this.Test_Bouton_Cliqué);
            this.MagentaBtn.MouseEnter += new System.EventHandler(this.Bouton_MouseEnter);
            // 
            // VertClairBtn
            // 
            this.VertClairBtn.BackColor = System.Drawing.Color.PaleGreen;
            this.VertClairBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.VertClairBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.VertClairBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.VertClairBtn.Location = new System.Drawing.Point(2, 99);
            this.VertClairBtn.Margin = new System.Windows.Forms.Padding(2);
            this.VertClairBtn.Name = "VertClairBtn";
            this.VertClairBtn.Size = new System.Drawing.Size(19, 19);
            this.VertClairBtn.TabIndex = 29;
            this.VertClairBtn.UseVisualStyleBackColor = false;
            this.VertClairBtn.Click += new System.EventHandler(this.Test_Bouton_Cliqué);
            this.VertClairBtn.MouseEnter += new System.EventHandler(this.Bouton_MouseEnter);
            // 
            // BleuClairBtn
            // 
            this.BleuClairBtn.BackColor = System.Drawing.Color.LightBlue;
            this.BleuClairBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BleuClairBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BleuClairBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BleuClairBtn.Location = new System.Drawing.Point(27, 124);
            this.BleuClairBtn.Margin = new System.Windows.Forms.Padding(2);
            this.BleuClairBtn.Name = "BleuClairBtn";
            this.BleuClairBtn.Size = new System.Drawing.Size(19, 19);
            this.BleuClairBtn.TabIndex = 28;
            this.BleuClairBtn.UseVisualStyleBackColor = false;
            this.BleuClairBtn.Click += new System.EventHandler(this.Test_Bouton_Cliqué);
            this.BleuClairBtn.MouseEnter += new System.EventHandler(this.Bouton_MouseEnter);
            // 
            // VertJauneBtn
            // 
            this.VertJauneBtn.BackColor = System.Drawing.Color.GreenYellow;
            this.VertJauneBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.VertJauneBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.VertJauneBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.VertJauneBtn.Location = new System.Drawing.Point(27, 99);
            this.VertJauneBtn.Margin = new System.Windows.Forms.Padding(2);
            this.VertJauneBtn.Name = "VertJauneBtn";
            this.VertJauneBtn.Size = new System.Drawing.Size(19, 19);
            this.VertJauneBtn.TabIndex = 27;
            this.VertJauneBtn.UseVisualStyleBackColor = false;
            this.VertJauneBtn.Click += new System.EventHandler(this.Test_Bouton_Cliqué);
            this.VertJauneBtn.MouseEnter += new System.EventHandler(this.Bouton_MouseEnter);
            // 
            // VioletBtn
            // 
            this.VioletBtn.BackColor = System.Drawing.Color.DarkViolet;
            this.VioletBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.VioletBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.VioletBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.VioletBtn.Location = new System.Drawing.Point(77, 24);
            this.VioletBtn.Margin = new System.Windows.Forms.Padding(2);
            this.VioletBtn.Name = "VioletBtn";
            this.VioletBtn.Size = new System.Drawing.Size(19, 19);
            this.VioletBtn.TabIndex = 26;
            this.VioletBtn.UseVisualStyleBackColor = false;
            this.VioletBtn.Click += new System.EventHandler(this.Test_Bouton_Cliqué);
            this.VioletBtn.MouseEnter += new System.EventHandler(this.Bouton_MouseEnter);
            // 
            // BleuBtn
            // 
            this.BleuBtn.BackColor = System.Drawing.Color.Blue;
            this.BleuBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BleuBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BleuBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BleuBtn.Location = new System.Drawing.Point(102, 124);
            this.BleuBtn.Margin = new System.Windows.Forms.Padding(2);
            this.BleuBtn.Name = "BleuBtn";
            this.BleuBtn.Size = new System.Drawing.Size(19, 19);
            this.BleuBtn.TabIndex = 25;
            this.BleuBtn.UseVisualStyleBackColor = false;
            this.BleuBtn.Click += new System.EventHandler(this.Test_Bouton_Cliqué);
            this.BleuBtn.MouseEnter += new System.EventHandler(this.Bouton_MouseEnter);
            // 
            // BlancBtn
            // 
            this.BlancBtn.BackColor = System.Drawing.Color.White;
            this.BlancBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BlancBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BlancBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BlancBtn.Location = new System.Drawing.Point(2, 74);
            this.BlancBtn.Margin = new System.Windows.Forms.Padding(2);
            this.BlancBtn.Name = "BlancBtn";
            this.BlancBtn.Size = new System.Drawing.Size(19, 19);
            this.BlancBtn.TabIndex = 24;
            this.BlancBtn.UseVisualStyleBackColor = false;
            this.BlancBtn.Click += new System.EventHandler(this.Test_Bouton_Cliqué);
            this.BlancBtn.MouseEnter += new System.EventHandler(this.Bouton_MouseEnter);
            // 
            // JauneBtn
            // 
            this.JauneBtn.BackColor = System.Drawing.Color.Yellow;
            this.JauneBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.JauneBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.JauneBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.JauneBtn.Location = new System.Drawing.Point(2, 49);
            this.JauneBtn.Margin = new System.Windows.Forms.Padding(2);
            this.JauneBtn.Name = "JauneBtn";
            this.JauneBtn.Size = new System.Drawing.Size(19, 19);
            this.JauneBtn.TabIndex = 23;
            this.JauneBtn.UseVisualStyleBackColor = false;
            this.JauneBtn.Click += new System.EventHandler(this.Test_Bouton_Cliqué);
            this.JauneBtn.MouseEnter += new System.EventHandler(this.Bouton_MouseEnter);
            // 
            // OrangeBtn
            // 
            this.OrangeBtn.BackColor = System.Drawing.Color.Orange;
            this.OrangeBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.OrangeBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OrangeBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.OrangeBtn.Location = new System.Drawing.Point(27, 49);
            this.OrangeBtn.Margin = new System.Windows.Forms.Padding(2);
            this.OrangeBtn.Name = "OrangeBtn";
            this.OrangeBtn.Size = new System.Drawing.Size(19, 19);
            this.OrangeBtn.TabIndex = 22;
            this.OrangeBtn.UseVisualStyleBackColor = false;
            this.OrangeBtn.Click += new System.EventHandler(this.Test_Bouton_Cliqué);
            this.OrangeBtn.MouseEnter += new System.EventHandler(this.Bouton_MouseEnter);
            // 
            // RougeBtn
            // 
            this.RougeBtn.BackColor = System.Drawing.Color.Red;
            this.RougeBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.RougeBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.RougeBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RougeBtn.Location = new System.Drawing.Point(77, 49);
            this.RougeBtn.Margin = new System.Windows.Forms.Padding(2);
            this.RougeBtn.Name = "RougeBtn";
            this.RougeBtn.Size = new System.Drawing.Size(19, 19);
            this.RougeBtn.TabIndex = 21;
            this.RougeBtn.UseVisualStyleBackColor = false;
            this.RougeBtn.Click += new System.EventHandler(this.Test_Bouton_Cliqué);
            this.RougeBtn.MouseEnter += new System.EventHandler(this.Bouton_MouseEnter);
            // 
            // RougeOrangeBtn
            // 
            this.RougeOrangeBtn.BackColor = System.Drawing.Color.Tomato;
            this.RougeOrangeBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.RougeOrangeBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.RougeOrangeBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RougeOrangeBtn.Location = new System.Drawing.Point(52, 49);
            this.RougeOrangeBtn.Margin = new System.Windows.Forms.Padding(2);
            this.RougeOrangeBtn.Name = "RougeOrangeBtn";
            this.RougeOrangeBtn.Size = new System.Drawing.Size(19, 19);
            this.RougeOrangeBtn.TabIndex = 20;
            this.RougeOrangeBtn.UseVisualStyleBackColor = false;
            this.RougeOrangeBtn.Click += new System.EventHandler(this.Test_Bouton_Cliqué);
            this.RougeOrangeBtn.MouseEnter += new System.EventHandler(this.Bouton_MouseEnter);
            // 
            // CancelBtn
            // 
            this.CancelBtn.BackColor = System.Drawing.Color.White;
            this.CancelBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CancelBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CancelBtn.Location = new System.Drawing.Point(2, 0);
            this.CancelBtn.Margin = new System.Windows.Forms.Padding(2);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(119, 21);
            this.CancelBtn.TabIndex = 40;
            this.CancelBtn.Text = "X";
            this.CancelBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.CancelBtn.UseVisualStyleBackColor = false;
            this.CancelBtn.MouseEnter += new System.EventHandler(this.Bouton_MouseEnter);
            // 
            // MarronBtn
            // 
            this.MarronBtn.BackColor = System.Drawing.Color.Brown;
            this.MarronBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.MarronBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.MarronBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.MarronBtn.Location = new System.Drawing.Point(102, 49);
            this.MarronBtn.Margin = new System.Windows.Forms.Padding(2);
            this.MarronBtn.Name = "MarronBtn";
            this.MarronBtn.Size = new System.Drawing.Size(19, 19);
            this.MarronBtn.TabIndex = 21;
            this.MarronBtn.UseVisualStyleBackColor = false;
            this.MarronBtn.Click += new System.EventHandler(this.Test_Bouton_Cliqué);
            this.MarronBtn.MouseEnter += new System.EventHandler(this.Bouton_MouseEnter);
            // 
            // BleuVertBtn
            // 
            this.BleuVertBtn.BackColor = System.Drawing.Color.CadetBlue;
            this.BleuVertBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BleuVertBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BleuVertBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BleuVertBtn.Location = new System.Drawing.Point(52, 124);
            this.BleuVertBtn.Margin = new System.Windows.Forms.Padding(2);
            this.BleuVertBtn.Name = "BleuVertBtn";
            this.BleuVertBtn.Size = new System.Drawing.Size(19, 19);
            this.BleuVertBtn.TabIndex = 25;
            this.BleuVertBtn.UseVisualStyleBackColor = false;
            this.BleuVertBtn.Click += new System.EventHandler(this.Test_Bouton_Cliqué);
            this.BleuVertBtn.MouseEnter += new System.EventHandler(this.Bouton_MouseEnter);
            // 
            // VertBtn
            // 
            this.VertBtn.BackColor = System.Drawing.Color.Green;
            this.VertBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.VertBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.VertBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.VertBtn.Location = new System.Drawing.Point(102, 99);
            this.VertBtn.Margin = new System.Windows.Forms.Padding(2);
            this.VertBtn.Name = "VertBtn";
            this.VertBtn.Size = new System.Drawing.Size(19, 19);
            this.VertBtn.TabIndex = 27;
            this.VertBtn.UseVisualStyleBackColor = false;
            this.VertBtn.Click += new System.EventHandler(this.Test_Bouton_Cliqué);
            this.VertBtn.MouseEnter += new System.EventHandler(this.Bouton_MouseEnter);
            // 
            // BlancCasseBtn
            // 
            this.BlancCasseBtn.BackColor = System.Drawing.Color.OldLace;
            this.BlancCasseBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BlancCasseBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BlancCasseBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BlancCasseBtn.Location = new System.Drawing.Point(27, 74);
            this.BlancCasseBtn.Margin = new System.Windows.Forms.Padding(2);
            this.BlancCasseBtn.Name = "BlancCasseBtn";
            this.BlancCasseBtn.Size = new System.Drawing.Size(19, 19);
            this.BlancCasseBtn.TabIndex = 34;
            this.BlancCasseBtn.UseVisualStyleBackColor = false;
            this.BlancCasseBtn.Click += new System.EventHandler(this.Test_Bouton_Cliqué);
            this.BlancCasseBtn.MouseEnter += new System.EventHandler(this.Bouton_MouseEnter);
            // 
            // BeigeBtn
            // 
            this.BeigeBtn.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.BeigeBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BeigeBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BeigeBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BeigeBtn.Location = new System.Drawing.Point(27, 24);
            this.BeigeBtn.Margin = new System.Windows.Forms.Padding(2);
            this.BeigeBtn.Name = "BeigeBtn";
            this.BeigeBtn.Size = new System.Drawing.Size(19, 19);
            this.BeigeBtn.TabIndex = 37;
            this.BeigeBtn.UseVisualStyleBackColor = false;
            this.BeigeBtn.Click += new System.EventHandler(this.Test_Bouton_Cliqué);
            this.BeigeBtn.MouseEnter += new System.EventHandler(this.Bouton_MouseEnter);
            // 
            // Palette_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(125, 150);
            this.Controls.Add(this.CancelBtn);
            this.Controls.Add(this.VertCitronBtn);
            this.Controls.Add(this.GrisBtn);
            this.Controls.Add(this.BeigeBtn);
            this.Controls.Add(this.PourpreBtn);
            this.Controls.Add(this.VertOliveBtn);
            this.Controls.Add(this.BleuCanardBtn);
            this.Controls.Add(this.BlancCasseBtn);
            this.Controls.Add(this.NoirBtn);
            this.Controls.Add(this.GrisClairBtn);
            this.Controls.Add(this.AzureBtn);
            this.Controls.Add(this.RoseBtn);
            this.Controls.Add(this.MagentaBtn);
            this.Controls.Add(this.VertClairBtn);
            this.Controls.Add(this.VertBtn);
            this.Controls.Add(this.BleuClairBtn);
            this.Controls.Add(this.VertJauneBtn);
            this.Controls.Add(this.BleuVertBtn);
            this.Controls.Add(this.VioletBtn);
            this.Controls.Add(this.BleuBtn);
            this.Controls.Add(this.BlancBtn);
            this.Controls.Add(this.JauneBtn);
            this.Controls.Add(this.MarronBtn);
            this.Controls.Add(this.OrangeBtn);
            this.Controls.Add(this.RougeBtn);
            this.Controls.Add(this.RougeOrangeBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Location = new System.Drawing.Point(100, 100);
            this.MaximumSize = new System.Drawing.Size(125, 150);
            this.Name = "Palette_Form";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
