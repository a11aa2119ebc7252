using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace AtRevitCommands
{
    /// <summary>
    /// AutoTURN "Vehicle Editor" command.
    /// </summary>
    [Regeneration(RegenerationOption.Manual)]
    [Journaling(JournalingMode.NoCommandData)]
    [Transaction(TransactionMode.Manual)]

    public class Vehicles : IExternalCommand
    {
        /// <summary>
        /// Implement this method as an external command for Revit.
        /// </summary>
        /// <param name="commandData">An Autodesk.Revit.UI.ExternalCommandData object which contains
        /// reference to Application and View needed by external command.</param>
        /// <param name="message">A message that can be set by the external application 
        /// which will be displayed if a failure or cancellation is returned by 
        /// the external command.</param>
        /// <param name="elements">A set of elements to which the external application 
        /// can add elements that are to be highlighted in case of failure or cancellation.</param>
        /// <returns>Return the status of the external command. 
        /// A result of Succeeded means that the API external method functioned as expected. 
        /// Cancelled can be used to signify that the user cancelled the external operation 
        /// at some point. Failure should be returned if the application is unable to proceed with 
        /// the operation.  Failed external commands that also call messages or elements arguments 
        /// will cause a "Failure" dialog to be displayed that shows the failure messages and will 
        /// highlight the elements.Always check that the status returned is Autodesk.Revit.UI.Result.Succeeded 
        /// before doing anything with regards to data that is modified by the external command
        /// that was returned via parameters of this interface method.</returns>
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            // Stops before any window is touched if shared add-in initialization fails.
            if (Cysarex.CCommandInit.RunInit(commandData.Application) == Autodesk.Revit.UI.Result.Failed)
            {
                return Result.Failed;
            }
			
            // The settings dialog is closed before the vehicle editor is shown or brought forward.
            if (WPF.SettingsDialog.Instance != null)
            {
                WPF.SettingsDialog.Instance.ExitDialog();
            }
			
            // Only one vehicle editor exists: a minimized one is restored, a visible one is
            // brought to the front.
            if (WPF.VehicleDialog.Instance != null)
            {
                if (WPF.VehicleDialog.Instance.WindowState == System.Windows.WindowState.Minimized)
                {
                    WPF.VehicleDialog.Instance.WindowState = System.Windows.WindowState.Normal;
                }
                else
                {
                    WPF.VehicleDialog.Instance.Activate();
                }
            }
            else
            {
                // GetInstance sets the shared Instance, which is then shown modeless so Revit
                // stays usable while it is open.
                WPF.VehicleDialog.GetInstance();

                WPF.VehicleDialog.Instance.Show();
            }
			
            // Succeeded is returned once the editor is up, even though the window stays open
            // afterwards.
            return Autodesk.Revit.UI.Result.Succeeded;
        }
    }
}
