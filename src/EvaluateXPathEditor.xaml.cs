using System.Windows;
using System.Windows.Controls;

using Microsoft.Win32;

using BelveNex.Plugins.UI;
using BelveNex.Plugins.UI.WPF;

using A = BelveNex.Plugins;
using AC = BelveNex.Plugins.Xml.Activities;
using B = BelveNex.Plugins.Xml.Binders;
using B1 = BelveNex.Plugins.Xml.Binders.Xml;
using UI = BelveNex.Plugins.Xml.UI;

using R1 = BelveNex.Resources.Plugins.Xml.R;

namespace BelveNex.Plugins.Xml.UI.Activities.Xml
{
    /// <summary>
    /// Interaction logic for EvaluateXPathEditor.xaml
    /// </summary>
    [ActivityPresentationAttribute(Presents = typeof(AC.Xml.EvaluateXPathActivity), AutowireBinder = true)]
    public partial class EvaluateXPathEditor : ActivityPropertyPane
    {

        /// <summary>
        /// Property pane for the XPath evaluation step, bound to EvaluateXPathActivity through the
        /// presentation attribute.
        /// </summary>
        public EvaluateXPathEditor()
        {
            InitializeComponent();
            // Gives the session control this pane as its host, which its validation needs.
            sessionCtrl.ActivePane = this;

            this.ActivityChanged += new ActivityChangedEventHandler(EvaluateXPathEditor_ActivityChanged);
            this.ActivityChanging += new ActivityChangingEventHandler(EvaluateXPathEditor_ActivityChanging);
            this.ActivityValidating += new ActivityValidateEventHandler(EvaluateXPathEditor_ActivityValidating);
        }

        /// <summary>
        /// Typed view of DataContext; yields null if the host bound a different binder type.
        /// </summary>
        public new B1.EvaluateXPathBinder Binder
        {
            get { return base.DataContext as B1.EvaluateXPathBinder; }
            set { base.DataContext = value; }
        }

        private void EvaluateXPathEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Defaults to invalid; each failed check returns early, so the step is accepted only
            // when the XPath, the result variable and the session all pass.
            args.IsValid = false;
            if (!Validate(txtXPath, !string.IsNullOrEmpty(txtXPath.Text), R1.ErrorXmlMissingXPath))
                return;
            // Uses the combo box's Text rather than its selection, so a typed variable name counts
            // as filled.
            if (!Validate(cmbResultVariable, !string.IsNullOrEmpty(cmbResultVariable.Text), R1.ErrorXmlMissingResultVariable))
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
            // Reloads sessions on every change so the choices match the newly bound activity.
            sessionCtrl.Load();
            expNode.IsExpanded = true;
        }
    }
}
