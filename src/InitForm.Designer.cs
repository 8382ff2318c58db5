namespace ZenleNix
{
    partial class InitForm
    {
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label InitInfoLabel;
        private System.Windows.Forms.Label InitInfo1Label;
        private System.Windows.Forms.Label InitInfo2Label;
        private System.Windows.Forms.PictureBox IconRep;
        private System.Windows.Forms.Button InitValidBtn;
        private System.Windows.Forms.FolderBrowserDialog folderDialog;
        private System.Windows.Forms.Label InitFullPathLabel;
        private System.Windows.Forms.Label Warning0KoLabel;
        private System.Windows.Forms.Label WarningTailleLabel;
        private System.Windows.Forms.Label WarningPoidsLabel;
        private System.Windows.Forms.Label NbFicLabel;
        private System.ComponentModel.BackgroundWorker BackWorkerAnalyse;
        private System.Windows.Forms.PictureBox IconRepCat;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Label InitRepCat;
        private System.Windows.Forms.Label InitRepTxt;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.InitInfoLabel = new System.Windows.Forms.Label();
            this.InitInfo1Label = new System.Windows.Forms.Label();
            this.InitInfo2Label = new System.Windows.Forms.Label();
            this.InitValidBtn = new System.Windows.Forms.Button();
            this.InitAnnuleBtn = new System.Windows.Forms.Button();
            this.folderDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.InitFullPathLabel = new System.Windows.Forms.Label();
            this.Warning0KoLabel = new System.Windows.Forms.Label();
            this.WarningTailleLabel = new System.Windows.Forms.Label();
            this.WarningPoidsLabel = new System.Windows.Forms.Label();
            this.NbFicLabel = new System.Windows.Forms.Label();
            this.BackWorkerAnalyse = new System.ComponentModel.BackgroundWorker();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.IconRep = new System.Windows.Forms.PictureBox();
            this.IconRepCat = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.CatPanel = new System.Windows.Forms.Panel();
            this.RepPanel = new System.Windows.Forms.Panel();
            this.InitRepCat = new System.Windows.Forms.Label();
            this.InitRepTxt = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IconRep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IconRepCat)).BeginInit();
            this.CatPanel.SuspendLayout();
            this.RepPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // InitInfoLabel
            // 
            this.InitInfoLabel.AutoSize = true;
            this.InitInfoLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.InitInfoLabel.Location = new System.Drawing.Point(131, 3);
            this.InitInfoLabel.Name = "InitInfoLabel";
            this.InitInfoLabel.Size = new System.Drawing.Size(146, 20);
            this.InitInfoLabel.TabIndex = 1;
            this.InitInfoLabel.Text = "Nouveau catalogue";
            // 
            // InitInfo1Label
            // 
            this.InitInfo1Label.AutoSize = true;
            this.InitInfo1Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.InitInfo1Label.Location = new System.Drawing.Point(270, 2);
            this.InitInfo1Label.Name = "InitInfo1Label";
            this.InitInfo1Label.Size = new System.Drawing.Size(100, 13);
            this.InitInfo1Label.TabIndex = 2;
            this.InitInfo1Label.Text = "Répertoire d'images";
            // 
            // InitInfo2Label
            // 
            this.InitInfo2Label.AutoSize = true;
            this.InitInfo2Label.Location = new System.Drawing.Point(132, 25);
            this.InitInfo2Label.Name = "InitInfo2Label";
            this.InitInfo2Label.Size = new System.Drawing.Size(104, 13);
            this.InitInfo2Label.TabIndex = 3;
            this.InitInfo2Label.Text = "Premier démarrage...";
            // 
            // InitValidBtn
            // 
            this.InitValidBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.InitValidBtn.Enabled = false;
            this.InitValidBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.InitValidBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.InitValidBtn.Location = new System.Drawing.Point(249, 258);
            this.InitValidBtn.Name = "InitValidBtn";
            this.InitValidBtn.Size = new System.Drawing.Size(135, 25);
            this.InitValidBtn.TabIndex = 6;
            this.InitValidBtn.Text = "Valider";
            this.InitValidBtn.UseVisualStyleBackColor = true;
            this.InitValidBtn.Click += new System.EventHandler(this.InitValidBtn_Click);
            // 
            // InitAnnuleBtn
            // 
            this.InitAnnuleBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.InitAnnuleBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.InitAnnuleBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.InitAnnuleBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.InitAnnuleBtn.Location = new System.Drawing.Point(52, 258);
            this.InitAnnuleBtn.Name = "InitAnnuleBtn";
            this.InitAnnuleBtn.Size = new System.Drawing.Size(135, 25);
            this.InitAnnuleBtn.TabIndex = 6;
            this.InitAnnuleBtn.Text = "Annuler";
            this.InitAnnuleBtn.UseVisualStyleBackColor = true;
            this.InitAnnuleBtn.Click += new System.EventHandler(this.InitAnnuleBtn_Click);
            // 
            // InitFullPathLabel
            // 
            this.InitFullPathLabel.AutoSize = true;
            this.InitFullPathLabel.Location = new System.Drawing.Point(347, 23);
            this.InitFullPathLabel.Name = "InitFullPathLabel";
            this.InitFullPathLabel.Size = new System.Drawing.Size(71, 13);
            this.InitFullPathLabel.TabIndex = 7;
            this.InitFullPathLabel.Text = "FullPathLabel";
            this.InitFullPathLabel.Visible = false;
            // 
            // Warning0KoLabel
            // 
            this.Warning0KoLabel.AutoSize = true;
            this.Warning0KoLabel.ForeColor = System.Drawing.Color.Maroon;
            this.Warning0KoLabel.Location = new System.Drawing.Point(298, 56);
            this.Warning0KoLabel.Name = "Warning0KoLabel";
            this.Warning0KoLabel.Size = new System.Drawing.Size(124, 13);
            this.Warning0KoLabel.TabIndex = 82;
            this.Warning0KoLabel.Text = " fichier(s) invalides (0Ko).";
            this.Warning0KoLabel.Visible = false;
            // 
            // WarningTailleLabel
            // 
            this.WarningTailleLabel.AutoSize = true;
            this.WarningTailleLabel.ForeColor = System.Drawing.Color.MediumBlue;
            this.WarningTailleLabel.Location = new System.Drawing.Point(10, 56);
            this.WarningTailleLabel.Name = "WarningTailleLabel";
            this.WarningTailleLabel.Size = new System.Drawing.Size(219, 13);
            this.WarningTailleLabel.TabIndex = 80;
            this.WarningTailleLabel.Text = "fichier(s) d'une taille supérieure à 1200 pixels.";
            this.WarningTailleLabel.Visible = false;
            // 
            // WarningPoidsLabel
            // 
            this.WarningPoidsLabel.AutoSize = true;
            this.WarningPoidsLabel.ForeColor = System.Drawing.Color.MediumBlue;
            this.WarningPoidsLabel.Location = new System.Drawing.Point(10, 76);
            this.WarningPoidsLabel.Name = "WarningPoidsLabel";
            this.WarningPoidsLabel.Size = new System.Drawing.Size(198, 13);
            this.WarningPoidsLabel.TabIndex = 81;
            this.WarningPoidsLabel.Text = "fichier(s) d'un poids suppérieur à 650 Ko.";
            this.WarningPoidsLabel.Visible = false;
            // 
            // NbFicLabel
            // 
            this.NbFicLabel.AutoSize = true;
            this.NbFicLabel.ForeColor = System.Drawing.Color.Green;
            this.NbFicLabel.Location = new System.Drawing.Point(10, 10);
            this.NbFicLabel.Name = "NbFicLabel";
            this.NbFicLabel.Size = new System.Drawing.Size(0, 13);
            this.NbFicLabel.TabIndex = 83;
            this.NbFicLabel.Visible = false;
            // 
            // BackWorkerAnalyse
            // 
            this.BackWorkerAnalyse.WorkerReportsProgress = true;
            this.BackWorkerAnalyse.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BackWorkerAnalyse_DoWork);
            this.BackWorkerAnalyse.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.BackWorkerAnalyse_ProgressChanged);
            this.BackWorkerAnalyse.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BackWorkerAnalyse_RunWorkerCompleted);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Cornsilk;
            this.panel1.Controls.Add(this.InitValidBtn);
            this.panel1.Controls.Add(this.InitAnnuleBtn);
            this.panel1.Controls.Add(this.RepPanel);
            this.panel1.Controls.Add(this.CatPanel);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.InitInfoLabel);
            this.panel1.Controls.Add(this.InitInfo2Label);
            this.panel1.Controls.Add(this.InitFullPathLabel);
            this.panel1.Location = new System.Drawing.Point(6, 6);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(448, 296);
            this.panel1.TabIndex = 85;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::ZenleNix.Properties.Resources.ZA_Icon_002_256_pixels_fond_transparent;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Location = new System.Drawing.Point(3, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(64, 64);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // IconRep
            // 
            this.IconRep.BackgroundImage = global::ZenleNix.Properties.Resources.folder_directory_icon_png_25;
            this.IconRep.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.IconRep.Location = new System.Drawing.Point(399, 17);
            this.IconRep.Name = "IconRep";
            this.IconRep.Size = new System.Drawing.Size(32, 32);
            this.IconRep.TabIndex = 5;
            this.IconRep.TabStop = false;
            this.IconRep.Click += new System.EventHandler(this.IconRep_Click);
            // 
            // IconRepCat
            // 
            this.IconRepCat.BackgroundImage = global::ZenleNix.Properties.Resources.folder_directory_icon_png_25;
            this.IconRepCat.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.IconRepCat.Location = new System.Drawing.Point(399, 12);
            this.IconRepCat.Name = "IconRepCat";
            this.IconRepCat.Size = new System.Drawing.Size(32, 32);
            this.IconRepCat.TabIndex = 84;
            this.IconRepCat.TabStop = false;
            this.IconRepCat.Click += new System.EventHandler(this.IconRepCat_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(270, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Ouvrir un catalogue";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // CatPanel
            // 
            this.CatPanel.BackColor = System.Drawing.Color.PapayaWhip;
            this.CatPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CatPanel.Controls.Add(this.InitRepCat);
            this.CatPanel.Controls.Add(this.IconRepCat);
            this.CatPanel.Controls.Add(this.label1);
            this.CatPanel.Location = new System.Drawing.Point(3, 174);
            this.CatPanel.Name = "CatPanel";
            this.CatPanel.Size = new System.Drawing.Size(442, 66);
            this.CatPanel.TabIndex = 86;
            // 
            // RepPanel
            // 
            this.RepPanel.BackColor = System.Drawing.Color.PapayaWhip;
            this.RepPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.RepPanel.Controls.Add(this.InitRepTxt);
            this.RepPanel.Controls.Add(this.IconRep);
            this.RepPanel.Controls.Add(this.NbFicLabel);
            this.RepPanel.Controls.Add(this.WarningPoidsLabel);
            this.RepPanel.Controls.Add(this.InitInfo1Label);
            this.RepPanel.Controls.Add(this.WarningTailleLabel);
            this.RepPanel.Controls.Add(this.Warning0KoLabel);
            this.RepPanel.Location = new System.Drawing.Point(3, 73);
            this.RepPanel.Name = "RepPanel";
            this.RepPanel.Size = new System.Drawing.Size(442, 98);
            this.RepPanel.TabIndex = 87;
            // 
            // InitRepCat
            // 
            this.InitRepCat.BackColor = System.Drawing.SystemColors.Window;
            this.InitRepCat.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.InitRepCat.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.InitRepCat.Location = new System.Drawing.Point(13, 22);
            this.InitRepCat.Name = "InitRepCat";
            this.InitRepCat.Size = new System.Drawing.Size(380, 22);
            this.InitRepCat.TabIndex = 86;
            this.InitRepCat.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // InitRepTxt
            // 
            this.InitRepTxt.BackColor = System.Drawing.SystemColors.Window;
            this.InitRepTxt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.InitRepTxt.Location = new System.Drawing.Point(13, 29);
            this.InitRepTxt.Name = "InitRepTxt";
            this.InitRepTxt.Size = new System.Drawing.Size(380, 20);
            this.InitRepTxt.TabIndex = 84;
            this.InitRepTxt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // InitForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.ClientSize = new System.Drawing.Size(460, 309);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "InitForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "InitForm";
            this.Load += new System.EventHandler(this.InitForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IconRep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IconRepCat)).EndInit();
            this.CatPanel.ResumeLayout(false);
            this.CatPanel.PerformLayout();
            this.RepPanel.ResumeLayout(false);
            this.RepPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
