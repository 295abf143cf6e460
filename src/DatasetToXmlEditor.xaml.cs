/*
 * Editor pane for the dataset-to-XML activity. It binds to a typed binder through DataContext and
 * opens its dataset section whenever the activity changes. During validation it requires both a
 * dataset text and a result variable before reporting the activity valid.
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
    /// Interaction logic for DatasetToXmlEditor.xaml
    /// </summary>
    [ActivityPresentationAttribute(Presents = typeof(DatasetToXmlActivity), AutowireBinder = true)]
    public partial class DatasetToXmlEditor : ActivityPropertyPane
    {

        public DatasetToXmlEditor()
        {
            InitializeComponent();

            // These subscriptions come after InitializeComponent because the handlers use named
            // controls, such as txtDataset and expDataset, that InitializeComponent creates.
            this.ActivityChanged += new ActivityChangedEventHandler(DatasetToXmlEditor_ActivityChanged);
            this.ActivityChanging += new ActivityChangingEventHandler(DatasetToXmlEditor_ActivityChanging);
            this.ActivityValidating += new ActivityValidateEventHandler(DatasetToXmlEditor_ActivityValidating);
        }

        public new DatasetToXmlBinder Binder
        {
            // The as cast returns null when DataContext holds any other type, rather than
            // throwing.
            get { return base.DataContext as DatasetToXmlBinder; }
            set { base.DataContext = value; }
        }

        private void DatasetToXmlEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // IsValid starts false, so any early return leaves the activity invalid. The checks
            // run in order, and the first one that fails skips the rest.
            args.IsValid = false;
            if (!Validate(txtDataset, !string.IsNullOrEmpty(txtDataset.Text), R.ErrorXmlMissingDataset))
                return;
            if (!Validate(cmbResultVariable, !string.IsNullOrEmpty(cmbResultVariable.Text), R.ErrorXmlMissingResultVariable))
                return;
            args.IsValid = true;
        }

        private void DatasetToXmlEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
        }

        private void DatasetToXmlEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            expDataset.IsExpanded = true;
        }
    }
}
