/*
 * Supplies the property pane for reading an XML node into a result variable, with session handling
 * delegated to a separate session control. That control receives this pane as its active pane at
 * construction and loads when an activity is shown. It is validated only after the XPath and
 * result-variable checks pass.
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
    /// Interaction logic for ReadNodeEditor.xaml
    /// </summary>
    [ActivityPresentation(Presents = typeof(ReadNodeActivity), AutowireBinder = true)]
    public partial class ReadNodeEditor : ActivityPropertyPane
    {
        public ReadNodeEditor()
        {
            InitializeComponent();

            // Assigned before the event handlers are attached, so it is in place before the first
            // ActivityChanged calls Load.
            sessionCtrl.ActivePane = this;

            base.ActivityChanged += new ActivityChangedEventHandler(ReadNodeEditor_ActivityChanged);
            base.ActivityChanging += new ActivityChangingEventHandler(ReadNodeEditor_ActivityChanging);
            base.ActivityValidating += new ActivityValidateEventHandler(ReadNodeEditor_ActivityValidating);
        }

        public ReadNodeBinder Binder
        {
            get { return base.DataContext as ReadNodeBinder; }
            set { base.DataContext = value; }
        }

        void ReadNodeEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Stays false on any early return; an empty XPath stops here before the result
            // variable or the session control is checked.
            args.IsValid = false;

            if (!Validate(txtXPath, !string.IsNullOrEmpty(txtXPath.Text), res.ErrorXmlMissingXPath)) return;
            if (!Validate(cmbResultVariable, !string.IsNullOrEmpty(cmbResultVariable.Text), res.ErrorXmlMissingResultVariable)) return;

            if (!sessionCtrl.Validate()) return;

            args.IsValid = true;
        }

        void ReadNodeEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
        }

        void ReadNodeEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            // Reloads the session control on each activity change, before the node section is
            // expanded.
            sessionCtrl.Load();
            
            expNode.IsExpanded = true;
        }
    }
}
