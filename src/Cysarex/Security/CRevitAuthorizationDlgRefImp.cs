/*
 * Shows a new authorization dialog bound to the given view reference. It returns true only when
 * ShowDialog yields true; both false and null give false.
 */
using CYSAREX;

namespace Cysarex.Security
{
//Implements OpenAuthorizationDialog for Authorization Dialog View
  public class CRevitAuthorizationDlgRefImp : CRevitAuthorizationDlgRef
  {
    public override bool OpenAuthorizationDialog(CRevitAuthorizationViewRef viewRef)
    {
     
      AuthorizationDialog dlg = new AuthorizationDialog();
      dlg.SetViewRef(viewRef);
      
      if (dlg.ShowDialog() == true)
      {
        return true;
      }
      else
      {
        return false;
      }
    }
    AuthorizationDialog m_dlg = new AuthorizationDialog();
  }
}
