// Stand-in for the designer's plug-in SDK: the events that the designer raises on a pane.
using System;

namespace BelveNex.Plugins.UI
{
    public delegate void ActivityChangedEventHandler(object sender, ActivityChangedEventArgs args);
    public delegate void ActivityChangingEventHandler(object sender, ActivityChangingEventArgs args);
    public delegate void ActivityValidateEventHandler(object sender, ActivityValidateEventArgs args);

    public class ActivityChangedEventArgs : EventArgs
    {
        public ActivityChangedEventArgs(AmlParam parameters) { Parameters = parameters; }

        public AmlParam Parameters { get; private set; }
    }

    public class ActivityChangingEventArgs : EventArgs
    {
        public ActivityChangingEventArgs(AmlParam parameters) { Parameters = parameters; }

        public AmlParam Parameters { get; private set; }
    }

    public class ActivityValidateEventArgs : EventArgs
    {
        /// <summary>Whether the pane accepts the user's entries.</summary>
        public bool IsValid { get; set; }
    }
}
