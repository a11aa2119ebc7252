// Plain stand-in for the Revit host's API (not the real Autodesk library), written from the
// add-in's callers. The add-in imports this namespace; the stand-in throws the one type below.
namespace Autodesk.Revit.Exceptions
{
    /// <summary>
    /// Thrown by Transaction.Commit and Transaction.RollBack when the transaction is not started.
    /// </summary>
    public class InvalidObjectException : System.InvalidOperationException
    {
        public InvalidObjectException(string message) : base(message) { }
    }
}
