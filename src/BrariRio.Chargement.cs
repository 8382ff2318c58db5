/*
 * Loads a catalogue of .jpg files and its database rows into the main form, and starts the program
 * as a single instance. ChargerArbre builds a tree of the folder's files and tags each node with a
 * six-digit number taken from the part of the name before the first underscore.
 * Check_Uncheck_Fiches then matches each row of the Items table against those tags, marking
 * matches with icon 0 and adding icon-3 nodes for rows that have no file. Other methods decode
 * each file into a padded 150×150 thumbnail in an image list, some inside background workers that
 * report progress, and then fill a list view from that list. OeuvreBox shows one image scaled and
 * centred in a 400×450 area. The small public helpers at the end each call themselves again
 * through Invoke when used off the UI thread, so worker code can change controls through them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Drawing.Drawing2D;
using ZenleNix;
using ZenleNix.Properties;

using System.Data;
using System.IO;
using CodersLab.Windows.Controls;
using System.Data.SQLite;
using System.Data.SqlClient;
using System.Data.Common;
using System.ComponentModel;
using System.Data.Entity;
using System.Threading;


namespace ZenleNix
{
public partial class BrariRio : Form
{
///////////////////////////
//   MUTEX
///////////////////////////
        [STAThread]
        static void Main()
		{
			// The "Global\" prefix makes the mutex name visible across all sessions on the
			// machine, so a second launch by another user is also refused. The mutex object stays
			// alive until Application.Run returns because of the using block.
			using (System.Threading.Mutex mutex = new System.Threading.Mutex(false, "Global\\" + APP_UNIQUE_ID))
			{
				// A zero timeout makes this a non-blocking test: false means another process
				// already owns the mutex, so that launch only shows the message and exits.
				if (!mutex.WaitOne(0, false))
				{
			        MessageBox.Show("ZenleNix est déja démarré.");
				}else{	
					GC.Collect();
					Application.EnableVisualStyles();
					// Run blocks until the form closes, and the mutex acquired above is held for
					// that whole time.
					Application.Run(new BrariRio());
				} 
			} 
		}
//
//////////////////////////


        //////////////////////////
        //   ARBRE CHARGEMENT
        /////////////////////////

         

        private void ChargerArbre(string directory){
            // Builds one root node named after the folder, with a child node for each .jpg file.
            // It then tags every child with its catalogue number in six-digit form. Each file
            // moves PGValue forward twice, once when it is read and once when it is tagged, so the
            // progress maximum has to allow for both passes.
            int xIndex;
            try{
                // The sort compares full paths as strings, so "10_a.jpg" comes before "2_b.jpg";
                // the tree order is alphabetical, not numeric.
                string [] fileEntries = Directory.GetFiles(directory,"*.jpg");
                TreeNode newNode = new TreeNode(Path.GetFileName(directory));
                //-- Tri des entrées
                Array.Sort(fileEntries);
                                
                //-- Creation de chaque node
                foreach (string fileName in fileEntries){
                    // ReportProgress only posts to the worker's progress handler; PGValue keeps
                    // counting across both loops of this method.
                    PGValue++;
                    BackWorkerLoad.ReportProgress(PGValue);
                    var file = Path.GetFileName(fileName);  
                    newNode.Nodes.Add(new TreeNode(file));}
                    
                //-- Ajout au TreeView
				if (arbreRepertoire.InvokeRequired)
					arbreRepertoire.Invoke((MethodInvoker) delegate { Add_NewNode(newNode);});
				else
					arbreRepertoire.Nodes.Add(newNode);
            
            
            } catch (Exception e){MessageBox.Show("erreur de lecture",e.ToString());}
            
            /// Creation de la référence
            foreach (TreeNode node in arbreRepertoire.Nodes[0].Nodes){ 
                // This loop runs after the root was added to the tree, whether directly or through
                // Add_NewNode, so Nodes[0] is the root just built.
                PGValue++;
                BackWorkerLoad.ReportProgress(PGValue);

               // Example: "000042_Vase.jpg" gives 42, tagged "000042"; a name with no leading
               // number gives -1, which the format turns into "-000001", and that never matches a
               // database reference.
               xIndex = ExtractNumRefCatalogue(node.Text); 
                node.Tag=string.Format("{0:000000}",xIndex);
            }
        }
        
        
        /// <summary>
        /// Returns the integer in front of the first underscore, or -1 when there is no underscore
        /// or that prefix is not a valid int.
        /// </summary>
        private int ExtractNumRefCatalogue(string Entete){

            int xUnderScore = Entete.IndexOf("_");
            string Recherche;
            
            if (xUnderScore >-1){
               Recherche=Entete.Substring(0, xUnderScore);
            } else {return -1;}

            
            bool estEntier;
            int value;
                
                // TryParse uses int rules: "12_x" gives 12, a prefix of "-5" gives -5, and a
                // prefix too large for an int fails and leads to -1.
                estEntier = int.TryParse(Recherche, out value);
                
                if (estEntier==true){
                    return value;
                }else{
                return -1;
                }
        }
        
        //////////////////////////
        //   IMAGES CHARGEMENT
        /////////////////////////

        private bool isImg(string chaine)
        {bool test=false;

        // The extension test is case-sensitive and accepts only all-lower or all-upper forms:
        // "a.JPG" passes, while "a.Jpg" and "a.jpeg" do not.
        if (chaine.EndsWith(".jpg")|| chaine.EndsWith(".JPG") || 
            chaine.EndsWith(".gif") || chaine.EndsWith(".GIF")| chaine.EndsWith(".tiff") ||
            chaine.EndsWith(".TIFF")| chaine.EndsWith(".png") || chaine.EndsWith(".PNG")) test= true;
        
        return test;}
        
        //           IMAGES CHARGEMENT PARTIE 1
        //////////////////////////
        private void Charger_Image_Invalide(){Console.WriteLine("Charger_Image_Invalide");
            // Shows the built-in missing-image picture in OeuvreBox, disposing the previous image
            // first. It uses the same sizing and centring rules as Charger_Image.
            if(OeuvreBox.Image != null){OeuvreBox.Image.Dispose();GC.Collect();}
        
                Image imageManquante = Resources.Image_manquante_450px_1;
                int pxHeight = imageManquante.Height;
                int pxWidth = imageManquante.Width;
    
                // Sizing rule: if the width is between 2/3 and 8/9 of the height, or below 2/3 of
                // it, the height is set to 450 and the width scaled to match. Otherwise the image
                // is wide, so the width is set to 400 and the height scaled. Example: 300×450
                // gives 300×450, while 600×400 gives 400×266 after integer division.
                if (pxWidth >= pxHeight /1.5){
                    if (pxWidth <= pxHeight /1.125){
                        OeuvreBox.Height = 450;
                        OeuvreBox.Width = (OeuvreBox.Height * pxWidth)/pxHeight;

                        }else{
                            OeuvreBox.Width = 400;
                            OeuvreBox.Height = (OeuvreBox.Width * pxHeight)/pxWidth;
                        }
                    } else {
                            OeuvreBox.Height= 450;
                            OeuvreBox.Width = (OeuvreBox.Height * pxWidth)/pxHeight;
                            }
    
                OeuvreBox.Image = imageManquante;
                // Centres the box in a 400×450 area: a 400×266 box goes to (0, 92), a 300×450 box
                // to (50, 0).
                OeuvreBox.Location = new Point((400-OeuvreBox.Width)/2,(450-OeuvreBox.Height)/2);
    
        }
        
        /// <summary>
        /// Loads one image file into OeuvreBox. The box stays hidden while the image is read and
        /// resized, and an empty name leaves the current image in place. Access denied clears the
        /// box, while I/O errors and data that cannot be decoded (ArgumentException) show the
        /// missing-image placeholder.
        /// </summary>
        private void Charger_Image(string nomFichier){Console.WriteLine("Charger_Image");
        
        //-- Mode image normale
            OeuvreBox.Hide();
            // An empty string skips all loading, but the box is still shown again at the end.
            if (nomFichier.Length != 0){

               FileStream objFs = null;
               try{
                //--Evite tout bloquage
                objFs = new FileStream(nomFichier,FileMode.Open,FileAccess.Read,FileShare.ReadWrite);
                    
                //--Mémoire
                if(OeuvreBox.Image != null){OeuvreBox.Image.Dispose();GC.Collect();}        
    
                // Image.FromStream throws ArgumentException when the bytes are not a decodable
                // image, which leads to the placeholder path.
                Image MyImg = Image.FromStream(objFs);
                
                int pxHeight = MyImg.Height;
                int pxWidth = MyImg.Width;
    
                if (pxWidth >= pxHeight /1.5){
                    if (pxWidth <= pxHeight /1.125){
                        OeuvreBox.Height = 450;
                        OeuvreBox.Width = (OeuvreBox.Height * pxWidth)/pxHeight;

                        }else{
                            OeuvreBox.Width = 400;
                            OeuvreBox.Height = (OeuvreBox.Width * pxHeight)/pxWidth;
                        }
                    } else {
                            OeuvreBox.Height= 450;
                            OeuvreBox.Width = (OeuvreBox.Height * pxWidth)/pxHeight;
                            }
    
                // A copy that no longer reads from the stream, which is closed below
                OeuvreBox.Image = new Bitmap(MyImg);
                // The source image can be disposed here because OeuvreBox now holds its own Bitmap
                // copy.
                MyImg.Dispose();
                OeuvreBox.Location = new Point((400-OeuvreBox.Width)/2,(450-OeuvreBox.Height)/2);
                objFs.Close();
                objFs.Dispose();
                
               }
               catch (UnauthorizedAccessException) {OeuvreBox.Image=null;}
               catch (IOException) {if(objFs != null){objFs.Close();}Charger_Image_Invalide();}
               catch (ArgumentException) {if(objFs != null){objFs.Close();}Charger_Image_Invalide();}
                
            }

        // Reached on every path that does not throw, including the catch branches, so the box does
        // not stay hidden.
        OeuvreBox.Show();
        }
        
        
        
        private void modeDiapo(){}


       
        
        
       private void buttonSuivant_Click(object sender, EventArgs e)
        {
        }

        private void buttonPrecedente_Click(object sender, EventArgs e)
        {
        }

        private void menuItem1_Click(object sender, EventArgs e){
        }

   
        private void menuItem4_Click(object sender, EventArgs e){
        }

        private void menuItem2_Click(object sender, EventArgs e){
            }

        

        private void montrerContextMenu(object sender, System.Windows.Forms.MouseEventArgs e){
        }
        
        private void menuItem7_Click(object sender, EventArgs e){
            
        }
        
        
        ///////////////////////
        //   CHARGER SEARCH TAB
        ///////////////////////
        
        private static string GetConnectionString() {
            // To avoid storing the connection string in your code,
            // you can retrive it from a configuration file.
            return Properties.Settings.Default.artcollectionConnectionString; 
        }
        
        
        //           Chargement des images 
        //////////////////////////////////////
    
        
public Image GetReducedImage(int width, int height, Image resourceImage)
{
    try
    {
        // Scales to exactly width×height without keeping the aspect ratio. The abort callback
        // always returns false, so scaling never stops early, and any failure returns null, which
        // callers must handle.
        return resourceImage.GetThumbnailImage(width, height, () => false, IntPtr.Zero);
    }
    catch (Exception)
    {
        return null;
    }
}     
       
        
public Image Padding_Reduce_Image(Image image, Color backColor, int height, int width) 
{
    // Pads the image to a square of backColor with its longer side as the edge, then scales that
    // square to a thumbnail, so the aspect ratio is kept. The caller still owns the input image,
    // and the result is null if thumbnail creation fails.
    var maxSide = Math.Max(image.Height, image.Width);
    var squareSize = new Size(maxSide, maxSide);

    var squareImage = new Bitmap(squareSize.Width, squareSize.Height);
    using (var graphics = Graphics.FromImage(squareImage))
    {
        using (var brush = new SolidBrush(backColor))
            graphics.FillRectangle(brush, 0, 0, squareSize.Width, squareSize.Height);
        // Example: a 300×200 image sits in a 300×300 square at (0, 50). At 150×150 it becomes a
        // 150×100 picture with 25-pixel bands above and below.
        graphics.DrawImage(image, squareSize.Width / 2 - image.Width / 2, squareSize.Height / 2 - image.Height / 2, image.Width, image.Height);
    }


    
try
    {
        // The thumbnail is a separate image, so disposing the temporary square in finally does not
        // affect what is returned.
        return squareImage.GetThumbnailImage(width, height, () => false, IntPtr.Zero);
    }
    catch (Exception)
    {
        return null;
    }
    finally
    {
        squareImage.Dispose();
    }

}







public static Bitmap ConvertTo24bpp(System.Drawing.Image img)
{
    // Redraws the image onto a new 24-bit RGB bitmap, which has no alpha channel, so any
    // transparency is lost. The caller owns the returned bitmap.
    var bmp = new System.Drawing.Bitmap(img.Width, img.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
    using (var gr = System.Drawing.Graphics.FromImage(bmp))
        gr.DrawImage(img, new System.Drawing.Rectangle(0, 0, img.Width, img.Height));
    
    return bmp;
}
        
        
        
private void PauseWorker()
{
    _busy.Reset();
}

private void ResumeWorker()
{
    _busy.Set();
}
        
///////////////////////
//   CHARGER IMAGELIST ecran principal
/////////////////////// 
      
    private void Chargement_Images(string LePath, int LaValue1,int ImgH, int ImgW){

        
        // Builds the main list view's thumbnails synchronously on the calling thread, with
        // ProgBarImg advancing by one per file. Each image is keyed by its full path. An
        // IOException stops the whole load, empties the image list and leaves the progress bar
        // visible.
        System.GC.Collect();
        
        string directory = LePath;
        int value1 = LaValue1;
        
        ProgBarImg.Value = 0;
        // Value goes up once per .jpg file and must not pass Maximum, so the folder may hold at
        // most LaValue1 + 10 such files.
        ProgBarImg.Maximum = value1+10;
        PGImgValue = 0;
    
            imageList1 = new ImageList();
            ImagesView.Clear();
            ImagesView.LargeImageList = imageList1;
            ImagesView.View = View.LargeIcon;
            
            // Size takes the width first, so ImgH sets the width and ImgW the height of every
            // icon.
            imageList1.ImageSize = new Size(ImgH,ImgW);
            try{
                //-- Creation de la liste d'images sécurisée par une exception
                string [] fileEntries = Directory.GetFiles(directory,"*.jpg");
						    string [] folderEntries = Directory.GetDirectories(directory);
						    TreeNode newNode = new TreeNode(Path.GetFileName(directory));
				    
				    //-- Tri des entrées
				    Array.Sort(fileEntries);
            
            
            
            Color backColor = new Color();
            backColor = Color.Transparent;
            
            foreach (string fileName in fileEntries){  
                
                // The stream is opened outside the inner try, so a locked or unreadable file
                // raises IOException into the outer catch and ends the loop.
                FileStream objFs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                                
                if(objFs.Length > 0 )
                {    
                    try{
                    // Create new bitmap
                    Bitmap originalImage = new Bitmap(objFs);

                    // Decoded files are padded to 150×150 while placeholders use ImgH×ImgW; the
                    // image list then scales both to its ImageSize.
                    Image resizedImage = Padding_Reduce_Image(originalImage, backColor, 150, 150); //You can set specefic height as well (e.g. 50, 80, ...) and  Image.GetThumbnailImageAbort
                    originalImage.Dispose();

                    imageList1.Images.Add(fileName,resizedImage);
                    // A file that cannot be decoded gets the placeholder too
                    }catch(ArgumentException){imageList1.Images.Add(fileName, Padding_Reduce_Image(Resources.Image_manquante_450px_1,backColor ,ImgH,ImgW));}
                    ListViewItem itemImg = new ListViewItem();
                    // Each item points at the image added just before it, so items and images stay
                    // in the same order, placeholders included.
                    itemImg.ImageIndex = imageList1.Images.Count-1;
                    
                    //LISTVIEW      
                    ImagesView.Items.Add(itemImg);
                    }else{
                        imageList1.Images.Add(fileName, Padding_Reduce_Image(Resources.Image_manquante_450px_1,backColor ,ImgH,ImgW));
                        
                        ListViewItem itemImg = new ListViewItem();
                        itemImg.ImageIndex = imageList1.Images.Count-1;
                        
                        //LISTVIEW      
                        ImagesView.Items.Add(itemImg);
                    }
                    objFs.Close();
                    objFs.Dispose();
                    
                    ProgBarImg.Value = ProgBarImg.Value+1;}
            
            } catch(IOException){MessageBox.Show("Un fichier n'est temporairement pas accessible. Veuillez relancer l'affichage des images ultérieurement.");imageList1.Images.Clear();return;}
            // Reached only when every file was processed; the IOException path returns before
            // this.
            ProgBarImg.Hide();
        }
        
        
        //           Chargement des images Ecran search
        //////////////////////////////////////
        
   
    
    
    private bool Charger_Search_Images(List<string> Liste, System.ComponentModel.BackgroundWorker worker, System.ComponentModel.DoWorkEventArgs e)
        {
        // Worker-side thumbnail load for a given list of paths into a new 16-bit imageList3.
        // Returns false after an IOException, which also empties the list. Returns true when it
        // finishes or is cancelled; on cancel it sets e.Cancel and leaves the images loaded so
        // far.
        System.GC.Collect();       

            imageList3 = new ImageList();
            imageList3.ColorDepth = ColorDepth.Depth16Bit;
            
            

            try{
                
                Color backColor = new Color();
                backColor = Color.Transparent;
                
                string nomFichier;
            foreach (string fileName in Liste){ 
             
             
                FileStream objFs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                
                 nomFichier=Path.GetFileName(fileName);
             
             
            // Cancellation is read from BackWorkerImagesSearch, not from the worker argument, and
            // is checked only after the next file has been opened.
            if (BackWorkerImagesSearch.CancellationPending && BackWorkerImagesSearch.IsBusy)
            { 
                e.Cancel = true;
                objFs.Close();
                return true;
            }

                if(objFs.Length > 0 )
                {    
                    try{
                    // Create new bitmap
                    Bitmap originalImage = new Bitmap(objFs);
                    

                    Image resizedImage = Padding_Reduce_Image(originalImage, backColor, 150, 150); 
                    originalImage.Dispose();
                    
                    // Good images are keyed by file name only, while zero-length files and files
                    // that cannot be decoded are keyed by the full path. The viewer tooltips show
                    // these keys as they are.
                    imageList3.Images.Add(nomFichier,resizedImage);
                    }catch(ArgumentException){imageList3.Images.Add(fileName, Resources.Image_manquante_450px_1);}
                    
                    }else{
                    
                        imageList3.Images.Add(fileName, Resources.Image_manquante_450px_1);
                        
                    }
                
                    
                    objFs.Close();
                    objFs.Dispose();
                    
                    

                    // PGImgSearchValue is not reset in this method, so the caller has to zero it
                    // before each run for the progress to start at 0.
                    PGImgSearchValue = PGImgSearchValue+1;
                    BackWorkerImagesSearch.ReportProgress(PGImgSearchValue);
            }
            }catch(IOException){Console.WriteLine("Charger_Search_Images -- Pb Accès file"); imageList3.Images.Clear();return false;}

// True here means every path was processed without an IOException.
return true;

        }
        
        
        //           Chargement des images pour faire les miniatures
        //////////////////////////////////////  
private bool ChargerImagelist(string directory, System.ComponentModel.BackgroundWorker worker, System.ComponentModel.DoWorkEventArgs e){
        // Worker-side version of the folder load. It fills a new 16-bit imageList1 from the sorted
        // .jpg files without creating list items; ChargerViewer creates those afterwards. There is
        // no cancellation check. It returns false, with the list emptied, after an IOException.
        System.GC.Collect();       

            imageList1 = new ImageList();
            imageList1.ColorDepth = ColorDepth.Depth16Bit;
            
            try{
                //-- Creation de la liste d'images sécurisée par une exception
                string [] fileEntries = Directory.GetFiles(directory,"*.jpg");
						    string [] folderEntries = Directory.GetDirectories(directory);
						    TreeNode newNode = new TreeNode(Path.GetFileName(directory));
				    
				    //-- Tri des entrée
				    Array.Sort(fileEntries);
            
                
                Color backColor = new Color();
                backColor = Color.Transparent;
                
                string nomFichier;
            foreach (string fileName in fileEntries){ 
             
             
                FileStream objFs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                
                 nomFichier=Path.GetFileName(fileName);
             
                if(objFs.Length > 0 )
                {    
                    try{
                    // Create new bitmap
                    Bitmap originalImage = new Bitmap(objFs);

                    Image resizedImage = Padding_Reduce_Image(originalImage, backColor, 150, 150); 
                    originalImage.Dispose();

                    imageList1.Images.Add(nomFichier,resizedImage);
                    // A file that cannot be decoded gets the placeholder, as a zero-length one does
                    }catch(ArgumentException){imageList1.Images.Add(fileName, Resources.Image_manquante_450px_1);}
                
                }else{
                    
                        imageList1.Images.Add(fileName, Resources.Image_manquante_450px_1);
                        
                    }
                
                    
                    objFs.Close();
                    objFs.Dispose();
                    
                    
                    // PGImgValue continues from its current value; only Chargement_Images resets
                    // it to 0.
                    PGImgValue = PGImgValue+1;
                    BackWorkerImage.ReportProgress(PGImgValue);
            }
            }catch(IOException){Console.WriteLine("Charger_Images -- Pb Accès file"); imageList1.Images.Clear();return false;}
  
            return true;
 }
    
        //           ecran search Viewer
        //////////////////////////////////////
        
private void Charger_Search_Viewer(){
            // Binds imageList3 to the search view, marshalling to the UI thread when needed. It
            // then adds one item per image, in list order, with the image key as tooltip: a file
            // name for decoded images, a full path for placeholders.
            SearchImagesView.Clear();
            SearchImagesView.View = View.LargeIcon;
            imageList3.ImageSize = new Size(150,150);
            SearchImagesView.View = View.LargeIcon;
            
            if (SearchImagesView.InvokeRequired) 
            		    SearchImagesView.Invoke(new MethodInvoker(delegate { imageList3.ImageSize = new Size(150,150);}));
            
            if (SearchImagesView.InvokeRequired)
            		    SearchImagesView.Invoke(new MethodInvoker(delegate { SearchImageView_List(imageList3);}));
            else
            		    SearchImagesView.LargeImageList = imageList3;
            

            for (int i = 0; i < imageList3.Images.Count;i++){
                
                ListViewItem itemImg = new ListViewItem();
                itemImg.ImageIndex = i;
                // ImageKey and ImageIndex are mutually exclusive on a ListViewItem, so setting the
                // key here replaces the index set just above.
                itemImg.ImageKey = imageList3.Images.Keys[i];
                itemImg.ToolTipText = itemImg.ImageKey; 
                
                if (SearchImagesView.InvokeRequired) 
            		        SearchImagesView.Invoke(new MethodInvoker(delegate { SearchImagesView_Add(itemImg);}));
			          else
                        SearchImagesView.Items.Add(itemImg);
            }
}

        //           Chargement des images pour les mettre dans Viewer
        ////////////////////////////////////// 
private void ChargerViewer(){
            // Adds one item per image of imageList1 to ImagesView, in list order. This method does
            // not bind the list to the view, so ImagesView must already use imageList1 as its
            // LargeImageList, for instance through ImageView_Large.
            ImagesView.Clear();
            ImagesView.View = View.LargeIcon;
            imageList1.ImageSize = new Size(150,150);
            ImagesView.View = View.LargeIcon;
            
            if (ImagesView.InvokeRequired) 
            		    ImagesView.Invoke(new MethodInvoker(delegate { imageList1.ImageSize = new Size(150,150);}));
            

            for (int i = 0; i < imageList1.Images.Count;i++){
                
                ListViewItem itemImg = new ListViewItem();
                itemImg.ImageIndex = i;
                itemImg.ImageKey = imageList1.Images.Keys[i];
                itemImg.ToolTipText = itemImg.ImageKey; 
                
                if (ImagesView.InvokeRequired) 
            		        ImagesView.Invoke(new MethodInvoker(delegate { ImageView_Add(itemImg);}));
			          else
                        ImagesView.Items.Add(itemImg);
            }}
        
        
        
        ///////////////////////
        //   BACKGROUND WORKER
        ///////////////////////
      

    private void Check_UnCheck_UneFiche(){        
        // Re-marks with icon 0 any node whose tag equals CleCatalogue in six-digit form, looking
        // only at the nodes around IndexMemoNode instead of the whole tree.
        string RefCheck=string.Format("{0:000000}",CleCatalogue);
        int index = IndexMemoNode;
        int incrPlus = 5, incrMoins = 5;
        
        if (index <5) incrMoins = index;
        // The window runs from index - incrMoins to index + incrPlus - 1. Example with 100 nodes:
        // index 2 checks 0 to 6, index 50 checks 45 to 54, and index 98 checks 93 to 99.
        if(index> arbreRepertoire.Nodes[0].Nodes.Count - 5) incrPlus = arbreRepertoire.Nodes[0].Nodes.Count - index;
        
        for (int i = index - incrMoins; i < index + incrPlus; i++ ){
            // Any failure, such as a node without a tag, ends the whole scan rather than just
            // skipping that node.
            try{
                if (arbreRepertoire.Nodes[0].Nodes[i].Tag.ToString() == RefCheck){
                    arbreRepertoire.Nodes[0].Nodes[i].ImageIndex = 0;
                    arbreRepertoire.Nodes[0].Nodes[i].SelectedImageIndex = 0;
                }
            }catch (Exception){return; }
        }}

        
    /// <summary>
    /// Rebuilds the tree from the folder: it clears the tree, builds the nodes, then renames the
    /// root to the full path and expands it. Check_Uncheck_Fiches relies on the root it leaves at
    /// Nodes[0].
    /// </summary>
    private void Chargement_Listes_Catalogue(string monPath){
            Console.WriteLine("Chargement_Listes_Catalogue");
            
            //--Arbre chargement
            if (arbreRepertoire.InvokeRequired) 
            		    arbreRepertoire.Invoke(new MethodInvoker(delegate { Treeview_Clear();}));
			      else
                        arbreRepertoire.Nodes.Clear();
                        

            // Runs on the calling thread; ChargerArbre marshals only the root insertion itself.
            ChargerArbre(monPath);
           
            if (arbreRepertoire.InvokeRequired) 
            		    arbreRepertoire.Invoke(new MethodInvoker(delegate { Treeview_Show(monPath);}));
			      else{
            arbreRepertoire.Nodes[0].Text = monPath;
            arbreRepertoire.ExpandAll();} 
                   
    }
        
    
    /// <summary>
    /// Matches every row of the Items table to the tree by its six-digit reference. Matches get
    /// icon 0; a row with no node gets a new icon-3 node named with its reference, and it is
    /// counted as missing. The method then writes the totals to CountLabel and gives the root icon
    /// 2.
    /// </summary>
    private void Check_Uncheck_Fiches(){   Console.WriteLine("Check_Uncheck_Fiches");
        try{
                    string RefCheck;
                    int NbFichiersManquant=0,value1 =0;     
                    bool flagFind;

    
        foreach (DataRow row in artcollectionDataSet.Tables["Items"].Rows){
            // Progress is reported here only when FlagSequence is false.
            if (FlagSequence == false){
                PGValue++;
                BackWorkerLoad.ReportProgress(PGValue);}
    
            RefCheck=string.Format("{0:000000}",row[0]);
    
            value1=0;
            flagFind = false;
    
    
        //-- Recherche de "n catalogue" 
            int Recherche = 0;
    
                // int.Parse needs row[0] to be numeric. Otherwise the FormatException leaves the
                // method, since the catch below only handles ArgumentOutOfRangeException.
                Recherche = int.Parse(row[0].ToString());
    
            for (int i = 0; i < arbreRepertoire.Nodes[0].Nodes.Count; i++){
                    try{
                        if (arbreRepertoire.Nodes[0].Nodes[i].Tag.ToString() == RefCheck)
                            {
    	                        if (arbreRepertoire.InvokeRequired) 
            		                    arbreRepertoire.Invoke(new MethodInvoker(delegate { Image_TreeNodes(i);}));
			                          else{
    	                            arbreRepertoire.Nodes[0].Nodes[i].ImageIndex = 0;
                                arbreRepertoire.Nodes[0].Nodes[i].SelectedImageIndex = 0;}
    
                                flagFind = true;
                                value1 = i;
                            }
                        // The scan stops at the third node after the latest match, so duplicates
                        // sitting next to each other still get marked. Example: a match at 10 that
                        // is followed by no other match stops the scan at 13.
                        if (flagFind==true)
                            if ( i> value1 +2)
                                break;
                        }catch(Exception){}
            }
                        
    
                //-- Vérif si aucune image
                if (flagFind == false){
                    // A DBNull title turns into "" through ToString, so it takes the "T{}" branch.
                    // Example: reference 42 with title "Vase" adds "000042_Vase", and reference 42
                    // with no title adds "000042_T{}".
                    if(row[1]!=null && row[1].ToString() !="") 
                        {
                        if (arbreRepertoire.InvokeRequired) 
            		                        arbreRepertoire.Invoke(new MethodInvoker(delegate { Add_Nodes(RefCheck+"_"+row[1],RefCheck);}));
			                         else{
                                arbreRepertoire.Nodes[0].Nodes.Add(RefCheck+"_"+row[1]);
                                //On rajoute le numero catalogue dans le tag
                                arbreRepertoire.Nodes[0].LastNode.Tag = RefCheck;
                                arbreRepertoire.Nodes[0].LastNode.ImageIndex = 3;
                                arbreRepertoire.Nodes[0].LastNode.SelectedImageIndex = 3;}
                        
                        }else{
                            if (arbreRepertoire.InvokeRequired) 
            		                        arbreRepertoire.Invoke(new MethodInvoker(delegate { Add_Nodes(RefCheck+"_"+"T{}",RefCheck);}));
			                         else{
                        
                            arbreRepertoire.Nodes[0].Nodes.Add(RefCheck+"_"+"T{}");
                            arbreRepertoire.Nodes[0].LastNode.Tag = RefCheck;
                            arbreRepertoire.Nodes[0].LastNode.ImageIndex = 3;
                            arbreRepertoire.Nodes[0].LastNode.SelectedImageIndex = 3;}}
    
                    // Each new placeholder also goes into Nodes.Count, so the total shown below
                    // includes the missing files.
                    NbFichiersManquant = NbFichiersManquant+1;
    
    }}   
    
            // Example: 10 nodes, 3 of them added above, gives "10 élément(s), dont 3 fichier(s)
            // manquant(s)"; with none missing it gives just "10 élément(s)".
            if (CountLabel.InvokeRequired)
            CountLabel.Invoke(new MethodInvoker(delegate
            {if (NbFichiersManquant > 0) 
                 {CountLabel_Value( arbreRepertoire.Nodes[0].Nodes.Count.ToString()+" élément(s), dont "+ NbFichiersManquant.ToString() +" fichier(s) manquant(s)");
                 } else{CountLabel_Value( arbreRepertoire.Nodes[0].Nodes.Count.ToString()+" élément(s)");}
    
            })); else{if (NbFichiersManquant > 0) 
                 {CountLabel.Text = arbreRepertoire.Nodes[0].Nodes.Count+" élément(s), dont "+ NbFichiersManquant +" fichier(s) manquant(s)";
                 } else{CountLabel.Text = arbreRepertoire.Nodes[0].Nodes.Count+" élément(s)";}}
             
         } catch (System.ArgumentOutOfRangeException){Console.WriteLine("pof");}
    
            // Runs after the catch as well, so the root icon is set even when a row lookup ran out
            // of range.
            if (arbreRepertoire.InvokeRequired) 
            		    arbreRepertoire.Invoke(new MethodInvoker(delegate { Image_TreeRoot();}));
			      else{
            arbreRepertoire.Nodes[0].ImageIndex = 2;
            arbreRepertoire.Nodes[0].SelectedImageIndex = 2;} 
        
                }
        
    /// <summary>
    /// This and the helpers below share one pattern: called off the UI thread, the method calls
    /// itself again through Invoke, which blocks until the change is done; on the UI thread it
    /// applies the change directly.
    /// </summary>
    public void Treeview_Clear(){
        if (arbreRepertoire.InvokeRequired) 
            		    arbreRepertoire.Invoke(new MethodInvoker(delegate { Treeview_Clear();}));
			      else
                arbreRepertoire.Nodes.Clear();
        }
        
    /// <summary>
    /// Removes the first child of the root; a root with no children makes the index throw.
    /// </summary>
    public void Treeview_Remove(){
        if (arbreRepertoire.InvokeRequired) 
            		    arbreRepertoire.Invoke(new MethodInvoker(delegate { Treeview_Remove();}));
			      else
        arbreRepertoire.Nodes[0].Nodes[0].Remove();}
        
    public void Treeview_Show(string monPath){
        if (arbreRepertoire.InvokeRequired) 
            		    arbreRepertoire.Invoke(new MethodInvoker(delegate { Treeview_Show(monPath);}));
			      else{
        arbreRepertoire.Nodes[0].Text = monPath;
        arbreRepertoire.ExpandAll();}} 
        
    
    public void Add_NewNode(TreeNode Newnodes){
        
        if (arbreRepertoire.InvokeRequired) 
            		    arbreRepertoire.Invoke(new MethodInvoker(delegate { Add_NewNode(Newnodes);}));
			      else
                        arbreRepertoire.Nodes.Add(Newnodes);
        }
   
    /// <summary>
    /// Marks the child at this index with icon 0, the icon used for entries found in the table.
    /// </summary>
    public void Image_TreeNodes(int index){
        if (arbreRepertoire.InvokeRequired) 
            		    arbreRepertoire.Invoke(new MethodInvoker(delegate { Image_TreeNodes(index);}));
			      else{
        arbreRepertoire.Nodes[0].Nodes[index].ImageIndex = 0;
        arbreRepertoire.Nodes[0].Nodes[index].SelectedImageIndex = 0;}}
        
    /// <summary>
    /// Icon 2 on the root marks the end of the check in Check_Uncheck_Fiches.
    /// </summary>
    public void Image_TreeRoot(){
        if (arbreRepertoire.InvokeRequired) 
            		    arbreRepertoire.Invoke(new MethodInvoker(delegate { Image_TreeRoot();}));
			      else{
        arbreRepertoire.Nodes[0].ImageIndex = 2;
        arbreRepertoire.Nodes[0].SelectedImageIndex = 2;}}
        
    /// <summary>
    /// Appends an icon-3 node for a table row with no file. The tag holds the six-digit reference,
    /// so later matching and Check_UnCheck_UneFiche can find the node.
    /// </summary>
    public void Add_Nodes(string TxtNode, string RefNodeTag){
        if (arbreRepertoire.InvokeRequired) 
            		    arbreRepertoire.Invoke(new MethodInvoker(delegate { Add_Nodes(TxtNode ,RefNodeTag );}));
			      else{
        arbreRepertoire.Nodes[0].Nodes.Add(TxtNode);
        //On rajoute le numero catalogue dans le tag 
        arbreRepertoire.Nodes[0].LastNode.Tag = RefNodeTag;
        arbreRepertoire.Nodes[0].LastNode.ImageIndex = 3;
        arbreRepertoire.Nodes[0].LastNode.SelectedImageIndex = 3;    }
    }

    public void CountLabel_Value(string LabelTxt){
            if (CountLabel.InvokeRequired) 
            		    CountLabel.Invoke(new MethodInvoker(delegate { CountLabel_Value(LabelTxt);}));
			      else
                        CountLabel.Text = LabelTxt;
        }

    /// <summary>
    /// SelectedNodes belongs to the multi-select tree control, so this clears every selected node,
    /// not one.
    /// </summary>
    public void Arbre_Deselect(){
        if (arbreRepertoire.InvokeRequired) 
            		    arbreRepertoire.Invoke(new MethodInvoker(delegate { Arbre_Deselect();}));
			      else
                        arbreRepertoire.SelectedNodes.Clear();
        }
        
        
    public void Size_ChoixTab(Size monSize){
        if (ChoixTab.InvokeRequired) 
            		    ChoixTab.Invoke(new MethodInvoker(delegate { Size_ChoixTab(monSize);}));
			      else
                        ChoixTab.Size = monSize;
        }

    public void Size_View(Size monSize){
        if (ImagesView.InvokeRequired) 
            		    ImagesView.Invoke(new MethodInvoker(delegate { Size_View(monSize);}));
			      else
                        ImagesView.Size = monSize;
        }



  

    
    /// <summary>
    /// Setting LargeImageList here is what lets items that use imageList3's indices and keys show
    /// their pictures.
    /// </summary>
    public void SearchImageView_List(ImageList ImgList){
        if (SearchImagesView.InvokeRequired) 
            		    SearchImagesView.Invoke(new MethodInvoker(delegate { SearchImageView_List(ImgList);}));
			      else
                        SearchImagesView.LargeImageList = ImgList;
        }
        
    public void ImageView_List(ImageList ImgList){
        if (ImagesView.InvokeRequired) 
            		    ImagesView.Invoke(new MethodInvoker(delegate { ImageView_List(ImgList);}));
			      else
                        ImagesView.LargeImageList = ImgList;
        }
        
        
    public void ImageView_VisibleFalse(){
        if (ImagesView.InvokeRequired) 
            		    ImagesView.Invoke(new MethodInvoker(delegate { ImageView_VisibleFalse();}));
			      else
                        ImagesView.Visible = false;
        }
    public void ImageView_VisibleTrue(){
        if (ImagesView.InvokeRequired) 
            		    ImagesView.Invoke(new MethodInvoker(delegate { ImageView_VisibleTrue();}));
			      else
                        ImagesView.Visible = true;
        }
    public void ImageView_Show(){
        if (ImagesView.InvokeRequired) 
            		    ImagesView.Invoke(new MethodInvoker(delegate { ImageView_Show();}));
			      else
                        ImagesView.Show();
        }

    /// <summary>
    /// Binds ImagesView to the current imageList1. ChargerImagelist replaces imageList1 with a new
    /// list, so the binding has to be set again after each load.
    /// </summary>
    public void ImageView_Large(){
        if (ImagesView.InvokeRequired) 
            		    ImagesView.Invoke(new MethodInvoker(delegate { ImageView_Large();}));
			      else
                        ImagesView.LargeImageList = imageList1;
        }

    /// <summary>
    /// Setting Maximum below the bar's current Value also lowers Value to the new maximum, which is
    /// standard ProgressBar behaviour.
    /// </summary>
    public void ProgBarSearch_Max(int Maxi_Value){
        if (ProgBarImgSearch.InvokeRequired) 
            		    ProgBarImgSearch.Invoke(new MethodInvoker(delegate { ProgBarSearch_Max(Maxi_Value);}));
			      else
                        ProgBarImgSearch.Maximum = Maxi_Value;
        }
        
        
    public void ProgBar_Max(int Maxi_Value){
        if (ProgBarImg.InvokeRequired) 
            		    ProgBarImg.Invoke(new MethodInvoker(delegate { ProgBar_Max(Maxi_Value);}));
			      else
                        ProgBarImg.Maximum = Maxi_Value;
        }
        
    /// <summary>
    /// The thread test uses ImagesView while the item is added to SearchImagesView.
    /// </summary>
    public void SearchImagesView_Add(ListViewItem itemImg){
        if (ImagesView.InvokeRequired) 
            		    ImagesView.Invoke(new MethodInvoker(delegate { SearchImagesView_Add(itemImg);}));
			      else
                        SearchImagesView.Items.Add(itemImg);
        }
    public void ImageView_Add(ListViewItem itemImg){
        if (ImagesView.InvokeRequired) 
            		    ImagesView.Invoke(new MethodInvoker(delegate { ImageView_Add(itemImg);}));
			      else
                        ImagesView.Items.Add(itemImg);
        }
        
}
}
