/*
 * Property pane for the node-to-dataset activity. The constructor wires the pane's activity
 * events. ActivityChanged loads the session control and opens the node expander.
 * ActivityValidating checks the XPath, then the attribute if the dataset type needs one, then the
 * dataset name and the session control. Field values reach the activity through the Binder held in
 * DataContext.
 */
using System.Windows;
using BelveNex.Plugins;
using BelveNex.Plugins.UI;
using BelveNex.Plugins.UI.WPF;
using BelveNex.Plugins.UI.WPF.Controls;
using BelveNex.Plugins.Xml.Actions;
using BelveNex.Plugins.Xml.Activities.Xml;
using BelveNex.Plugins.Xml.Binders.Xml;
using BelveNex.Resources.Plugins.Xml;

namespace BelveNex.Plugins.Xml.UI.Activities.Xml
{
    /// <summary>
    /// Interaction logic for NodeToDatasetEditor.xaml
    /// </summary>
    [ActivityPresentation(Presents = typeof(NodeToDatasetActivity), AutowireBinder = true)]
    public partial class NodeToDatasetEditor : ActivityPropertyPane
    {
        public NodeToDatasetEditor()
        {
            InitializeComponent();
            // Set before the handlers are attached, because the validating and changed handlers
            // both call into sessionCtrl.
            this.sessionCtrl.ActivePane = this;

            this.ActivityChanged += new ActivityChangedEventHandler(NodeToDatasetEditor_ActivityChanged);
            this.ActivityChanging += new ActivityChangingEventHandler(NodeToDatasetEditor_ActivityChanging);
            this.ActivityValidating += new ActivityValidateEventHandler(NodeToDatasetEditor_ActivityValidating);
        }

        /// <summary>
        /// Typed view of DataContext. It yields null when DataContext is not a NodeToDatasetBinder.
        /// </summary>
        public NodeToDatasetBinder Binder
        {
            get { return this.DataContext as NodeToDatasetBinder; }
            set { this.DataContext = value; }
        }

        void NodeToDatasetEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Starts invalid so that every early return below leaves the activity rejected. Only
            // passing all checks reaches the true assignment.
            args.IsValid = false;

            if (!this.Validate(this.txtXPath, !string.IsNullOrEmpty(this.txtXPath.Text),
                                R.ErrorXmlMissingXPath)) return;

            // Relies on the combo box items being in the same order as DatasetType. With no
            // selection, SelectedIndex is -1, which is not Attribute, so the attribute check is
            // skipped.
            DatasetType type = (DatasetType)this.cmbDatasetType.SelectedIndex;

            if (type == DatasetType.Attribute)
            {
                if (!this.Validate(this.txtAttribute, !string.IsNullOrEmpty(this.txtAttribute.Text),
                                    R.ErrorXmlMissingAttribute)) return;
            }
            
            if (!this.Validate(this.txtDataset, !string.IsNullOrEmpty(this.txtDataset.Text),
                                R.ErrorXmlMissingDataset)) return;

            if (!this.sessionCtrl.Validate()) return;

            args.IsValid = true;
        }

        void NodeToDatasetEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
        }

        void NodeToDatasetEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            this.sessionCtrl.Load();

            this.expNode.IsExpanded = true;
        }
    }
}
