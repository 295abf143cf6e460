// Stand-in for the designer's plug-in SDK: wraps the sealed WPF PasswordBox; Password is not bindable.
namespace BelveNex.Plugins.UI.WPF.Controls
{
    public class PasswordBox : System.Windows.Controls.UserControl
    {
        private readonly System.Windows.Controls.PasswordBox box = new System.Windows.Controls.PasswordBox();

        public PasswordBox()
        {
            Content = box;
        }

        public string Password
        {
            get { return box.Password; }
            set { box.Password = value; }
        }
    }
}
