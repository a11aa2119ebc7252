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
    public class CRegenerate : IExternalCommand
    {
        /// <summary>
        /// Behind the shared licence gate, the regenerate options are shown, then the native
        /// regenerate command is made and handed to the command platform, which runs it.
        /// </summary>
        public unsafe Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            if (Cysarex.CCommandInit.RunInit(commandData.Application) == Result.Failed)
                return Result.Failed;

            ShowOptions();
            Ts.Engine.CCmdRegenerate* pCommand = Module1.CreateRegenerate();
            int status = Module1.RegisterCommand(Module1.GetCommandPlatform(Module1.GetDrawContext()), (Ts.Engine.CTsDirectorBase*)pCommand);
            Module1.DisposeRegenerate(pCommand);
            Module1.delete(pCommand, 56UL);

            return status == 0 ? Result.Succeeded : Result.Failed;
        }

        /// <summary>
        /// The options window (its check boxes save the options as they change), in a method of
        /// its own so that Execute names no WPF type.
        /// </summary>
        static void ShowOptions()
        {
            new WPF.RegenerateDialog().ShowDialog();
        }
    }
}
