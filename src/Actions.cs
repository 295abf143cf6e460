namespace BelveNex.Plugins.Xml.Actions
{
    // The panes cast the SelectedIndex of their choice boxes to these enums, so each box lists the
    // values of its enum in this order.

    /// <summary>Where Create Node puts the new node; Before and After need a specified node.</summary>
    public enum NodeInsertMode
    {
        LastChild,
        FirstChild,
        Before,
        After
    }

    /// <summary>What Create Node does when the node exists already.</summary>
    public enum NodeExistMode
    {
        Skip,
        Replace
    }

    /// <summary>What Create Node does when the specified node does not exist.</summary>
    public enum SpecifiedNodeNotExistMode
    {
        Error,
        Skip
    }

    /// <summary>How Edit Node changes the value.</summary>
    public enum EditMode
    {
        Replace,
        Append
    }

    /// <summary>What Node to Dataset reads of each node; Attribute needs an attribute name.</summary>
    public enum DatasetType
    {
        Text,
        Xml,
        Attribute
    }

    /// <summary>Where Save writes the document; ToExistingFile needs neither a file nor a variable.</summary>
    public enum SaveMode
    {
        ToNewFile,
        ToAVariable,
        ToExistingFile
    }

    /// <summary>Where Sign and Verify take the key from.</summary>
    public enum SignVerifyMode
    {
        KeyContainer,
        KeyFile
    }

    /// <summary>What Validate checks the document against.</summary>
    public enum ValidationType
    {
        Schema,
        Dtd
    }
}
