using System;
using System.Windows;
using System.Diagnostics;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using CYSAREX.Properties;

namespace AtRevitCommands
{
    /// <summary>
    /// Revit external command called from ribbon
    /// </summary>
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    [Journaling(JournalingMode.UsingCommandData)]
    public class RequestCustomVehicle : IExternalCommand
    {
        /// <summary>
        /// External command implementation
        /// </summary>
        /// <param name="commandData">command data</param>
        /// <param name="message">Error message displayed in the dialog if command fails</param>
        /// <param name="elements">Elements may be highlighted in dialog if command fails</param>
        /// <returns></returns>
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            // Shared start-up for the command; if it fails, nothing else runs.
            if (Cysarex.CCommandInit.RunInit(commandData.Application) == Autodesk.Revit.UI.Result.Failed) {
                return Autodesk.Revit.UI.Result.Failed;
            }
            // launch email with request info
            try { 
                // The resource string is handed to the shell, which opens the default mail
                // program.
                string mailToUri = CYSAREX.Properties.Resources.REQUEST_CUSTOM_VEHICLE_LINK;
                Process.Start(mailToUri);
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message, Resources.REQUEST_CUSTOM_VEHICLE,
                                System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Stop);
            }
            return Result.Succeeded;
        }
    }
}
