/*
 * Window that shows the info text for one vehicle in a library, fetched from a native view object
 * when the window loads. Both constructors set the icon, call UpgradeOnce on the settings, build
 * the UI and then restore the saved position, size and state. Closing writes these back and saves
 * them, and the help button finds this dialog's help topic through the same native object.
 */
using System;
using System.Windows;
using System.Windows.Media.Imaging;

namespace WPF
{
    public partial class VehicleInfo : Window
    {

        private string m_vehicleName;
        private string m_libraryName;

        private AtRevitGuiWrapper.CAtRevitGuiViewRef m_info;

        /// <summary>
        /// Leaves both names empty, so the text is later requested for an empty vehicle and
        /// library.
        /// </summary>
        public VehicleInfo()
        {
            Uri iconUri = new Uri(RevitApp.m_imagePath + "ATicon.ico", UriKind.RelativeOrAbsolute);
            this.Icon = BitmapFrame.Create(iconUri);
            CYSAREX.Properties.Settings.Default.UpgradeOnce();
            InitializeComponent();

            m_vehicleName = String.Empty;
            m_libraryName = String.Empty;

            // m_info has no initializer, so this check always passes here and each window gets its
            // own view object.
            if (m_info == null)
            {
                m_info = new AtRevitGuiWrapper.CAtRevitGuiViewRef();
            }

            // Runs after InitializeComponent, so the saved bounds replace any size or position set
            // in the markup.
            RestoreWindowSettings();
        }

        public VehicleInfo(string vehicle, string library)
        {
            Uri iconUri = new Uri(RevitApp.m_imagePath + "ATicon.ico", UriKind.RelativeOrAbsolute);
            this.Icon = BitmapFrame.Create(iconUri);
            CYSAREX.Properties.Settings.Default.UpgradeOnce();
            InitializeComponent();

            m_vehicleName = vehicle;
            m_libraryName = library;

            if (m_info == null)
            {
                m_info = new AtRevitGuiWrapper.CAtRevitGuiViewRef();
            }

            RestoreWindowSettings();
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void btnHelp_Click(object sender, RoutedEventArgs e)
        {
            // Two lookups: the "VI" key gives a dialog id, and that id gives the topic id, which
            // is passed on as a string.
            int id = this.m_info.GetDialogId("VI");
            HelpProvider.ShowHelpTopic(this.m_info.GetHelpTopicId(id).ToString());
        }

        private void VehicleInfo_Loaded(object sender, RoutedEventArgs e)
        {
            // Fills the text box with the tag text for the stored vehicle and library names.
            this.vehicleInfo.Text = this.m_info.GetVehicleInfoTag(this.m_vehicleName, this.m_libraryName);
        }

        private void RestoreWindowSettings()
        {
            int nScreens = System.Windows.Forms.SystemInformation.MonitorCount;

            this.Top = CYSAREX.Properties.Settings.Default.VehicleInfoTop;
            this.Left = CYSAREX.Properties.Settings.Default.VehicleInfoLeft;
            this.Width = CYSAREX.Properties.Settings.Default.VehicleInfoWidth;
            this.Height = CYSAREX.Properties.Settings.Default.VehicleInfoHeight;
            this.WindowState = CYSAREX.Properties.Settings.Default.VehicleInfoState;

            // Clamps only on a single monitor, because with several monitors, negative or large
            // coordinates can be valid positions on other screens.
            if (nScreens == 1)
            {
                if (this.Top < 0.0) this.Top = 0.0;

                // Keeps the whole window inside the work area. For example, a bottom of 1040 and a
                // height of 300 cap Top at 740.
                double maxPosition = System.Windows.SystemParameters.WorkArea.Bottom - this.Height;
                if (this.Top > maxPosition) this.Top = maxPosition;

                if (this.Left < 0.0) this.Left = 0.0;

                maxPosition = System.Windows.SystemParameters.WorkArea.Right - this.Width;
                if (this.Left > maxPosition) this.Left = maxPosition;
            }
        }

        private void OnDialogClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            CYSAREX.Properties.Settings.Default.VehicleInfoTop = this.Top;
            CYSAREX.Properties.Settings.Default.VehicleInfoLeft = this.Left;
            CYSAREX.Properties.Settings.Default.VehicleInfoWidth = this.Width;
            CYSAREX.Properties.Settings.Default.VehicleInfoHeight = this.Height;
            // Minimized is stored as Normal, so the window never reopens minimized.
            CYSAREX.Properties.Settings.Default.VehicleInfoState = this.WindowState == WindowState.Minimized ? WindowState.Normal : this.WindowState;

            // Persists the values that RestoreWindowSettings reads when the next window is built.
            CYSAREX.Properties.Settings.Default.Save();
        }
    }
}
