// Stand-in for the designer's plug-in SDK: the base of every property pane.
using System.Windows;
using System.Windows.Controls;

namespace BelveNex.Plugins.UI.WPF
{
    public class ActivityPropertyPane : UserControl
    {
        /// <summary>Raised after a step is loaded into the pane.</summary>
        public event ActivityChangedEventHandler ActivityChanged;

        /// <summary>Raised before the user's changes are accepted.</summary>
        public event ActivityChangingEventHandler ActivityChanging;

        /// <summary>Raised when the user applies; a handler sets IsValid.</summary>
        public event ActivityValidateEventHandler ActivityValidating;

        /// <summary>The step's binder, which is the pane's DataContext.</summary>
        public object Binder
        {
            get { return DataContext; }
            set { DataContext = value; }
        }

        /// <summary>
        /// Returns the condition; when it is false, shows the message and puts focus on the control.
        /// </summary>
        public bool Validate(Control control, bool condition, string message)
        {
            if (!condition)
            {
                MessageBox.Show(Window.GetWindow(this), message);
                control.Focus();
            }
            return condition;
        }

        /// <summary>Called by the designer after it has loaded a step.</summary>
        public void RaiseActivityChanged(AmlParam parameters)
        {
            ActivityChanged?.Invoke(this, new ActivityChangedEventArgs(parameters));
        }

        /// <summary>Called by the designer when the user applies; returns whether the pane accepts.</summary>
        public bool RaiseActivityValidating()
        {
            var args = new ActivityValidateEventArgs { IsValid = true };
            ActivityValidating?.Invoke(this, args);
            return args.IsValid;
        }

        /// <summary>Called by the designer before it accepts the change.</summary>
        public void RaiseActivityChanging(AmlParam parameters)
        {
            ActivityChanging?.Invoke(this, new ActivityChangingEventArgs(parameters));
        }
    }
}
