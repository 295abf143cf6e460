/*
 * Property pane for the XML validation activity. It holds a schema list and the session control,
 * and the constructor links both to this pane. On ActivityChanged, the schema list's grid is
 * pointed at the Binder's schema collection and the session control is loaded. Validation defers
 * entirely to the session control.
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
    /// Interaction logic for ValidateEditor.xaml
    /// </summary>
    [ActivityPresentation(Presents = typeof(ValidateActivity), AutowireBinder = true)]
    public partial class ValidateEditor : ActivityPropertyPane
    {
        public ValidateEditor()
        {
            InitializeComponent();
            this.schemaList.ParentPropertyPane = this;
            this.sessionCtrl.ActivePane = this;

            this.ActivityChanged += new ActivityChangedEventHandler(ValidateEditor_ActivityChanged);
            this.ActivityChanging += new ActivityChangingEventHandler(ValidateEditor_ActivityChanging);
            this.ActivityValidating += new ActivityValidateEventHandler(ValidateEditor_ActivityValidating);
        }

        public ValidateBinder Binder
        {
            get { return this.DataContext as ValidateBinder; }
            set { this.DataContext = value; }
        }

        void ValidateEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Defaults to invalid so that a failed session control check leaves the activity
            // rejected. No field on this pane is checked itself.
            args.IsValid = false;

            if (!this.sessionCtrl.Validate()) return;

            args.IsValid = true;
        }

        void ValidateEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
        }

        void ValidateEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            // The grid is given the Binder's own collection object rather than a copy of it.
            this.schemaList.dataGrid.ItemsSource = this.Binder.SchemaCollection;
            this.sessionCtrl.Load();

            this.expNode.IsExpanded = true;
        }
    }
}
