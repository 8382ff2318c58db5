/*
 * Progress window updated from worker code. Each Set* call wraps its change in an action, and
 * Sur_Thread_UI posts that action to the synchronization context captured at construction. When no
 * context was present, it runs the action at once on the calling thread.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace ZenleNix
{
    /// <summary>
    /// Fenêtre d'attente : deux libellés et une barre de progression, mis à jour depuis un
    /// BackgroundWorker. Les appels Set* sont repassés dans l'ordre au thread qui a créé la
    /// fenêtre, même avant que sa fenêtre n'existe.
    /// </summary>
    public partial class frmWaitForm : Form
    {
        private Label ChargeLabel;
        private Label EtapeLabel;
        private ProgressBar progressBar1;
        private readonly SynchronizationContext uiContext;

        public frmWaitForm()
        {
            InitializeComponent();
            // Read after InitializeComponent on the thread that builds the form, so later posts
            // from worker threads come back to that thread in order.
            uiContext = SynchronizationContext.Current;
        }

        private void Sur_Thread_UI(Action action)
        {
            if (uiContext == null) action();
            else uiContext.Post(_ => action(), null);
        }

        public void SetMaximum(int maximum)
        {
            Sur_Thread_UI(() => { progressBar1.Maximum = maximum; });
        }

        public void SetChargeLabel(string texte)
        {
            Sur_Thread_UI(() => { ChargeLabel.Text = texte; });
        }

        public void SetEtapeLabel(string texte)
        {
            Sur_Thread_UI(() => { EtapeLabel.Text = texte; });
        }

        public void SetProgressBarValue(int valeur)
        {
            // The clamp uses the bar's range when the posted action runs, so an earlier SetMaximum
            // is already applied. For example, with Maximum 100, a value of 150 becomes 100 and -5
            // becomes Minimum.
            Sur_Thread_UI(() => { progressBar1.Value = Math.Max(progressBar1.Minimum, Math.Min(valeur, progressBar1.Maximum)); });
        }

        private void InitializeComponent()
        {
            this.ChargeLabel = new Label();
            this.EtapeLabel = new Label();
            this.progressBar1 = new ProgressBar();
            this.SuspendLayout();
            this.ChargeLabel.Location = new System.Drawing.Point(12, 9);
            this.ChargeLabel.Size = new System.Drawing.Size(360, 20);
            this.ChargeLabel.Text = "Chargement...";
            this.EtapeLabel.Location = new System.Drawing.Point(12, 32);
            this.EtapeLabel.Size = new System.Drawing.Size(360, 20);
            this.progressBar1.Location = new System.Drawing.Point(12, 58);
            this.progressBar1.Size = new System.Drawing.Size(360, 23);
            this.ClientSize = new System.Drawing.Size(384, 93);
            this.Controls.Add(this.ChargeLabel);
            this.Controls.Add(this.EtapeLabel);
            this.Controls.Add(this.progressBar1);
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Veuillez patienter";
            this.ResumeLayout(false);
        }
    }
}
