using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using WPF;

namespace AtRevitCommands
{
    /// <summary>
    /// Revit external command called from ribbon
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    [Journaling(JournalingMode.UsingCommandData)]
    public class Settings : IExternalCommand
    {
        /// <summary>
        /// External command implementation
        /// </summary>
        /// <param name="commandData">command data</param>
        /// <param name="message">Output parameter - error message displayed in the dialog if command fails</param>
        /// <param name="elements">Output parameter - elements to highlight in dialog if command fails</param>
        /// <returns></returns>
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            // Shared start-up for the command; if it fails, no dialog is touched.
            if (Cysarex.CCommandInit.RunInit(commandData.Application) == Autodesk.Revit.UI.Result.Failed) {
                return Autodesk.Revit.UI.Result.Failed;
            }
            // Any open vehicle dialog is closed before the settings window is shown, so the two
            // are never open together from this command.
            if (VehicleDialog.Instance != null) {
                VehicleDialog.Instance.ExitDialog();
            }
            // Settings dialog is not modal and so only one instance is allowed.
            if (SettingsDialog.Instance != null) {
                if (SettingsDialog.Instance.WindowState == System.Windows.WindowState.Minimized) {
                    SettingsDialog.Instance.WindowState = System.Windows.WindowState.Normal;
                }
                else {
                    SettingsDialog.Instance.Activate();
                }
            }
            // create it.
            else {
                // GetInstance is expected to set Instance before Show is called on it.
                SettingsDialog.GetInstance();
                SettingsDialog.Instance.Show();
            }
            return Autodesk.Revit.UI.Result.Succeeded;
        }
    }
}
