/*
 * An IUpdater that the add-in registers with Revit. The constructor makes a new updater id under
 * the add-in id. Revit calls Execute for each triggering change, and Execute passes the ids of
 * added and modified elements to the native engine. The warning id, the message flag and the id
 * list are static, so every instance shares them.
 */
using Autodesk.Revit.UI.Events;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Controls;
using Autodesk.Revit;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Events;
using Autodesk.Revit.Exceptions;
using Autodesk.Revit.UI;
using Autodesk.Revit.Attributes;

partial class CTsReactor : IUpdater
{
    public CTsReactor(AddInId pId)
    {
        m_pAddinID = pId;
        // A fresh Guid is made on each construction, so the updater id differs every time a
        // reactor is built.
        Guid Id = Guid.NewGuid();
        m_pUpdaterID = new UpdaterId(m_pAddinID, Id);
    }
    public virtual void SetWarnId(FailureDefinitionId pId) { m_pWarnId = pId; }
    public virtual FailureDefinitionId GetWarnId() { return m_pWarnId; }
    public virtual UpdaterId GetUpdaterId() { return m_pUpdaterID; }
    public virtual string GetUpdaterName() { return "AutoTURN Updater"; }
    public virtual string GetAdditionalInformation() { return "Updates AutoTURN simulations when path elements are changed"; }
    public virtual ChangePriority GetChangePriority()
    {
        // FreeFormElements is the priority group Revit uses to order this updater among others.
        return ChangePriority.FreeFormElements;
    }

    /// <summary>
    /// Runs only behind the licence check: unlicensed, the licensing error is shown on the first
    /// change and then no more. Licensed, the ids of the changed path elements are kept in
    /// m_pSimIdList and handed with the document to the native engine, which updates the
    /// simulations on them.
    /// </summary>
    public virtual unsafe void Execute(UpdaterData pData)
    {
        if (!Cysarex.Security.CRevitSecurityPresenterRef.CheckAuthorization())
        {
            // The flag is static, so the message appears once for as long as the class is loaded,
            // whatever the number of reactors.
            if (s_showLicensingErrorMessage)
            {
                s_showLicensingErrorMessage = false;
                TaskDialog.Show(CYSAREX.Properties.Resources.AT_REVIT, CYSAREX.Properties.SecurityStrings.STR_TS_MSG_ALERT_NOTAUTHORIZED);
            }
            return;
        }

        // The list is cleared first so that it holds only the ids of this change.
        m_pSimIdList.Clear();
        List<int> ids = new List<int>();
        foreach (ElementId id in pData.GetAddedElementIds().Concat(pData.GetModifiedElementIds()))
        {
            ids.Add(id.IntegerValue);
            m_pSimIdList.Add(id.ToString());
        }

        // The document is wrapped in a normal GCHandle so native code can receive it as an IntPtr.
        // The handle's value is copied into a local long, and that long's address is passed as the
        // DocumentHandle. Because Free runs in finally, the handle is released even if the native
        // call throws, so it is valid only during the call.
        GCHandle hDoc = GCHandle.Alloc(pData.GetDocument());
        try
        {
            long docSlot = (long)GCHandle.ToIntPtr(hDoc);
            int[] idArray = ids.ToArray();
            // fixed stops the array from moving while native code reads pIds. An empty change
            // passes a null pointer with a count of zero.
            fixed (int* pIds = idArray)
                Module1.UpdatePathElements(Module1.GetDrawContext(), (DocumentHandle*)&docSlot, pIds, idArray.Length);
        }
        finally
        {
            hDoc.Free();
        }
    }

    static private FailureDefinitionId m_pWarnId = null;
    protected AddInId m_pAddinID;
    protected UpdaterId m_pUpdaterID;

    static bool s_showLicensingErrorMessage = true;
    static List<string> m_pSimIdList = new List<string>();

}
