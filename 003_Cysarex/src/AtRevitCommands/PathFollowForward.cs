using System.Windows.Controls;
using System.Windows.Media;

// The following are automatically added by Visual Studio template:

using Autodesk.Revit;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.Exceptions;
using Autodesk.Revit.UI;


namespace AtRevitCommands
{
    [Transaction(TransactionMode.Manual),
        Regeneration(RegenerationOption.Manual)]
    public partial class PathFollowForward : IExternalCommand
    {
    }
}
