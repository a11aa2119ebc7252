using System.Runtime.Remoting.Contexts;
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
    public partial class Help : IExternalCommand
    {
        /// <summary>
        /// Behind the shared licence gate, opens the help through the app info that the security
        /// set-up installed.
        /// </summary>
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            if (Cysarex.CCommandInit.RunInit(commandData.Application) == Result.Failed)
                return Result.Failed;

            Cysarex.Security.ITsSecurityRevitAppInfo.AppInfo.LaunchHelp("HELP");
            return Result.Succeeded;
        }
    }
}
