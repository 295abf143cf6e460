// Stand-in for the designer's plug-in SDK: marks a pane with the step it presents.
using System;

namespace BelveNex.Plugins.UI
{
    [AttributeUsage(AttributeTargets.Class)]
    public class ActivityPresentationAttribute : Attribute
    {
        /// <summary>The activity type of the step that the pane edits.</summary>
        public Type Presents { get; set; }

        /// <summary>When set, the designer creates the step's binder and makes it the pane's Binder.</summary>
        public bool AutowireBinder { get; set; }
    }
}
