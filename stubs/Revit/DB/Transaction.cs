// Plain stand-in for the Revit host's API (not the real Autodesk library), written from the
// add-in's callers. The add-in only keeps a transaction in a handle (Module1.GetTransaction).
namespace Autodesk.Revit.DB
{
    public class Transaction
    {
    }
}
