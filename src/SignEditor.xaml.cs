/*
 * Property pane for the signing activity, which takes its key from either a named key container or
 * a key pair file. The container combo box is fed from a local collection that the Load button
 * fills with machine-level or user-level containers. Validation checks whichever key source the
 * Sign Using selection picks, then the session control. The passphrase moves between the pane and
 * the Binder by hand: it is written to the Binder on ActivityChanging and read back on
 * ActivityChanged.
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
    /// Interaction logic for SignEditor.xaml
    /// </summary>
    [ActivityPresentation(Presents = typeof(SignActivity), AutowireBinder = true)]
    public partial class SignEditor : ActivityPropertyPane
    {
        public SignEditor()
        {
            InitializeComponent();

            // The combo box keeps this one collection as its source for the pane's lifetime, so
            // btnLoad_Click refills it in place rather than replacing it.
            this.cmbContainerName.ItemsSource = this.KeyContainerCollection;
            this.sessionCtrl.ActivePane = this;

            this.ActivityChanged += new ActivityChangedEventHandler(SignEditor_ActivityChanged);
            this.ActivityChanging += new ActivityChangingEventHandler(SignEditor_ActivityChanging);
            this.ActivityValidating += new ActivityValidateEventHandler(SignEditor_ActivityValidating);
        }

        public SignBinder Binder
        {
            get { return this.DataContext as SignBinder; }
            set { this.DataContext = value; }
        }

        void SignEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            args.IsValid = false;

            SignVerifyMode mode = (SignVerifyMode)this.cmbSignUsing.SelectedIndex;

            // Any mode other than KeyContainer falls to the key pair file check, including the
            // value -1 cast when nothing is selected.
            if (mode == SignVerifyMode.KeyContainer)
            {
                if (!this.Validate(this.cmbContainerName, !string.IsNullOrEmpty(this.cmbContainerName.Text),
                                R.ErrorXmlMissingContainerName)) return;
            }
            else
            {
                if (!this.Validate(this.txtKeyPairFile, !string.IsNullOrEmpty(this.txtKeyPairFile.Text),
                                R.ErrorXmlMissingKeyPairFile)) return;
            }

            if (!this.sessionCtrl.Validate()) return;

            args.IsValid = true;
        }

        void SignEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            // The passphrase is copied by hand in both directions rather than travelling through
            // the DataContext binding. SignEditor_ActivityChanged reads it back.
            this.Binder.Password = this.txtPassphrase.Password;
        }

        void SignEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            this.txtPassphrase.Password = this.Binder.Password;

            this.sessionCtrl.Load();

            this.expNode.IsExpanded = true;
        }

#region Private Variables

        private ObservableCollection<string> KeyContainerCollection = new ObservableCollection<string>();
        
#endregion

        private void btnLoad_Click(object sender, RoutedEventArgs e)
        {
            KeyContainerCollection.Clear();

            // IsChecked is a nullable bool, so only an explicit true selects Machine. Both false
            // and null give User.
            ContainerLevel level = this.rdbMachine.IsChecked == true ? ContainerLevel.Machine : ContainerLevel.User;
            
            foreach (string name in ContainerManager.EnumerateKeyContainers(level))
            {
                KeyContainerCollection.Add(name);
            }
        }
    }
}
