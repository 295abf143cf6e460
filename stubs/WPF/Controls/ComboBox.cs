// Stand-in for the designer's plug-in SDK: a combo box in which a name may also be typed.
namespace BelveNex.Plugins.UI.WPF.Controls
{
    public class ComboBox : System.Windows.Controls.ComboBox
    {
        public ComboBox()
        {
            IsEditable = true;
        }
    }
}
