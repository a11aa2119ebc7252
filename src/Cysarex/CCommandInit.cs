using System.Runtime.Remoting.Contexts;
using System.Windows.Controls;
using System.Windows.Media;

// The following are automatically added by Visual Studio template:
using Cysarex;
using Cysarex.Security;

using Autodesk.Revit;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.Exceptions;
using Autodesk.Revit.UI;


namespace Cysarex
{
    /// <summary>
    /// Shared start-up gate for commands: edition check, then authorization, then the ribbon.
    /// </summary>
    public class CCommandInit
    {
        /// <summary>
        /// Returns Failed for the light editions or when authorization is refused. The ribbon is
        /// enabled only on success.
        /// </summary>
        public static unsafe Result RunInit(UIApplication app)
        {
            ProductType eProduct = app.Application.Product;

            // LT does not load the addin due to API restrictions
            if (eProduct == ProductType.RevitLT || eProduct == ProductType.RevitLTCivil3D)
                return Result.Failed;

            // Run the authorization GUI and validate authorization
            if (!CRevitSecurityPresenterRef.RunCommand())
                return Result.Failed;

            // If everything went well, make the ribbon enabled
            Module1.EnableRibbon(Module1.GetDrawContext());

            return Result.Succeeded;
        }
    }
}
