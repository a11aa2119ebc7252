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
    public class CInsertProfile : IExternalCommand
    {
        /// <summary>
        /// Behind the shared licence gate, the native insert-profile command is made and handed to
        /// the command platform, which runs it; it has no dispose function.
        /// </summary>
        public unsafe Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            if (Cysarex.CCommandInit.RunInit(commandData.Application) == Result.Failed)
                return Result.Failed;

            Ts.Engine.CCmdInsertProfile* pCommand = Module1.CreateInsertProfile();
            int status = Module1.RegisterCommand(Module1.GetCommandPlatform(Module1.GetDrawContext()), (Ts.Engine.CTsDirectorBase*)pCommand);
            Module1.delete(pCommand, 184UL);

            return status == 0 ? Result.Succeeded : Result.Failed;
        }
    }
}
