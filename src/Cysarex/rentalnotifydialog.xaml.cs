/*
 * Warns that a rental is about to expire. On load it writes the product name, fills the day count
 * into the expiry text, and shows either the network or the standalone buttons and instructions.
 * OK and extend both close with a true result, and only when the view reference approves, so the
 * caller reads GetDoExtend after the dialog closes to tell them apart. SetViewRef must be called
 * before the window loads.
 */
using System;
using System.Windows;
using System.Windows.Media.Imaging;
using Autodesk.Revit;

using Cysarex.Security;


namespace CYSAREX
{
    /// <summary>
    /// Interaction logic for RentalNotifyDialog.xaml
    /// </summary>
    public partial class RentalNotifyDialog : System.Windows.Window
    {
        public void SetViewRef(CRevitRentalNotifyViewRef viewRef)
        {
            m_viewRef = viewRef;
        }

        /// <summary>
        /// True only after the extend button has closed the dialog; it stays false after OK or when
        /// no call succeeded.
        /// </summary>
        public bool GetDoExtend()
        {
            return m_DoExtend;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public RentalNotifyDialog()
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
            String product = m_viewRef.GetProductName();
            int numDays = m_viewRef.GetNumDays();

            Product.Text = product;

            // Every %d in the text becomes the day count, so with 14 days a "%d" turns into "14".
            string toReplace = "%d";
            string expireText = ExpireDays.Text;
            expireText = expireText.Replace(toReplace, numDays.ToString());
            ExpireDays.Text = expireText;

            if (m_viewRef.GetNetwork())
            {
                StandaloneButtons.Visibility = Visibility.Collapsed;
                StandaloneInstructions.Visibility = Visibility.Collapsed;
            }
            else
            {
                NetworkButtons.Visibility = Visibility.Collapsed;
            }

            // Toggling Topmost on and then off brings the window to the front once without pinning
            // it above other windows.
            this.Activate();
            this.Topmost = true;  // important
            this.Topmost = false; // important
            this.Focus();         // important
        }

        private void OK_Click(object sender, RoutedEventArgs e)
        {
            if (m_viewRef.OnOK())
            {
                DialogResult = true;
                Close();
            }
        }

        private void ExtendRental_Click(object sender, RoutedEventArgs e)
        {
            if (m_viewRef.OnRentalExtend())
            {
                DialogResult = true;
                m_DoExtend = true;
                Close();
            }
        }

        private CRevitRentalNotifyViewRef m_viewRef;
        private bool m_DoExtend;
    }
}
