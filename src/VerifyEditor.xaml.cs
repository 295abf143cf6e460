/*
 * Property pane for the signature verification activity, which checks against either a named key
 * container or a public key file. The Load button fills the container combo box from the
 * machine-level or user-level key containers. Validation requires whichever key source the Verify
 * Using selection picks, then the session control check. The passphrase is kept in step with the
 * Binder by hand: it is stored on ActivityChanging and restored on ActivityChanged.
 */
using System.Windows;
using System.Collections.ObjectModel;
using BelveNex.Plugins;
using BelveNex.Plugins.UI;
using BelveNex.Plugins.UI.WPF;
using BelveNex.Plugins.UI.WPF.Controls;
using BelveNex.Plugins.Xml.Actions;
using BelveNex.Plugins.Xml.Activities.Xml;
using BelveNex.Plugins.Xml.Binders.Xml;
using BelveNex.Resources.Plugins.Xml;
using BelveNex.Utilities.v11.KeyContainer;

namespace BelveNex.Plugins.Xml.UI.Activities.Xml
{
    /// <summary>
    /// Interaction logic for VerifyEditor.xaml
    /// </summary>
    [ActivityPresentation(Presents = typeof(VerifyActivity), AutowireBinder = true)]
    public partial class VerifyEditor : ActivityPropertyPane
    {
        public VerifyEditor()
        {
            InitializeComponent();

            this.cmbContainerName.ItemsSource = this.KeyContainerCollection;
            this.sessionCtrl.ActivePane = this;

            this.ActivityChanged += new ActivityChangedEventHandler(VerifyEditor_ActivityChanged);
            this.ActivityChanging += new ActivityChangingEventHandler(VerifyEditor_ActivityChanging);
            this.ActivityValidating += new ActivityValidateEventHandler(VerifyEditor_ActivityValidating);
        }

        public VerifyBinder Binder
        {
            get { return this.DataContext as VerifyBinder; }
            set { this.DataContext = value; }
        }

        void VerifyEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Set to false first so that any early return below reports failure.
            args.IsValid = false;

            // The combo box item order must match SignVerifyMode. Every mode other than
            // KeyContainer requires the public key file instead.
            SignVerifyMode mode = (SignVerifyMode)this.cmbVerifyUsing.SelectedIndex;

            if (mode == SignVerifyMode.KeyContainer)
            {
                if (!this.Validate(this.cmbContainerName, !string.IsNullOrEmpty(this.cmbContainerName.Text),
                                R.ErrorXmlMissingContainerName)) return;
            }
            else
            {
                if (!this.Validate(this.txtPubKeyFile, !string.IsNullOrEmpty(this.txtPubKeyFile.Text),
                                R.ErrorXmlMissingPubKeyFile)) return;
            }
            if (!this.sessionCtrl.Validate()) return;

            args.IsValid = true;
        }

        void VerifyEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            this.Binder.Password = this.txtPassphrase.Password;
        }

        void VerifyEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            // Puts back the passphrase that VerifyEditor_ActivityChanging stored, because it does
            // not reach the pane through DataContext.
            this.txtPassphrase.Password = this.Binder.Password;

            this.sessionCtrl.Load();

            this.expNode.IsExpanded = true;
        }

#region Private Variables

        private ObservableCollection<string> KeyContainerCollection = new ObservableCollection<string>();
        
#endregion

        private void btnLoad_Click(object sender, RoutedEventArgs e)
        {
            // Cleared first so that pressing Load again doesn't list a container twice. The list
            // shows only the latest enumeration.
            KeyContainerCollection.Clear();

            ContainerLevel level = this.rdbMachine.IsChecked == true ? ContainerLevel.Machine : ContainerLevel.User;
            
            foreach (string name in ContainerManager.EnumerateKeyContainers(level))
            {
                KeyContainerCollection.Add(name);
            }
        }
    }
}
