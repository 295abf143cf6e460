/*
 * Supplies the property pane for creating an XML node. The constructor hooks the base pane's
 * activity events, loading an activity binds the attribute and namespace grids to the binder's
 * collections, and validation checks the form field by field, asking for a reference node only in
 * two insert modes.
 */
namespace BelveNex.Plugins.Xml.UI.Activities.Xml
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media.Animation;
    using System.Diagnostics;

    using BelveNex.Plugins.UI;
    using BelveNex.Plugins.UI.WPF;
    using BelveNex.Plugins.Xml.Binders.Xml;
    using BelveNex.Plugins.Xml.Activities.Xml;
    using Actions = BelveNex.Plugins.Xml.Actions;

    using res = BelveNex.Resources.Plugins.Xml.R;
    using BelveNex.Plugins.Xml.Actions;

    /// <summary>
    /// Interaction logic for CreateNodeEditor.xaml
    /// </summary>
    [ActivityPresentation(Presents = typeof(CreateNodeActivity), AutowireBinder = true)]
    public partial class CreateNodeEditor : ActivityPropertyPane
    {
        public CreateNodeEditor()
        {
            InitializeComponent();

            nameSpaceGrid.SetNameSpaceColumns();

            nameSpaceGrid.ParentPropertyPane = this;
            attrGrid.ParentPropertyPane = this;

            base.ActivityChanged += new ActivityChangedEventHandler(CreateNodeEditor_ActivityChanged);
            base.ActivityChanging += new ActivityChangingEventHandler(CreateNodeEditor_ActivityChanging);
            base.ActivityValidating += new ActivityValidateEventHandler(CreateNodeEditor_ActivityValidating);
        }

        public CreateNodeBinder Binder
        {
            // Returns null if DataContext is unset or holds another type.
            get { return base.DataContext as CreateNodeBinder; }
            set { base.DataContext = value; }
        }

        void CreateNodeEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Starts as invalid, so any early return reports failure. For example, with XPath
            // filled but Name empty, the second check returns and the session combo is never
            // examined.
            args.IsValid = false;

            if (!Validate(txtXPath, !string.IsNullOrEmpty(txtXPath.Text), res.ErrorXmlMissingXPath)) return;
            if (!Validate(txtName, !string.IsNullOrEmpty(txtName.Text), res.ErrorXmlMissingName)) return;

            // The cast relies on the combo's item order matching NodeInsertMode's values; any mode
            // other than Before or After skips the reference-node check.
            var mode = (Actions.NodeInsertMode)cmbInsertNodeAt.SelectedIndex;

            if (mode == NodeInsertMode.Before || mode == NodeInsertMode.After)
            {
                if (!Validate(txtSpecifiedNode, !string.IsNullOrEmpty(txtSpecifiedNode.Text), res.ErrorXmlMissingSpecifiedNode))
                    return;
            }

            if (!Validate(cmbSession, !string.IsNullOrEmpty(cmbSession.Text), res.ErrorXmlMissingSession)) return;

            args.IsValid = true;
        }

        void CreateNodeEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
        }

        void CreateNodeEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            // Sources are reassigned on every activity change, so the grids show the collections
            // of the binder now in DataContext.
            attrGrid.dataGrid.ItemsSource = Binder.AttributeCollection;
            nameSpaceGrid.dataGrid.ItemsSource = Binder.NamespaceCollection;

            expNode.IsExpanded = true;
        }
    }
}
