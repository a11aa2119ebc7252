/*
 * Offers ways to extend or reinstate a rental license. On load it shows the product, version,
 * installation code and license number from the view reference, and it shows the expired label
 * only when the rental has expired. Each button forwards to the view reference. Submit, request
 * and cancel close the dialog only when that call returns true, with a true result for the first
 * two and false for cancel; purchase never closes it. SetViewRef has to run before the window
 * loads.
 */
using System;
using System.Windows;
using System.Windows.Media.Imaging;
using Autodesk.Revit;

using Cysarex.Security;

namespace CYSAREX
{
    /// <summary>
    /// Interaction logic for RentalExtendDialog.xaml
    /// </summary>
    public partial class RentalExtendDialog : System.Windows.Window
    {
        public void SetViewRef(CRevitRentalExtendViewRef viewRef)
        {
            m_viewRef = viewRef;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public RentalExtendDialog()
        {
            if (ITsSecurityRevitAppInfo.AppInfo != null)
            {
                Uri uri = new Uri(ITsSecurityRevitAppInfo.AppInfo.GetProgramIconPath(), UriKind.RelativeOrAbsolute);
                this.Icon = BitmapFrame.Create(uri);
            }

            InitializeComponent();
        }

        /// <summary>
        /// Handle dialog set-up.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Product.Text = m_viewRef.GetProductName();
            Version.Text = m_viewRef.GetVersion();
            InstallationCode.Text = m_viewRef.GetInstallationCode().ToString();
            LicenseNumber.Text = m_viewRef.GetLicenseNumber().ToString();

            if (!m_viewRef.GetRentalExpired())
            {
                LabelRentalExpired.Visibility = Visibility.Collapsed;
            }

            // Activating the window and then switching Topmost on and off lifts it above other
            // windows once without leaving it pinned on top, and Focus then gives it keyboard
            // input.
            this.Activate();
            this.Topmost = true;  // important
            this.Topmost = false; // important
            this.Focus();         // important
        }

        private void On_Purchase(object sender, RoutedEventArgs e)
        {
            m_viewRef.OnPurchase();
        }

        private void On_RequestAuthorization(object sender, RoutedEventArgs e)
        {
            if (m_viewRef.OnRequestAuth())
            {
                DialogResult = true;
                Close();
            }
        }

        private void On_Submit(object sender, RoutedEventArgs e)
        {
            // The key is passed exactly as typed; a false result keeps the dialog open so the user
            // can correct it.
            if (m_viewRef.OnAuthorize(AuthKey.Text))
            {
                DialogResult = true;
                Close();
            }
        }

        private void On_Cancel(object sender, RoutedEventArgs e)
        {
            if (m_viewRef.OnCancel())
            {
                DialogResult = false;
                Close();
            }
        }

        private CRevitRentalExtendViewRef m_viewRef;
    }
}
