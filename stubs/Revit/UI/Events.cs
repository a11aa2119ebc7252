// Plain stand-in for the Revit host's API (not the real Autodesk library), written from the
// add-in's callers. The arguments of the view event the host raises.
using System;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI.Events
{
    public class ViewActivatedEventArgs : EventArgs
    {
        public ViewActivatedEventArgs(View previousActiveView, View currentActiveView, Document document)
        {
            PreviousActiveView = previousActiveView;
            CurrentActiveView = currentActiveView;
            Document = document;
        }

        public View PreviousActiveView { get; }

        public View CurrentActiveView { get; }

        public Document Document { get; }
    }
}
