using System.Windows.Controls;

using BelveNex.Plugins.UI.WPF;

namespace BelveNex.Plugins.Xml.UI.Controls
{
    /// <summary>
    /// A grid of name/value rows, such as the attributes or namespaces of a node; rows can be added
    /// and removed. The pane sets dataGrid.ItemsSource to its binder's collection.
    /// </summary>
    public partial class NameValueDataGrid : UserControl
    {
        public NameValueDataGrid()
        {
            InitializeComponent();
        }

        /// <summary>The pane that holds this grid.</summary>
        public ActivityPropertyPane ParentPropertyPane { get; set; }

        /// <summary>Heads the columns for namespaces: Prefix and URI.</summary>
        public void SetNameSpaceColumns()
        {
            SetColumns("Prefix", "URI");
        }

        protected void SetColumns(string name, string value)
        {
            nameColumn.Header = name;
            valueColumn.Header = value;
        }
    }
}
