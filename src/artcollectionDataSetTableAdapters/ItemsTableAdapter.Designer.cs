namespace ZenleNix.artcollectionDataSetTableAdapters {
    
    
    public class ItemsTableAdapter {
    }
}
