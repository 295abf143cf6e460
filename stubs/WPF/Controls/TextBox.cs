// Stand-in for the designer's plug-in SDK: a text box whose TextChanged carries the old and new text.
using System.Windows;
using System.Windows.Controls;

namespace BelveNex.Plugins.UI.WPF.Controls
{
    public class TextBox : System.Windows.Controls.TextBox
    {
        private string previousText = string.Empty;

        public new event RoutedPropertyChangedEventHandler<string> TextChanged;

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            var args = new RoutedPropertyChangedEventArgs<string>(previousText, Text);
            previousText = Text;
            TextChanged?.Invoke(this, args);
        }
    }
}
