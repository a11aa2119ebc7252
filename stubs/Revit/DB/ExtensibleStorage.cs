// Plain stand-in for the Revit host's API (not the real Autodesk library), written from the
// add-in's callers. The add-in only holds a schema by handle.
namespace Autodesk.Revit.DB.ExtensibleStorage
{
    public class Schema { }
}
