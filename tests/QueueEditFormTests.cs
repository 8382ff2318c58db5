/*
 * Drives the queue edit dialog modally: one test edits the text and accepts, the other cancels,
 * and each checks the dialog result.
 */
using System.Windows.Forms;
using Xunit;

namespace ZenleNix.Tests
{
    public class QueueEditFormTests
    {
        [Fact]
        public void Ok_Rend_La_Nouvelle_Queue()
        {
            using (QueueEditForm q = new QueueEditForm("retouche"))
            {
                TextBox queue = Outils.Champ<TextBox>(q, "QueueTxt");
                Assert.Equal("retouche", queue.Text);
                // The edit and the click are deferred because ShowDialog blocks until the dialog
                // closes, and the text must change before accepting.
                Outils.Plus_Tard(() => { queue.Text = "recadrage"; q.AcceptButton.PerformClick(); });
                Assert.Equal(DialogResult.OK, q.ShowDialog());
                Assert.Equal("recadrage", q.SelectedText);
            }
        }

        [Fact]
        public void Annuler_Rend_Cancel()
        {
            using (QueueEditForm q = new QueueEditForm("retouche"))
            {
                Outils.Plus_Tard(() => q.CancelButton.PerformClick());
                Assert.Equal(DialogResult.Cancel, q.ShowDialog());
            }
        }
    }
}
