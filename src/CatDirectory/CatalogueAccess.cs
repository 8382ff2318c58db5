using System.Data.SQLite;
using ZenleNix;

namespace CatDirectory
{
    /// <summary>
    /// Base du catalogue : la même base que celle qu'ouvre la fenêtre principale.
    /// </summary>
    public static class CatalogueAccess
    {
        /// <summary>
        /// Crée la base et sa table Items si elles n'existent pas ; les données en place restent.
        /// </summary>
        public static void CreateDatabase()
        {
            using (SQLiteConnection connexion = BrariRio.CreateConnection())
            {
                BrariRio.CreateTable(connexion);
            }
        }

        /// <summary>
        /// Ouvre la base et vérifie que la table Items se lit, puis referme la connexion.
        /// </summary>
        public static void LoadDatabase()
        {
            using (SQLiteConnection connexion = BrariRio.CreateConnection())
            using (SQLiteCommand cmd = new SQLiteCommand("SELECT COUNT(*) FROM Items", connexion))
            {
                cmd.ExecuteScalar();
            }
        }
    }
}
