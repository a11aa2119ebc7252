using System;
using CYSAREX;

namespace Cysarex.Security
{
//Implements OpenRequestAuthDialog for Request Authorization Dialog View
  public class CRevitRequestAuthDlgImp : CRevitRequestAuthDlgRef
  {
    // Opens RequestAuth Dialog
    public override bool OpenRequestAuthDialog(CRevitRequestAuthViewRef viewRef)
    {
      // One dialog instance serves every call, so the getters below read the fields as they were
      // left by the last call.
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

     // Following APIs are called by Security Library to collect the information for the System
     // such as name,address,email etc.

	public override String GetRegisteredEmail()
	{
		// The getters read the text boxes after the dialog has closed; they give empty text if it
		// was never shown.
		return m_dlg.EditRegisteredEmail.Text;
	}

    public override String GetName()
    {
      return m_dlg.EditName.Text;
    }

    public override String GetEmail()
    {
      return m_dlg.EditEmail.Text;
    }

    public override String GetPhone()
    {
      return m_dlg.EditPhone.Text;
    }

    public override String GetAddress()
    {
      return m_dlg.EditAddress.Text;
    }

    public override String GetCity()
    {
      return m_dlg.EditCity.Text;
    }

    public override String GetState()
    {
      return m_dlg.EditState.Text;
    }

    public override String GetCountry()
    {
      return m_dlg.EditCountry.Text;
    }

    /// <summary>
    /// Made when the handler is created; a WPF window cannot be shown again once it has been
    /// closed.
    /// </summary>
    RequestAuthDialog m_dlg = new RequestAuthDialog();
  }
}
