/*
 * Supplies the property pane for deleting an XML node, subscribing to the base pane's activity
 * events in its constructor. Validation requires only an XPath and a session, and loading an
 * activity just expands the node section.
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

    /// <summary>
    /// Interaction logic for DeleteNodeEditor.xaml
    /// </summary>
    [ActivityPresentation(Presents = typeof(DeleteNodeActivity), AutowireBinder = true)]
    public partial class DeleteNodeEditor : ActivityPropertyPane
    {
        public DeleteNodeEditor()
        {
            InitializeComponent();

            base.ActivityChanged += new ActivityChangedEventHandler(DeleteNodeEditor_ActivityChanged);
            base.ActivityChanging += new ActivityChangingEventHandler(DeleteNodeEditor_ActivityChanging);
            base.ActivityValidating += new ActivityValidateEventHandler(DeleteNodeEditor_ActivityValidating);
        }

        public DeleteNodeBinder Binder
        {
            // Returns null if DataContext is unset or is not a DeleteNodeBinder.
            get { return base.DataContext as DeleteNodeBinder; }
            set { base.DataContext = value; }
        }

        void DeleteNodeEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Defaults to invalid; the checks run in order and the first failing one returns, so
            // an empty XPath reports only its own error even when the session is empty too.
            args.IsValid = false;

            if (!Validate(txtXPath, !string.IsNullOrEmpty(txtXPath.Text), res.ErrorXmlMissingXPath)) return;

            if (!Validate(cmbSession, !string.IsNullOrEmpty(cmbSession.Text), res.ErrorXmlMissingSession)) return;

            args.IsValid = true;
        }

        void DeleteNodeEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
        }

        void DeleteNodeEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            // Expands the node section each time an activity is shown in the pane.
            expNode.IsExpanded = true;
        }
    }
}
