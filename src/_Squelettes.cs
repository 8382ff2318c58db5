namespace ZenleNix
{
    public class ConfigForm : System.Windows.Forms.Form { }
    public class QueueEditForm : System.Windows.Forms.Form { public QueueEditForm(string q) { } public string SelectedText = ""; }
}
