/*
 * Supplies the property pane for editing an XML node's value. The constructor hooks the base
 * pane's activity events, and validation demands an XPath, a value and a session in that order.
 * Typing in the attribute box controls whether the text-node checkbox can be used.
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
    /// Interaction logic for EditNodeEditor.xaml
    /// </summary>
    [ActivityPresentation(Presents = typeof(EditNodeActivity), AutowireBinder = true)]
    public partial class EditNodeEditor : ActivityPropertyPane
    {
        public EditNodeEditor()
        {
            InitializeComponent();

            base.ActivityChanged += new ActivityChangedEventHandler(EditNodeEditor_ActivityChanged);
            base.ActivityChanging += new ActivityChangingEventHandler(EditNodeEditor_ActivityChanging);
            base.ActivityValidating += new ActivityValidateEventHandler(EditNodeEditor_ActivityValidating);
        }

        public EditNodeBinder Binder
        {
            // Null when DataContext is unset or holds another type.
            get { return base.DataContext as EditNodeBinder; }
            set { base.DataContext = value; }
        }

        void EditNodeEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Left false on any early return; it is set true only after all three checks pass.
            args.IsValid = false;

            if (!Validate(txtXPath, !string.IsNullOrEmpty(txtXPath.Text), res.ErrorXmlMissingXPath)) return;
            if (!Validate(txtValue, !string.IsNullOrEmpty(txtValue.Text), res.ErrorXmlMissingValue)) return;

            if (!Validate(cmbSession, !string.IsNullOrEmpty(cmbSession.Text), res.ErrorXmlMissingSession)) return;

            args.IsValid = true;
        }

        void EditNodeEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
        }

        void EditNodeEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            // Opens the node section whenever an activity is loaded.
            expNode.IsExpanded = true;
        }

        /// <summary>
        /// A non-empty attribute name disables the text-node checkbox, and clearing the name
        /// re-enables it. Only IsEnabled changes, so a checked state set earlier is kept.
        /// </summary>
        private void txtAttribute_TextChanged(object sender, RoutedPropertyChangedEventArgs<string> e)
        {
            if (!string.IsNullOrEmpty(txtAttribute.Text))
                chbApplyToTextNode.IsEnabled = false;
            else
                chbApplyToTextNode.IsEnabled = true;
        }
    }
}
