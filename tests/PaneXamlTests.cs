/*
 * Reads the pane XAML files as plain XML and checks two rules: each choice box lists its enum's
 * values in the enum's order, and each prefixed input binds to the binder property named after it.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml.Linq;

using BelveNex.Plugins.Xml.Actions;
using BelveNex.Plugins.Xml.Binders.Xml;
using Xunit;

namespace BelveNex.Plugins.Xml.Tests
{
    public class PaneXamlTests
    {
        /// <summary>
        /// x:Name lives in the XAML language namespace, so every lookup by name uses it.
        /// </summary>
        private static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";

        /// <summary>
        /// CallerFilePath gives this source file's path at compile time, so the panes are read from
        /// the source tree, and the test needs that tree on disk.
        /// </summary>
        private static string SourceFolder([CallerFilePath] string here = "")
        {
            return Path.Combine(Path.GetDirectoryName(here), "..", "src");
        }

        private static XElement Named(XDocument pane, string name)
        {
            // Single fails when no element, or more than one element, has the name.
            return pane.Descendants().Single(e => (string)e.Attribute(X + "Name") == name);
        }

        // The panes cast SelectedIndex to the enum, so the items must be its values in its order.
        [Theory]
        [InlineData("CreateNodeEditor.xaml", "cmbInsertNodeAt", typeof(NodeInsertMode))]
        [InlineData("SaveEditor.xaml", "cmbSaveMode", typeof(SaveMode))]
        [InlineData("SignEditor.xaml", "cmbSignUsing", typeof(SignVerifyMode))]
        [InlineData("VerifyEditor.xaml", "cmbVerifyUsing", typeof(SignVerifyMode))]
        [InlineData("NodeToDatasetEditor.xaml", "cmbDatasetType", typeof(DatasetType))]
        public void ChoiceBoxListsItsEnumInOrder(string file, string box, Type mode)
        {
            // An item element named NodeInsertMode with text Before becomes NodeInsertMode.Before,
            // the same form that is built from the enum below.
            var items = Named(XDocument.Load(Path.Combine(SourceFolder(), file)), box).Elements()
                .Select(item => item.Name.LocalName + "." + item.Value);

            Assert.Equal(Enum.GetNames(mode).Select(value => mode.Name + "." + value), items);
        }

        // Every input of a pane reaches the property of its binder that is named after the control.
        [Fact]
        public void EveryInputBindsToItsBinderProperty()
        {
            var panes = Directory.GetFiles(SourceFolder(), "*Editor.xaml");
            // Fifteen panes, one for each activity class.
            Assert.Equal(15, panes.Length);
            foreach (string file in panes)
            {
                string paneName = Path.GetFileNameWithoutExtension(file);
                // Passing true makes a pane without a binder named after it fail at once, for
                // example SaveEditor without SaveBinder.
                Type binder = typeof(CreateNodeBinder).Assembly.GetType(
                    typeof(CreateNodeBinder).Namespace + "." + paneName.Replace("Editor", "Binder"), true);
                var pane = XDocument.Load(file);
                var inputs = pane.Descendants()
                    .Where(e => e.Name.LocalName != "PasswordBox")
                    .Select(e => (string)e.Attribute(X + "Name"))
                    .Where(name => name != null && new[] { "txt", "cmb", "chb", "rdb" }.Contains(name.Substring(0, 3)));
                foreach (string input in inputs)
                {
                    // For example, txtXPath gives XPath.
                    string property = input.Substring(3);
                    var bindings = Named(pane, input).Attributes().Select(a => a.Value);
                    // Only the exact text {Binding XPath} passes; a binding with extra settings
                    // such as Mode does not match.
                    Assert.Contains("{Binding " + property + "}", bindings);
                    Assert.True(binder.GetProperty(property) != null, paneName + ": " + input);
                }
                // SessionControl carries no prefix, because it binds through the pane's
                // DataContext, so its Session property is checked separately.
                if (pane.Descendants().Any(e => e.Name.LocalName == "SessionControl"))
                    Assert.True(binder.GetProperty("Session") != null, paneName + ": sessionCtrl");
            }
        }
    }
}
