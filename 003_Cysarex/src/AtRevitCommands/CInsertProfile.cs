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
    /// <summary>
    /// Holds no members here.
    /// </summary>
    public class CInsertProfile
    {
    }
}
