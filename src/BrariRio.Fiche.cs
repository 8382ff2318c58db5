using System;
using System.Windows.Forms;

namespace ZenleNix
{
    public partial class BrariRio : Form
    {
        private string text_Tmp;
        private int numoeu_Tmp;

        private void Clear_Donnees_Fiche()
        {
        }

        private void Affiche_Donnees_Fiche()
        {
        }

        private void Donnees_Nulles()
        {
        }

        private void Fiche_Modif_Refresh()
        {
        }

        private void Init_Couleurs()
        {
        }

        private void Proportions_Deux_Images()
        {
        }

        private void Dim_Inversion_Visible()
        {
        }

        private void Select_Items_IMAGES_TreeView()
        {
        }

        private void Select_Items_Search_IMAGES_TreeView()
        {
        }

        private void Ensure_Visible_Arbrerepertoire(int index)
        {
        }

        private void arbreRepertoire_Icones_Multiselect()
        {
        }

        private void Icon_Annule_Filtre(object sender, EventArgs e)
        {
        }

        private void Choix_Couleurs_Btn(object sender, EventArgs e)
        {
        }
    }
}
