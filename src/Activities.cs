namespace BelveNex.Plugins.Xml.Activities.Xml
{
    // The XML steps of the workflow; each is presented by the pane whose ActivityPresentation names it.
    public class CreateNodeActivity { }
    public class DatasetToXmlActivity { }
    public class DeleteNodeActivity { }
    public class EditNodeActivity { }
    public class EndSessionActivity { }
    public class EvaluateXPathActivity { }
    public class ExportActivity { }
    public class ImportActivity { }
    public class NodeToDatasetActivity { }
    public class ReadNodeActivity { }
    public class SaveActivity { }
    public class SignActivity { }
    public class TransformActivity { }
    public class ValidateActivity { }
    public class VerifyActivity { }
}
