/*
 * Edits an end-session activity: the constructor wires the pane's activity events, the binder
 * lives in the DataContext, validation rejects an empty session, and a change of activity expands
 * the session section.
 */
using BelveNex.Plugins.UI;
using BelveNex.Plugins.UI.WPF;
using BelveNex.Plugins.UI.WPF.Controls;
using BelveNex.Plugins.Xml.Activities.Xml;
using BelveNex.Plugins.Xml.Binders.Xml;
using BelveNex.Resources.Plugins.Xml;

namespace BelveNex.Plugins.Xml.UI.Activities.Xml
{
    /// <summary>
    /// Interaction logic for EndSessionEditor.xaml
    /// </summary>
    [ActivityPresentation(Presents = typeof(EndSessionActivity), AutowireBinder = true)]
    public partial class EndSessionEditor : ActivityPropertyPane
    {
        public EndSessionEditor()
        {
            InitializeComponent();

            // Handlers are attached after InitializeComponent, so the named controls they touch
            // already exist.
            ActivityChanged += EndSessionEditor_ActivityChanged;
            ActivityChanging += EndSessionEditor_ActivityChanging;
            ActivityValidating += EndSessionEditor_ActivityValidating;
        }

        /// <summary> The backing binder for the editor. </summary>
        public EndSessionBinder Binder
        {
            // Yields null when the DataContext holds anything other than an EndSessionBinder.
            get => DataContext as EndSessionBinder;
            set => DataContext = value;
        }

        private void EndSessionEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Starts invalid so the early return leaves the activity rejected; only non-empty
            // session text reaches the true assignment.
            args.IsValid = false;

            if (!Validate(cmbSession, !string.IsNullOrEmpty(cmbSession.Text), R.ErrorXmlMissingSession)) return;
            
            args.IsValid = true;
        }
        
        private void EndSessionEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
        }
        
        private void EndSessionEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            // Runs on every activity change, keeping the session field visible.
            expSession.IsExpanded = true;
        }
    }
}
