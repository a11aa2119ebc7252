using Autodesk.Revit.UI.Events;
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using Autodesk.Revit;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Events;
using Autodesk.Revit.Exceptions;
using Autodesk.Revit.UI;
using Autodesk.Revit.Attributes;

partial class CTsReactor : IUpdater
{
    /// <summary>
    /// A fresh GUID is drawn on every construction, so the updater id differs each time the add-in
    /// starts.
    /// </summary>
    public CTsReactor(AddInId pId)
    {
        m_pAddinID = pId;
        Guid Id = Guid.NewGuid();
        m_pUpdaterID = new UpdaterId(m_pAddinID, Id);
    }
    /// <summary>
    /// The warning id is held in a static field, so every instance reads and writes the same value.
    /// </summary>
    public virtual void SetWarnId(FailureDefinitionId pId) { m_pWarnId = pId; }
    public virtual FailureDefinitionId GetWarnId() { return m_pWarnId; }
    public virtual UpdaterId GetUpdaterId() { return m_pUpdaterID; }
    public virtual string GetUpdaterName() { return "AutoTURN Updater"; }
    public virtual string GetAdditionalInformation() { return "Updates AutoTURN simulations when path elements are changed"; }
    /// <summary>
    /// Tells Revit which priority group this updater runs in relative to other updaters.
    /// </summary>
    public virtual ChangePriority GetChangePriority()
    {
        return ChangePriority.FreeFormElements;
    }

    /// <summary>
    /// Null until SetWarnId is called.
    /// </summary>
    static private FailureDefinitionId m_pWarnId = null;
    protected AddInId m_pAddinID;
    protected UpdaterId m_pUpdaterID;

    static bool s_showLicensingErrorMessage = true;
    static List<string> m_pSimIdList = new List<string>();

}
