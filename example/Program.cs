using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;

using BelveNex.Plugins.UI;
using BelveNex.Plugins.UI.WPF;
using BelveNex.Plugins.Xml.UI.Activities.Xml;

namespace BelveNex.Plugins.Xml.Example
{
    /// <summary>
    /// Does the designer's part for the plug-in: lists the steps its panes present, opens the pane of
    /// the chosen step with that step's binder, and applies it.
    /// </summary>
    public class Program : Window
    {
        private readonly ListBox steps = new ListBox();
        private readonly ContentControl host = new ContentControl();
        private readonly Dictionary<object, object> binders = new Dictionary<object, object>();
        private ActivityPropertyPane pane;

        [STAThread]
        public static void Main()
        {
            new Application().Run(new Program());
        }

        public Program()
        {
            Title = "XML steps";
            Width = 640;
            Height = 480;

            // One step for each pane of the plug-in, found through its presentation attribute.
            foreach (Type paneType in typeof(CreateNodeEditor).Assembly.GetTypes())
            {
                var presentation = paneType.GetCustomAttribute<ActivityPresentationAttribute>();
                if (presentation != null)
                {
                    var activity = Activator.CreateInstance(presentation.Presents);
                    steps.Items.Add(new ListBoxItem { Content = presentation.Presents.Name, Tag = Tuple.Create(activity, paneType) });
                }
            }
            steps.SelectionChanged += (sender, e) => Open();

            var apply = new Button { Content = "Apply" };
            apply.Click += (sender, e) => Apply();

            var layout = new DockPanel();
            DockPanel.SetDock(steps, Dock.Left);
            DockPanel.SetDock(apply, Dock.Bottom);
            layout.Children.Add(steps);
            layout.Children.Add(apply);
            layout.Children.Add(host);
            Content = layout;
        }

        /// <summary>Creates the chosen step's pane, hands it the step's binder and loads the step.</summary>
        private void Open()
        {
            var step = (Tuple<object, Type>)((ListBoxItem)steps.SelectedItem).Tag;
            pane = (ActivityPropertyPane)Activator.CreateInstance(step.Item2);
            if (step.Item2.GetCustomAttribute<ActivityPresentationAttribute>().AutowireBinder)
            {
                // The step keeps its binder, of the type of the pane's own Binder property.
                object binder;
                if (!binders.TryGetValue(step.Item1, out binder))
                {
                    Type binderType = step.Item2.GetProperty("Binder", BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly).PropertyType;
                    binders[step.Item1] = binder = Activator.CreateInstance(binderType);
                }
                pane.Binder = binder;
            }
            host.Content = pane;
            pane.RaiseActivityChanged(new AmlParam());
        }

        /// <summary>Accepts the pane's entries when it finds them valid.</summary>
        private void Apply()
        {
            if (pane != null && pane.RaiseActivityValidating())
            {
                pane.RaiseActivityChanging(new AmlParam());
                MessageBox.Show(this, "Applied.");
            }
        }
    }
}
