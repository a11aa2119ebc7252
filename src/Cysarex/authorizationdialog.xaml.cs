using System;
using System.Windows;
using System.Windows.Media.Imaging;
using Autodesk.Revit;

using Cysarex.Security;

using System.Text.RegularExpressions;

namespace CYSAREX
{
    /// <summary>
    /// Interaction logic for AuthorizationDialog.xaml
    /// </summary>
    public partial class AuthorizationDialog : System.Windows.Window
    {
        /// <summary>
        /// Must be called before the dialog is shown. Window_Loaded and every button handler use
        /// m_viewRef without a null check.
        /// </summary>
        public void SetViewRef(CRevitAuthorizationViewRef viewRef)
        {
            m_viewRef = viewRef;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public AuthorizationDialog()
        {
            // Without app info the window keeps the default icon. The Help button still calls
            // AppInfo without this check.
            if (ITsSecurityRevitAppInfo.AppInfo != null)
            {
                Uri uri = new Uri(ITsSecurityRevitAppInfo.AppInfo.GetProgramIconPath(), UriKind.RelativeOrAbsolute);
                this.Icon = BitmapFrame.Create(uri);
            }

            // Stays false until a button succeeds, so closing by the title bar or ESC reports a
            // cancel to the view.
            m_suppressCancelMsg = false;

            InitializeComponent();
        }

        /// <summary>
        /// Handle the Request Authorization button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonRequestAuth_Click(object sender, RoutedEventArgs e)
        {
            // OnRequestAuth returns 1 on success, 0 on a send or network failure, and anything
            // else counts as a cancel.
            int result = m_viewRef.OnRequestAuth();

            // 1 = we did something successful, so close down:
            // 0 = there was an email send failure, leave dialog up
            // -1 = the user was given an option to cancel out, so we CANCEL
            if (0 == result)
            {
                // the email send failed or there was a network failure.  Let the
                // user do something about it, we don't close down here.
                return;
            }

            // Must be set before DialogResult. Setting DialogResult on a modal window starts
            // closing it and runs OnClosing, which would otherwise report a cancel.
            m_suppressCancelMsg = true;

            // If the email send worked, or the user was given an option to cancel:
            if (1 == result)
            {
                DialogResult = true;
            }
            else
            {
                DialogResult = false;
            }

            Close();
        }

        /// <summary>
        /// Handle the OK button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonOK_Click(object sender, RoutedEventArgs e)
        {
            // The text is passed as entered. Checking and error reporting are left to OnAuthorize.
            String authkey = EditAuthorization.Text;

            // If authorization fails, we stay in this dialog.
            if (false == m_viewRef.OnAuthorize(authkey))
            {
                return;
            }

            // Set before DialogResult for the same reason as in the request handler.
            m_suppressCancelMsg = true;

            DialogResult = true;

            Close();
        }

        /// <summary>
        /// Handle the Bypass button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonBypass_Click(object sender, RoutedEventArgs e)
        {
            // A refused bypass leaves the dialog open with the cancel message still active.
            if (!m_viewRef.OnBypassAuth())
            {
                return;
            }

            // Set before DialogResult so OnClosing does not report a cancel.
            m_suppressCancelMsg = true;

            DialogResult = true;

            Close();
        }

        /// <summary>
        /// Handle the Help button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonHelp_Click(object sender, RoutedEventArgs e)
        {
            ITsSecurityRevitAppInfo.AppInfo.LaunchHelp("AUTH");
        }

        /// <summary>
        /// Handle dialog set-up.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Product name, version, installation code and license number come from the view when
            // the window loads.
            ProductName.Text = m_viewRef.GetProductName();
            VersionNumber.Text = m_viewRef.GetVersion();
            InstallationCode.Text = m_viewRef.GetInstallationCode().ToString();
            LicenseNumber.Text = m_viewRef.GetLicenseNumber().ToString();

            // Perform string substitution on the dialog message box.
            string revitName = m_viewRef.GetProductName();
            string platform = m_viewRef.GetPlatform();
            string toReplace = "%%";
            String message = textBlock2.Text;

            // Only the first two "%%" markers are filled: the first gets the registered-mark form
            // and the second the plain form. For example "%% ... %% ... %%" becomes "Autodesk®
            // Revit® ... Autodesk Revit ... %%". Any later marker stays as is.
            if (revitName.Contains("Revit"))
            {
                Regex reg = new Regex(Regex.Escape(toReplace));
                message = reg.Replace(message, "Autodesk® Revit®", 1);
                Regex reg2 = new Regex(Regex.Escape(toReplace));
                message = reg2.Replace(message, "Autodesk Revit", 1);
            }
            else
            {
                // Outside Revit every "%%" takes the platform name.
                message = message.Replace(toReplace, platform);
            }
            textBlock2.Text = message;

            // "$$" in textBlock19 always takes the product name, whatever the product is.
            toReplace = "$$";
            message = textBlock19.Text;
            message = message.Replace(toReplace, revitName);
            textBlock19.Text = message;
        }

        // Handle a cancel-type event.  This includes closing the window
        // or (implicitly) pressing ESC.  We don't respond to the cancel
        // if m_suppressCancelMsg is set since in this case, we're
        // actually closing via OK, Bypass or Request Authorization.
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // Only a close not started by a successful button reaches OnCancel. The close itself
            // is never blocked.
            if (!m_suppressCancelMsg)
                m_viewRef.OnCancel();
        }

        private CRevitAuthorizationViewRef m_viewRef;
        bool m_suppressCancelMsg;
    }
}
