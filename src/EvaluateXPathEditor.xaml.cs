/*
 * Editor pane for the XPath evaluation activity. It hands itself to an embedded session control.
 * On each activity change it reloads that control and opens the node section. It accepts the
 * activity only when the XPath, the result variable and the session control's own check all pass.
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
    /// Interaction logic for EvaluateXPathEditor.xaml
    /// </summary>
    [ActivityPresentationAttribute(Presents = typeof(EvaluateXPathActivity), AutowireBinder = true)]
    public partial class EvaluateXPathEditor : ActivityPropertyPane
    {

        public EvaluateXPathEditor()
        {
            InitializeComponent();
            // This must follow InitializeComponent, which creates sessionCtrl. It gives the
            // control a reference back to this pane.
            sessionCtrl.ActivePane = this;

            this.ActivityChanged += new ActivityChangedEventHandler(EvaluateXPathEditor_ActivityChanged);
            this.ActivityChanging += new ActivityChangingEventHandler(EvaluateXPathEditor_ActivityChanging);
            this.ActivityValidating += new ActivityValidateEventHandler(EvaluateXPathEditor_ActivityValidating);
        }

        public new EvaluateXPathBinder Binder
        {
            get { return base.DataContext as EvaluateXPathBinder; }
            set { base.DataContext = value; }
        }

        private void EvaluateXPathEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // IsValid stays false on any early return. The session check runs last, so it is
            // reached only when both text fields are filled.
            args.IsValid = false;
            if (!Validate(txtXPath, !string.IsNullOrEmpty(txtXPath.Text), R.ErrorXmlMissingXPath))
                return;
            if (!Validate(cmbResultVariable, !string.IsNullOrEmpty(cmbResultVariable.Text), R.ErrorXmlMissingResultVariable))
                return;
            if (!sessionCtrl.Validate())
                return;
            args.IsValid = true;
        }

        private void EvaluateXPathEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
        }

        private void EvaluateXPathEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            // sessionCtrl.Load runs on every activity change, before the node section is expanded.
            sessionCtrl.Load();
            expNode.IsExpanded = true;
        }
    }
}
