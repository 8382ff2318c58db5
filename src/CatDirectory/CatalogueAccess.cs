namespace CatDirectory
{
    public static class CatalogueAccess
    {
        public static void CreateDatabase() { }
        public static void LoadDatabase() { }
    }
}
