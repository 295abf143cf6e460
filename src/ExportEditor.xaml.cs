/*
 * Editor pane for the export activity. It has an embedded session control that is linked back to
 * this pane. On every activity change it reloads that control and opens the node section.
 * Validation checks the XPath, the new file name, the root node name and finally the session
 * control.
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
    /// Interaction logic for ExportEditor.xaml
    /// </summary>
    [ActivityPresentationAttribute(Presents = typeof(ExportActivity), AutowireBinder = true)]
    public partial class ExportEditor : ActivityPropertyPane
    {


        public ExportEditor()
        {
            InitializeComponent();
            // This is set once InitializeComponent has created the controls, and it gives the
            // session control this pane as its active pane.
            sessionCtrl.ActivePane = this;

            this.ActivityChanged += new ActivityChangedEventHandler(ExportEditor_ActivityChanged);
            this.ActivityChanging += new ActivityChangingEventHandler(ExportEditor_ActivityChanging);
            this.ActivityValidating += new ActivityValidateEventHandler(ExportEditor_ActivityValidating);
        }

        public new ExportBinder Binder
        {
            // Returns null instead of throwing when DataContext is not an ExportBinder.
            get { return base.DataContext as ExportBinder; }
            set { base.DataContext = value; }
        }

        private void ExportEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // The four checks run in a fixed order. For example, an empty txtNewFile stops before
            // the root node and session checks, which leaves IsValid false.
            args.IsValid = false;
            if (!Validate(txtXPath, !string.IsNullOrEmpty(txtXPath.Text), R.ErrorXmlMissingXPath))
                return;
            if (!Validate(txtNewFile, !string.IsNullOrEmpty(txtNewFile.Text), R.ErrorXmlMissingFile))
                return;
            if (!Validate(txtRootNodeName, !string.IsNullOrEmpty(txtRootNodeName.Text), R.ErrorXmlMissingRootNode))
                return;
            if (!sessionCtrl.Validate())
                return;
            args.IsValid = true;
        }

        private void ExportEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
        }

        private void ExportEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            sessionCtrl.Load();
            expNode.IsExpanded = true;
        }
    }
}
