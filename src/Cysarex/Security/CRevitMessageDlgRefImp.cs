/*
 * Shows a security library message in a standard OK-only message box, titled with the program name
 * from the installed app info when there is one.
 */
using System.Windows;
using Cysarex.Security;

namespace Cysarex.Security
{
   public class CRevitMessageDlgRefImp:CRevitMessageDlgRef
    {
       //Sets the message in the message dialog
       public override bool OpenMessageDialog(string message)
       {
            // Stays empty until CAtSecurityRevitAppInfo.CreateInstance has set AppInfo, so the box
            // then has a blank title.
            string programName = "";
            if( ITsSecurityRevitAppInfo.AppInfo != null )
            {
                programName = ITsSecurityRevitAppInfo.AppInfo.GetProgramName();
            }
         if ( MessageBox.Show(message,programName,MessageBoxButton.OK) == MessageBoxResult.OK)
         { 
           return true;
         }
         else
         {
           return false;
         }
       }
       
    
    }
}
