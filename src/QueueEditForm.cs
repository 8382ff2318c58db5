/*
 * Dialog for editing the filename tail. The constructor preloads the current tail into the text
 * box. Once the dialog closes, the caller reads SelectedText, which trims the entry, so blank
 * input gives an empty string. Enter and Escape act as OK and Annuler.
 */
using System;
using System.Windows.Forms;

namespace ZenleNix
{
    /// <summary>
    /// Saisie de la queue du nom de fichier (le texte placé avant l'extension), avant renommage.
    /// </summary>
    public partial class QueueEditForm : Form
    {
        private Label QueueLabel;
        private TextBox QueueTxt;
        private Button OkBtn;
        private Button AnnuleBtn;

        /// <summary>
        /// Renvoie la queue saisie, sans espaces autour ; "" signifie pas de queue.
        /// </summary>
        public string SelectedText { get { return QueueTxt.Text.Trim(); } }

        /// <param name="queue">Queue actuelle du nom de fichier, proposée à la modification</param>
        public QueueEditForm(string queue)
        {
            InitializeComponent();
            QueueTxt.Text = queue;
        }

        private void InitializeComponent()
        {
            this.QueueLabel = new Label();
            this.QueueTxt = new TextBox();
            this.OkBtn = new Button();
            this.AnnuleBtn = new Button();
            this.SuspendLayout();
            this.QueueLabel.Location = new System.Drawing.Point(12, 12);
            this.QueueLabel.Size = new System.Drawing.Size(320, 20);
            this.QueueLabel.Text = "Queue du nom de fichier (vide : aucune)";
            this.QueueTxt.Location = new System.Drawing.Point(12, 35);
            this.QueueTxt.Size = new System.Drawing.Size(320, 20);
            this.OkBtn.DialogResult = DialogResult.OK;
            this.OkBtn.Location = new System.Drawing.Point(176, 70);
            this.OkBtn.Size = new System.Drawing.Size(75, 25);
            this.OkBtn.Text = "OK";
            this.AnnuleBtn.DialogResult = DialogResult.Cancel;
            this.AnnuleBtn.Location = new System.Drawing.Point(257, 70);
            this.AnnuleBtn.Size = new System.Drawing.Size(75, 25);
            this.AnnuleBtn.Text = "Annuler";
            this.AcceptButton = this.OkBtn;
            this.CancelButton = this.AnnuleBtn;
            this.ClientSize = new System.Drawing.Size(344, 107);
            this.Controls.Add(this.QueueLabel);
            this.Controls.Add(this.QueueTxt);
            this.Controls.Add(this.OkBtn);
            this.Controls.Add(this.AnnuleBtn);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Queue du nom de fichier";
            this.ResumeLayout(false);
        }
    }
}
