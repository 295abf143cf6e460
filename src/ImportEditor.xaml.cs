/*
 * Editor pane for the import activity. It prepares a namespace grid and links the grid to this
 * pane. On each activity change it points the grid at the binder's namespace collection and opens
 * the node section. Validation requires a file path and a session name.
 */
using System.Windows;
using System.Windows.Controls;

using Microsoft.Win32;

using BelveNex.Plugins.UI;
using BelveNex.Plugins.UI.WPF;

using BelveNex.Plugins.Xml.Activities.Xml;
using BelveNex.Plugins.Xml.Binders.Xml;

using BelveNex.Resources.Plugins.Xml;

namespace BelveNex.Plugins.Xml.UI.Activities.Xml
{
    /// <summary>
    /// Interaction logic for ImportEditor.xaml
    /// </summary>
    [ActivityPresentationAttribute(Presents = typeof(ImportActivity), AutowireBinder = true)]
    public partial class ImportEditor : ActivityPropertyPane
    {

        public ImportEditor()
        {
            InitializeComponent();

            // Column setup and the parent link run after InitializeComponent, which creates
            // nameSpaceGrid.
            nameSpaceGrid.SetNameSpaceColumns();

            nameSpaceGrid.ParentPropertyPane = this;

            this.ActivityChanged += new ActivityChangedEventHandler(ImportEditor_ActivityChanged);
            this.ActivityChanging += new ActivityChangingEventHandler(ImportEditor_ActivityChanging);
            this.ActivityValidating += new ActivityValidateEventHandler(ImportEditor_ActivityValidating);
        }

        public new ImportBinder Binder
        {
            get { return base.DataContext as ImportBinder; }
            set { base.DataContext = value; }
        }

        private void ImportEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // The result is invalid by default. An empty file path stops validation before the
            // session combo box is checked.
            args.IsValid = false;
            if (!Validate(txtExistingFile, !string.IsNullOrEmpty(txtExistingFile.Text), R.ErrorXmlMissingFile))
                return;

            if (!Validate(cmbSession, !string.IsNullOrEmpty(cmbSession.Text), R.ErrorXmlMissingSession))
                return;
            args.IsValid = true;
        }

        private void ImportEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
        }

        private void ImportEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            // The binder is read from DataContext when the event fires, so the grid shows whatever
            // NamespaceCollection the current binder exposes.
            nameSpaceGrid.dataGrid.ItemsSource = Binder.NamespaceCollection;
            expNode.IsExpanded = true;
        }
    }
}
