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
        /// <summary>
        /// Behind the shared licence gate, the director of the simulation is made and handed to
        /// the native command platform, which runs it; the director is released afterwards.
        /// </summary>
        public unsafe Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            if (Cysarex.CCommandInit.RunInit(commandData.Application) == Result.Failed)
                return Result.Failed;

            Ts.Engine.CDirectorPathFollowForward* pDirector = Module1.CreatePathFollowForward();
            int status = Module1.RegisterCommand(Module1.GetCommandPlatform(Module1.GetDrawContext()), (Ts.Engine.CTsDirectorBase*)pDirector);
            Module1.DisposePathFollowForward((Ts.Engine.CCmdPathFollowForward*)pDirector);
            Module1.delete(pDirector, 56UL);

            return status == 0 ? Result.Succeeded : Result.Failed;
        }
    }
}
