/*
 * Property pane for the XSLT transform activity. The constructor links the XSLT grid and the
 * session control to this pane. ActivityChanged points the grid at the Binder's XSLT collection
 * and loads the session control. Validation requires both the XSLT file and HTML file fields
 * before running the session control's own check.
 */
using System.Windows;
using BelveNex.Plugins;
using BelveNex.Plugins.UI;
using BelveNex.Plugins.UI.WPF;
using BelveNex.Plugins.UI.WPF.Controls;
using BelveNex.Plugins.Xml.Activities.Xml;
using BelveNex.Plugins.Xml.Binders.Xml;
using BelveNex.Resources.Plugins.Xml;

namespace BelveNex.Plugins.Xml.UI.Activities.Xml
{
    /// <summary>
    /// Interaction logic for TransformEditor.xaml
    /// </summary>
    [ActivityPresentation(Presents = typeof(TransformActivity), AutowireBinder = true)]
    public partial class TransformEditor : ActivityPropertyPane
    {
        public TransformEditor()
        {
            InitializeComponent();
            this.sessionCtrl.ActivePane = this;
            this.xsltGrid.ParentPropertyPane = this;

            this.ActivityChanged += new ActivityChangedEventHandler(TransformEditor_ActivityChanged);
            this.ActivityChanging += new ActivityChangingEventHandler(TransformEditor_ActivityChanging);
            this.ActivityValidating += new ActivityValidateEventHandler(TransformEditor_ActivityValidating);
        }

        public TransformBinder Binder
        {
            get { return this.DataContext as TransformBinder; }
            set { this.DataContext = value; }
        }

        void TransformEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Starts invalid. Each failing check returns early, and only the last line marks the
            // activity valid.
            args.IsValid = false;

            if (!this.Validate(this.txtXsltFile, !string.IsNullOrEmpty(this.txtXsltFile.Text),
                                R.ErrorXmlMissingFile)) return;
            
            // Uses the same missing-file message as the XSLT check. The control passed as the
            // first argument tells the two failures apart.
            if (!this.Validate(this.txtHtmlFile, !string.IsNullOrEmpty(this.txtHtmlFile.Text),
                                R.ErrorXmlMissingFile)) return;

            if (!this.sessionCtrl.Validate()) return;

            args.IsValid = true;
        }

        void TransformEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
        }

        void TransformEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            // The grid's ItemsSource is assigned in code on each change, so it follows the Binder
            // of whichever activity is current.
            this.xsltGrid.dataGrid.ItemsSource = this.Binder.XsltCollection;
            this.sessionCtrl.Load();

            this.expNode.IsExpanded = true;
        }
    }
}
