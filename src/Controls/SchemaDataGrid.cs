namespace BelveNex.Plugins.Xml.UI.Controls
{
    /// <summary>
    /// The schema list of the Validate pane: a name/value grid of target namespaces and schema files.
    /// </summary>
    public class SchemaDataGrid : NameValueDataGrid
    {
        public SchemaDataGrid()
        {
            SetColumns("Namespace", "Schema file");
        }
    }
}
