// Stand-in for the designer's plug-in SDK: the step's parameters that the designer hands to a pane.
namespace BelveNex.Plugins
{
    public class AmlParam
    {
    }
}
