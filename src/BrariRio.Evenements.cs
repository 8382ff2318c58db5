using System;
using System.Windows.Forms;

namespace ZenleNix
{
    public partial class BrariRio : Form
    {
        private void AfficheRechercheBtn_MouseEnter(object sender, EventArgs e)
        {
        }

        private void AnnulePropBtn_MouseEnter(object sender, EventArgs e)
        {
        }

        private void Couleur2Btn_MouseEnter(object sender, EventArgs e)
        {
        }

        private void Couleur3Btn_MouseEnter(object sender, EventArgs e)
        {
        }

        private void EnregistrerBouton_Click(object sender, EventArgs e)
        {
        }

        private void Icon_Inversion_Click(object sender, EventArgs e)
        {
        }

        private void MasqueRechercheBtn_MouseEnter(object sender, EventArgs e)
        {
        }

        private void MenuApropos_Click(object sender, EventArgs e)
        {
        }

        private void PropBtn_MouseEnter(object sender, EventArgs e)
        {
        }

        private void QuitterMenu_Click(object sender, EventArgs e)
        {
        }

        private void RenommageAutomatiqueToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void SearchMargeLabel_MouseEnter(object sender, EventArgs e)
        {
        }

        private void SuppFicheBtn_Click(object sender, EventArgs e)
        {
        }

        private void TabConsult_Enter(object sender, EventArgs e)
        {
        }

        private void VsBtn_MouseEnter(object sender, EventArgs e)
        {
        }

        private void arbreRepertoire_DoubleClick(object sender, EventArgs e)
        {
        }

        private void button3_Click_1(object sender, EventArgs e)
        {
        }

        private void créationDeFichesToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void doubleClickTimer1_Tick(object sender, EventArgs e)
        {
        }

        private void doubleClickTimer2_Tick(object sender, EventArgs e)
        {
        }

        private void doubleClickTimer3_Tick(object sender, EventArgs e)
        {
        }

        private void doubleClickTimer4_Tick(object sender, EventArgs e)
        {
        }

        private void doubleClickTimer5_Tick(object sender, EventArgs e)
        {
        }

        private void doubleClickTimer6_Tick(object sender, EventArgs e)
        {
        }

        private void modificationsDeFichesToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void pauseresumeButton_Click(object sender, EventArgs e)
        {
        }

        private void ImagesView_ItemMouseHover(object sender, ListViewItemMouseHoverEventArgs e)
        {
        }

        private void SearchImagesView_ItemMouseHover(object sender, ListViewItemMouseHoverEventArgs e)
        {
        }

        private void ImagesView_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void ModifAnneeLabel_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void ModifTag1Label_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void ModifTag2Label_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void ModifTag3Label_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void ModifTag4Label_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void ModifTag5Label_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void SearchImagesView_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void arbreRepertoire_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void TabDonnees_Selecting(object sender, TabControlCancelEventArgs e)
        {
        }
    }
}
