/*
 * Checks that a single click on the red palette button closes the modal dialog with OK and reports
 * both the color name and the color.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace ZenleNix.Tests
{
    public class PaletteTests
    {
        [Fact]
        public void Un_Clic_Choisit_La_Couleur()
        {
            using (Palette_Form p = new Palette_Form(10, 10))
            {
                Outils.Plus_Tard(() => Outils.Champ<Button>(p, "RougeBtn").PerformClick());
                Assert.Equal(DialogResult.OK, p.ShowDialog());
                Assert.Equal("Rouge", p.SelectedText);
                Assert.Equal(Color.Red, p.ChoixColor);
            }
        }
    }
}
