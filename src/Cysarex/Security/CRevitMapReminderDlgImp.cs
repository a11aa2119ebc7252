using CYSAREX;

namespace Cysarex.Security
{
  //Implements OpenMapReminder for Map Reminder Dialog View
  public class CRevitMapReminderDlgImp : CRevitMapReminderDlgRef
  {
    // Opens Map Reminder dialog
    public override bool OpenMapReminderDialog(CRevitMapReminderViewRef viewRef)
    {
      // Reuses a single dialog instance for every call.
      m_dlg.SetViewRef(viewRef);
      if (m_dlg.ShowDialog() == true)
      {
        return true;
      }
      else
      {
        return false;
      }
    }
    MapReminderDialog m_dlg = new MapReminderDialog();
  }
}
