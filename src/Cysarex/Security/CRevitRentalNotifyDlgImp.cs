/*
 * Shows the rental notification dialog kept in a field and returns true only when it closes with a
 * true result.
 */
using CYSAREX;

namespace Cysarex.Security
{
    //
    // Implements the .NET RentalNotification Dialog View
    //
  public class CRevitRentalNotifyDlgImp : CRevitRentalNotifyDlgRef
  {
      public override bool OpenRentalNotifyDialog(CRevitRentalNotifyViewRef viewRef)
    {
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

      /// <summary>
      /// Reads the extend choice from that same dialog instance, so the result comes from its most
      /// recent showing.
      /// </summary>
      public override bool GetDoExtend()
      {
          return m_dlg.GetDoExtend();
      }

      RentalNotifyDialog m_dlg = new RentalNotifyDialog();
  }
}
