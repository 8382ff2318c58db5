/*
 * Starts the program: sets French culture on the main thread, calls the catalogue's create and
 * load steps, then runs the main form until it closes.
 */
namespace ZenleNix {
    using System;
    using System.Windows.Forms;
    using System.Threading;
    using System.Globalization;
    using CatDirectory;

    static class Program {
        /// <summary>
        /// Point d'entrée principal de l'application.
        /// </summary>
        [STAThread]
        static void Main() {

            // Set before any form exists, so number, date and resource formatting on this thread
            // follow French conventions.
            CultureInfo ci = new CultureInfo("fr-FR");
            Thread.CurrentThread.CurrentCulture = ci;
            Thread.CurrentThread.CurrentUICulture = ci;

            CatalogueAccess.CreateDatabase();
            CatalogueAccess.LoadDatabase();

            // Both calls must come before the first window is created.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new BrariRio());
        }
    }
}
