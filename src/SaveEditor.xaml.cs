/*
 * Supplies the property pane for the XML save activity. Validation branches on the save mode
 * chosen in a combo box. Saving to a new file needs a file path, saving to a variable needs a
 * result variable, and every mode needs a session.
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
    using BelveNex.Plugins.Xml.Actions;

    /// <summary>
    /// Interaction logic for SaveEditor.xaml
    /// </summary>
    [ActivityPresentation(Presents = typeof(SaveActivity), AutowireBinder = true)]
    public partial class SaveEditor : ActivityPropertyPane
    {
        public SaveEditor()
        {
            InitializeComponent();

            base.ActivityChanged += new ActivityChangedEventHandler(SaveEditor_ActivityChanged);
            base.ActivityChanging += new ActivityChangingEventHandler(SaveEditor_ActivityChanging);
            base.ActivityValidating += new ActivityValidateEventHandler(SaveEditor_ActivityValidating);
        }

        public SaveBinder Binder
        {
            // Null when DataContext is unset or is not a SaveBinder.
            get { return base.DataContext as SaveBinder; }
            set { base.DataContext = value; }
        }

        void SaveEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            args.IsValid = false;

            // The cast relies on the combo's item order matching SaveMode's values; a mode other
            // than ToNewFile or ToAVariable skips both target checks and goes straight to the
            // session.
            var mode = (Actions.SaveMode)cmbSaveMode.SelectedIndex;
            if (mode == Actions.SaveMode.ToNewFile)
            {
                if (!Validate(txtNewFile, !string.IsNullOrEmpty(txtNewFile.Text), res.ErrorXmlMissingFile))
                    return;
            }
            else if (mode == Actions.SaveMode.ToAVariable)
            {
                if (!Validate(cmbResultVariable, !string.IsNullOrEmpty(cmbResultVariable.Text), res.ErrorXmlMissingResultVariable))
                    return;
            }

            // Reached only if the mode-specific check passed, so when both the file path and the
            // session are empty, only the missing file is reported.
            if (!Validate(cmbSession, !string.IsNullOrEmpty(cmbSession.Text), res.ErrorXmlMissingSession))
                    return;

            args.IsValid = true;
        }

        void SaveEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
        }

        void SaveEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            // Expands the node section whenever an activity is loaded.
            expNode.IsExpanded = true;
        }
    }
}
