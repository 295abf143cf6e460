/*
 * Holds what the user enters in each XML step's pane as plain properties, with one class per step
 * and name/value rows for the grids. Program.Open creates a binder with Activator.CreateInstance
 * of the pane's Binder property type and keeps it per step, so reopening the step shows the same
 * entries. It then makes the binder the pane's DataContext, and SessionControl reads Session
 * through that same DataContext.
 */
using System.Collections.ObjectModel;

using BelveNex.Plugins.Xml.Actions;

namespace BelveNex.Plugins.Xml.Binders.Xml
{
    // The binders of the XML steps: each holds what the user enters in its pane, one property for
    // each input, named after the control without its prefix.

    /// <summary>A row of the name/value grids: an attribute, a namespace, an XSLT parameter or a schema.</summary>
    public class NameValue
    {
        /// <summary>
        /// In a namespace grid, Name is the prefix and Value the URI; in the schema grid they are
        /// the target namespace and the schema file.
        /// </summary>
        public string Name { get; set; }
        public string Value { get; set; }
    }

    /// <summary>
    /// Like every binder here, it declares no constructor, so the public parameterless one lets
    /// Activator.CreateInstance build it.
    /// </summary>
    public class CreateNodeBinder
    {
        public string Session { get; set; }
        public string XPath { get; set; }
        public string Name { get; set; }
        public string Value { get; set; }
        /// <summary>
        /// Enum properties start at their first member, which is index 0 of the box: a new binder
        /// has NodeExist Skip, InsertNodeAt LastChild and SpecifiedNodeNotExist Error.
        /// </summary>
        public NodeExistMode NodeExist { get; set; }
        public string Prefix { get; set; }
        public string Uri { get; set; }
        public NodeInsertMode InsertNodeAt { get; set; }
        /// <summary>
        /// Needed when InsertNodeAt is Before or After; SpecifiedNodeNotExist decides what happens
        /// when it matches no node.
        /// </summary>
        public string SpecifiedNode { get; set; }
        public SpecifiedNodeNotExistMode SpecifiedNodeNotExist { get; set; }
        /// <summary>
        /// Get-only and created with the binder, so a grid given this collection as ItemsSource
        /// keeps the same instance, and the rows added to or removed from it land here.
        /// </summary>
        public ObservableCollection<NameValue> AttributeCollection { get; } = new ObservableCollection<NameValue>();
        public ObservableCollection<NameValue> NamespaceCollection { get; } = new ObservableCollection<NameValue>();
    }

    public class DatasetToXmlBinder
    {
        public string Dataset { get; set; }
        public string ResultVariable { get; set; }
    }

    public class DeleteNodeBinder
    {
        public string Session { get; set; }
        public string XPath { get; set; }
        public string Attribute { get; set; }
    }

    public class EditNodeBinder
    {
        public string Session { get; set; }
        public string XPath { get; set; }
        public string Attribute { get; set; }
        public string Value { get; set; }
        public bool ApplyToTextNode { get; set; }
        public EditMode EditMode { get; set; }
    }

    public class EndSessionBinder
    {
        public string Session { get; set; }
    }

    public class EvaluateXPathBinder
    {
        public string Session { get; set; }
        public string XPath { get; set; }
        public string ResultVariable { get; set; }
    }

    public class ExportBinder
    {
        public string Session { get; set; }
        public string XPath { get; set; }
        public string NewFile { get; set; }
        public string RootNodeName { get; set; }
    }

    public class ImportBinder
    {
        public string Session { get; set; }
        public string ExistingFile { get; set; }
        public ObservableCollection<NameValue> NamespaceCollection { get; } = new ObservableCollection<NameValue>();
    }

    public class NodeToDatasetBinder
    {
        public string Session { get; set; }
        public string XPath { get; set; }
        public DatasetType DatasetType { get; set; }
        /// <summary>
        /// Used with DatasetType Attribute, which needs an attribute name.
        /// </summary>
        public string Attribute { get; set; }
        public string Dataset { get; set; }
    }

    public class ReadNodeBinder
    {
        public string Session { get; set; }
        public string XPath { get; set; }
        public string Attribute { get; set; }
        public string ResultVariable { get; set; }
    }

    public class SaveBinder
    {
        public string Session { get; set; }
        /// <summary>
        /// With ToExistingFile neither NewFile nor ResultVariable is needed; a new binder starts at
        /// ToNewFile.
        /// </summary>
        public SaveMode SaveMode { get; set; }
        public string NewFile { get; set; }
        public bool Overwrite { get; set; }
        public bool DecodeXml { get; set; }
        public string ResultVariable { get; set; }
    }

    public class SignBinder
    {
        public string Session { get; set; }
        /// <summary>
        /// A new binder starts at KeyContainer, the first SignVerifyMode member.
        /// </summary>
        public SignVerifyMode SignUsing { get; set; }
        public string ContainerName { get; set; }
        public bool User { get; set; }
        public bool Machine { get; set; }
        public string KeyPairFile { get; set; }
        /// <summary>
        /// The test skips PasswordBox inputs, whose Password is not bindable, so no binding check
        /// ties this property to its pane.
        /// </summary>
        public string Password { get; set; }
    }

    public class TransformBinder
    {
        public string Session { get; set; }
        public string XsltFile { get; set; }
        public bool EnableDocumentFunction { get; set; }
        public bool EnableScript { get; set; }
        public bool ParseDtd { get; set; }
        public string HtmlFile { get; set; }
        public bool Overwrite { get; set; }
        public ObservableCollection<NameValue> XsltCollection { get; } = new ObservableCollection<NameValue>();
    }

    public class ValidateBinder
    {
        public string Session { get; set; }
        /// <summary>
        /// A new binder starts at Schema, the first ValidationType member.
        /// </summary>
        public ValidationType ValidationType { get; set; }
        public ObservableCollection<NameValue> SchemaCollection { get; } = new ObservableCollection<NameValue>();
    }

    public class VerifyBinder
    {
        public string Session { get; set; }
        public SignVerifyMode VerifyUsing { get; set; }
        public string ContainerName { get; set; }
        public bool User { get; set; }
        public bool Machine { get; set; }
        public string PubKeyFile { get; set; }
        public string Password { get; set; }
    }
}
