/*
 * Handles display actions on the main form. A logo picked by the user is copied into a fixed file
 * under the user's local application data folder, and its path is saved in the config. The person
 * thumbnail shows a male or female silhouette, chosen from the "ImgVignette" setting. The mouse
 * wheel over TabDonnees moves the single selection through the first-level nodes of either the
 * folder tree or the search tree. A BackgroundWorker loads search-result images, retrying once
 * before giving up. Two owner-drawn list views paint a green frame behind the selected thumbnail.
 */
using System;
using System.Collections.Generic;
using CodersLab.Windows.Controls;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data.Entity;

using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Metadata.Edm;
using System.Data.Objects;
using System.Xml.Serialization;


namespace ZenleNix
{
    public partial class BrariRio : Form
    {
        /// <summary>
        /// Static, so one list is shared by every BrariRio instance instead of belonging to a
        /// single form.
        /// </summary>
        public static List<String> ListFicIndice = new List<String>();

        #region Gestion des triggers au démarrage

        #region Gestion des triggers des images et fichiers

        #region Evènements


        private void LogoImg_Click(object sender, EventArgs e)
        {
            openFileDialog2.Filter = "Fichier image (*.png)|*.png|Fichier image (*.jpg)|*.jpg|All files (*.*)|*.*";
            openFileDialog2.FileName = "";
            // The dialog opens in the catalogue folder only when the "PathCatalogue" setting is
            // neither null nor empty; otherwise it keeps its own default directory.
            string ImagePath = Lit_Config("PathCatalogue");
            if (ImagePath != "" && ImagePath != null)
            {
                openFileDialog2.InitialDirectory = ImagePath.Trim();
            }
            DialogResult result = openFileDialog2.ShowDialog();
            if (result == DialogResult.OK)
            {
                // LastIndexOf finds the file name at the end of the full path, even when the same text
                // also appears earlier in a folder name.
                string filename = Path.GetFileName(openFileDialog2.FileName);
                int indexfile = openFileDialog2.FileName.LastIndexOf(filename);
                string originalpath = openFileDialog2.FileName.Substring(0, indexfile);
                // Every chosen logo is copied to the same file, fichiers\image_logo, under the
                // per-user application data path, so a new choice replaces the previous one.
                string path = Path.Combine(System.Windows.Forms.Application.LocalUserAppDataPath, "fichiers");
                //for delete images
                if (LogoImg.Image != null)
                {
                    // Image.FromFile keeps its source file open until the image is disposed, so
                    // the current logo is released before the copy overwrites image_logo.
                    LogoImg.Image.Dispose();
                }
                string fileImg = System.IO.Path.Combine(originalpath, filename);
                string destPathThumb = System.IO.Path.Combine(path, "image_logo");
                CopyBinaryFile(fileImg, destPathThumb, path);
                // The image is loaded from the copy, not from the user's file, so the original can
                // later be moved or deleted without affecting the logo.
                LogoImg.Image = System.Drawing.Image.FromFile(destPathThumb);
                Ecrit_Config("ImgLogo", destPathThumb);
            }
        }

        /// <summary>
        /// Copies srcfilename to destfilename in 10 KB chunks, first creating the folder path.
        /// Returns false only when the source does not exist.
        /// </summary>
        static bool CopyBinaryFile(string srcfilename, string destfilename, string path)
        {
            if (!File.Exists(srcfilename))                             //check source file
            {
                Console.WriteLine("Could not find the Source file");   // show message
                return false;                                         // return false 
            }
            // CreateDirectory does nothing if the folder already exists, so this is safe to run on
            // every copy.
            DirectoryInfo repertoire = Directory.CreateDirectory(path);                           //Create Directory
            using (Stream source = File.Open(srcfilename,FileMode.Open,FileAccess.Read))
            using (Stream destination = File.Open(destfilename,FileMode.Create))
            {
                BinaryReader br = new BinaryReader(source);//open source and destination for reading and writing respectively
                BinaryWriter bw = new BinaryWriter(destination);
                while (true)
                {
                    byte[] data = new byte[10 * 1024];                    //Read 10kb of source file
                    int readBytes = br.Read(data, 0, 10 * 1024);
                    if (readBytes <= 0)                                   //If reached EOF then break out of the loop
                        break;
                    bw.Write(data, 0, readBytes);                        //Write the bytes to the destination
                    // A read shorter than the buffer is taken as end of file. For example, a 25 KB
                    // file gives reads of 10, 10 and 5 KB, and the loop stops after writing the 5
                    // KB block.
                    if (readBytes < 10 * 1024)                            //If reached EOF then break out of the loop
                        break;
                }
                br.Close();
                br.Dispose();                                             //close source and destination
                bw.Close();
                bw.Dispose();
                source.Close();
                source.Dispose();
                destination.Close();
                destination.Dispose();
            }
            return true;                                             //success
        }

        /// <summary>
        /// Copies a file through a 1 MB buffer into outputFilePath, opened with FileShare.ReadWrite
        /// so other readers or writers of the target are not blocked.
        /// </summary>
        public static void Copy(string inputFilePath, string outputFilePath)
        {
            int bufferSize = 1024 * 1024;  //1 Mb
            using (FileStream fileStream = new FileStream(outputFilePath, FileMode.OpenOrCreate, FileAccess.Write, FileShare.ReadWrite))
            {
                using (FileStream fs = new FileStream(inputFilePath, FileMode.Open, FileAccess.Read))
                {
                    // The output is opened with OpenOrCreate, which does not truncate. Setting its
                    // length to the input's length first removes any leftover tail from a longer
                    // existing file.
                    fileStream.SetLength(fs.Length);
                    int bytesRead = -1;
                    byte[] bytes = new byte[bufferSize];

                    while ((bytesRead = fs.Read(bytes, 0, bufferSize)) > 0)
                    {
                        fileStream.Write(bytes, 0, bytesRead);
                    }
                    fs.Close();
                    fs.Dispose();
                }
                fileStream.Close();
                fileStream.Dispose();
            }
        }

        /// <summary>
        /// With Change false, it shows the silhouette stored in "ImgVignette". With Change true, it
        /// switches to the other silhouette and saves the new choice. A null setting becomes "ImgH"
        /// in both modes. Any other stored value matches no case, so the image and setting stay
        /// unchanged.
        /// </summary>
        private void Vignette_Silhouette(bool Change)
        {
            if (Change == true)
            {
                switch (Lit_Config("ImgVignette"))
                { 
                    case "ImgH":
                        VignettePersonne.BackgroundImage = global::ZenleNix.Properties.Resources.Silhouette_femme;
                        Ecrit_Config("ImgVignette", "ImgF");
                        break;
                    case "ImgF":
                        VignettePersonne.BackgroundImage = global::ZenleNix.Properties.Resources.Silhouette_homme;
                        Ecrit_Config("ImgVignette", "ImgH");
                        break;
                    case null:
                        VignettePersonne.BackgroundImage = global::ZenleNix.Properties.Resources.Silhouette_homme;
                        Ecrit_Config("ImgVignette", "ImgH");
                        break;
                }
            }
            else
            {
                switch (Lit_Config("ImgVignette"))
                {
                    case "ImgH":
                        VignettePersonne.BackgroundImage = global::ZenleNix.Properties.Resources.Silhouette_homme;
                        Ecrit_Config("ImgVignette", "ImgH");
                        break;
                    case "ImgF":
                        VignettePersonne.BackgroundImage = global::ZenleNix.Properties.Resources.Silhouette_femme;
                        Ecrit_Config("ImgVignette", "ImgF");
                        break;
                    case null:
                        VignettePersonne.BackgroundImage = global::ZenleNix.Properties.Resources.Silhouette_homme;
                        Ecrit_Config("ImgVignette", "ImgH");
                        break;
                }

            }
        }

        private void VignettePersonne_Click(object sender, EventArgs e)
        {
            // Each click switches between the male and female silhouette.
            Vignette_Silhouette(true);
        }
        #endregion

        #endregion

        #endregion

        #region Menu et menu Fichier

        #region Gestion des triggers

        #region Evènements

        private void FichierMenu_Click(Object sender, EventArgs e)
        {
            // Clicking the File menu moves keyboard focus to the folder tree.
            this.ActiveControl = arbreRepertoire;
        }

        private void OeuvreBox_Click(object sender, EventArgs e)
        {
            // Clicks are ignored until ImageValide has been set true, so the viewer only starts
            // when there is a valid image to show.
            if (ImageValide == false) return;
            Start_Show_Image();
        }
        #endregion

        #endregion
        #region Outils

        #endregion
        #endregion

        private void TabDonnees_MouseWheel(object sender, MouseEventArgs e)
            {
            // With several nodes selected, the wheel does nothing, which keeps a multi-selection
            // from being replaced by a single node.
            if (arbreRepertoire.SelectedNodes.Count > 1) return;

            //ArbreRepertoire
            if (SearchTreeView.Visible == false)
            {
                // OK wheel down
                if (e.Delta < 0)
                {
                    try
                    {
                        // The index is moved before the node is looked up. If the new index is
                        // past the last child or below zero, the indexer throws before the
                        // selection is touched, and the catch moves the index back. For example,
                        // with 5 children and index 4, wheel down tries 5, throws, and the index
                        // returns to 4.
                        ++BrariRio.ArbreHoverIndex;
                        BrariRio.ArbreHoverText = arbreRepertoire.Nodes[0].Nodes[BrariRio.ArbreHoverIndex].Text;
                        arbreRepertoire.SelectedNodes.Clear();
                        arbreRepertoire.SelectedNodes.Add(arbreRepertoire.Nodes[0].Nodes[BrariRio.ArbreHoverIndex]);
                    }
                    catch (ArgumentOutOfRangeException)
                    {
                        --BrariRio.ArbreHoverIndex;
                    }
                }
                
                // OK wheel up
                else
                {
                    try
                    {
                        --BrariRio.ArbreHoverIndex;
                        BrariRio.ArbreHoverText = arbreRepertoire.Nodes[0].Nodes[BrariRio.ArbreHoverIndex].Text;
                        arbreRepertoire.SelectedNodes.Clear();
                        arbreRepertoire.SelectedNodes.Add(arbreRepertoire.Nodes[0].Nodes[BrariRio.ArbreHoverIndex]);
                    }
                    catch (ArgumentOutOfRangeException)
                    {
                        ++BrariRio.ArbreHoverIndex;
                    }
                }
                
            }

            //Recherche elements
            else
            {
                // OK wheel down
                if (e.Delta < 0)
                {
                    try
                    {
                        ++BrariRio.SearchHoverIndex;
                        BrariRio.SearchHoverText = SearchTreeView.Nodes[0].Nodes[BrariRio.SearchHoverIndex].Text;
                        SearchTreeView.SelectedNodes.Clear();
                        SearchTreeView.SelectedNodes.Add(SearchTreeView.Nodes[0].Nodes[BrariRio.SearchHoverIndex]);
                        // In search mode, the newly selected result is also acted on at once. The
                        // folder-tree branch only changes the selection.
                        SearchTreeView_Action(true);
                    }
                    catch (ArgumentOutOfRangeException)
                    {
                        --BrariRio.SearchHoverIndex;
                    }
                }

                // OK wheel up
                else
                {
                    try
                    {
                        --BrariRio.SearchHoverIndex;
                        BrariRio.SearchHoverText = SearchTreeView.Nodes[0].Nodes[BrariRio.SearchHoverIndex].Text;
                        SearchTreeView.SelectedNodes.Clear();
                        SearchTreeView.SelectedNodes.Add(SearchTreeView.Nodes[0].Nodes[BrariRio.SearchHoverIndex]);
                        SearchTreeView_Action(true);
                    }
                    catch (ArgumentOutOfRangeException)
                    {
                        ++BrariRio.SearchHoverIndex;
                    }
                }
            }
            
        }

        private void TabDonnees_MouseHover(object sender, EventArgs e)
        {
            // Giving TabDonnees focus on hover makes the mouse wheel messages reach this control,
            // so TabDonnees_MouseWheel can handle them.
            TabDonnees.Focus();
        }
        #region Code BackgroundWorker1
        private void BackWorkerImagesSearch_DoWork(object sender, DoWorkEventArgs e)
        {
            // Get the BackgroundWorker that raised this event. 
            BackgroundWorker worker = sender as BackgroundWorker;
            // The worker expects a two-item list: the image names at index 0 and the search result
            // count at index 1. Other shapes fail the casts.
            List<object> arguments = e.Argument as List<object>;
            List<string> listitem = (List<string>)arguments[0];
            int Value1 = (int)arguments[1];
            //SetMaximum to work Value of Search number
            if (ProgBarImgSearch.InvokeRequired) ProgBarImgSearch.Invoke(new MethodInvoker(() => { ProgBarSearch_Max(Value1 + 10); }));
            else ProgBarImgSearch.Maximum = Value1+10; 
            PGImgSearchValue = 0;

            // A false result means loading failed. Progress is reset and the load is tried once
            // more. If the second try also fails, the user is told, imageList3 is emptied, and
            // Charger_Search_Viewer is skipped.
            if (Charger_Search_Images(listitem, worker, e) == false) //2nd try after big delay between last close and re-open
            {
                PGImgSearchValue = 0;
                BackWorkerImagesSearch.ReportProgress(PGImgSearchValue);
                if (Charger_Search_Images(listitem, worker, e) == false)
                {
                    String Message = "Un fichier est temporairement inaccessible.\n Veuillez relancer l'affichage des images ultérieurement en relançant la recherche.";
                    String Caption = "Affichage des images résultats de recherche";
                    DialogResult Result = JR.Utils.GUI.Forms.FlexibleMessageBox.Show(Message, Caption,MessageBoxButtons.OK,MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    imageList3.Images.Clear();
                    return;
                }
            }
            Charger_Search_Viewer();
        }

        // This event handler updates the progress. 
        private void BackWorkerImagesSearch_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Runs on the UI thread, so the bar can be updated directly here.
            ProgBarImgSearch.Value = e.ProgressPercentage;
        }

        // This event handler deals with the results of the background operation. 
        private void BackWorkerImagesSearch_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Cancelled and completed runs end the same way: the shared counter is reset and the
            // bar is hidden.
            if (e.Cancelled)
            {
                PGImgSearchValue = 0;
                ProgBarImgSearch.Hide();
            }
            else
            {
                PGImgSearchValue = 0;
                ProgBarImgSearch.Hide();
            }

        }
        #endregion

        #region Code Paint Viewer
        private void ImagesView_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            // The list view item at index i is drawn with image i of imageList1, so both
            // collections must stay in the same order.
            System.Drawing.Image img = imageList1.Images[e.ItemIndex];
            // The thumbnail sits 10 px inside the item bounds, and the frame starts 5 px before it
            // and is 10 px larger. For example, with bounds X = 100 and a 64 px image, the image
            // spans 110–174 and the frame spans 105–179, leaving a 5 px border on each side.
            int x0 = e.Item.Bounds.X + 10;
            int y0 = e.Item.Bounds.Y + 10;
            int x1 = x0 - 5;
            int y1 = y0 - 5;
            int width = img.Width + 10;
            int height = img.Height + 10;
            Rectangle cadre = new Rectangle(x1, y1, width, height);
            Rectangle imgout = new Rectangle(x0, y0, img.Width, img.Height);
            if (e.Item.Selected == true)
            {
                using (SolidBrush brushgreene = new SolidBrush(Color.PaleGreen))
                    e.Graphics.FillRectangle(brushgreene, cadre);
                using (Brush brushdarkgreen = new SolidBrush(Color.DarkGreen))
                using (Pen penToDrawWith = new Pen(brushdarkgreen, 3))
                    e.Graphics.DrawRectangle(penToDrawWith, cadre);
                e.Graphics.DrawImage(img, imgout);
            }
            else
            {
                e.Graphics.DrawImage(img, imgout);
            }
        }

        private void SearchImagesView_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            // Same layout as ImagesView_DrawItem, but it reads from imageList3, which holds the
            // search-result thumbnails.
            System.Drawing.Image img = imageList3.Images[e.ItemIndex];
            int x0 = e.Item.Bounds.X + 10;
            int y0 = e.Item.Bounds.Y + 10;
            int x1 = x0 - 5;
            int y1 = y0 - 5;
            int width = img.Width + 10;
            int height = img.Height + 10;
            Rectangle cadre = new Rectangle(x1, y1, width, height);
            Rectangle imgout = new Rectangle(x0, y0, img.Width, img.Height);
            if (e.Item.Selected == true)
            {
                using (SolidBrush brushgreene = new SolidBrush(Color.PaleGreen))
                    e.Graphics.FillRectangle(brushgreene, cadre);
                using (Brush brushdarkgreen = new SolidBrush(Color.DarkGreen))
                using (Pen penToDrawWith = new Pen(brushdarkgreen, 2))
                    e.Graphics.DrawRectangle(penToDrawWith, cadre);
                e.Graphics.DrawImage(img, imgout);
            }
            else
            {
                e.Graphics.DrawImage(img, imgout);
            }
        }
        #endregion
    }
}
