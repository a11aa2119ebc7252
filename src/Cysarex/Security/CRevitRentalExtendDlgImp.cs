/*
 * Binds the rental extend dialog held in a field to the given view reference and shows it modally,
 * returning true only when ShowDialog yields true.
 */
using CYSAREX;

namespace Cysarex.Security
{
//Implements OpenRentalExtend Dialog for Rental Extend Dialog View
  public class CRevitRentalExtendDlgImp : CRevitRentalExtendDlgRef
  {
    public override bool OpenRentalExtendDialog(CRevitRentalExtendViewRef viewRef)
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
    RentalExtendDialog m_dlg = new RentalExtendDialog();
  }
}
