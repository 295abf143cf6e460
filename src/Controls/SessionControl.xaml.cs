using System.Windows.Controls;

using BelveNex.Plugins.UI.WPF;

using R = BelveNex.Resources.Plugins.Xml.R;

namespace BelveNex.Plugins.Xml.UI.Controls
{
    /// <summary>
    /// The session group of a pane: the XML session that the step works on, bound to the binder's Session.
    /// </summary>
    public partial class SessionControl : Expander
    {
        public SessionControl()
        {
            InitializeComponent();
        }

        /// <summary>The pane that holds this control; it reports the control's errors.</summary>
        public ActivityPropertyPane ActivePane { get; set; }

        /// <summary>Fills the session box from the pane's current binder.</summary>
        public void Load()
        {
            DataContext = ActivePane.Binder;
        }

        /// <summary>Reports a missing session through the pane; returns whether the session is given.</summary>
        public bool Validate()
        {
            return ActivePane.Validate(cmbSession, !string.IsNullOrEmpty(cmbSession.Text), R.ErrorXmlMissingSession);
        }
    }
}
