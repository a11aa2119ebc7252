using System;
using System.Windows;
using System.Windows.Media.Imaging;
using CYSAREX.Properties;
using AtRevitGuiWrapper;

namespace WPF
{
    /// <summary>
    /// Interaction logic for VehicleInfo.xaml
    /// </summary>
    public partial class VehicleInfo : Window
    {
        private String m_vehicleName;
        private String m_libraryName;
        private CAtRevitGuiViewRef m_info;


        public VehicleInfo()
        {
            Uri iconUri = new Uri( RevitApp.m_imagePath + "ATicon.ico", UriKind.RelativeOrAbsolute );
            Icon = BitmapFrame.Create( iconUri );
            // Upgrade copies settings kept by an earlier build of the add-in, so the saved
            // placement below survives a new install.
            Settings.Default.UpgradeOnce();

            // Controls exist only after this call; the later steps touch the window's properties.
            InitializeComponent();

            m_vehicleName = string.Empty;
            m_libraryName = string.Empty;
            // The field is always null at this point in a constructor, so the view reference is
            // always created.
            if( m_info == null )
            {
                m_info = new CAtRevitGuiViewRef();
            }

            // Runs after InitializeComponent so the saved size and position override those from
            // the XAML.
            RestoreWindowSettings();
        }

        public VehicleInfo( string vehicle, string library )
        {
            Uri iconUri = new Uri( RevitApp.m_imagePath + "ATicon.ico", UriKind.RelativeOrAbsolute );
            Icon = BitmapFrame.Create( iconUri );
            Settings.Default.UpgradeOnce();

            InitializeComponent();

            m_vehicleName = vehicle;
            m_libraryName = library;

            if( m_info == null )
            {
                m_info = new CAtRevitGuiViewRef();
            }

            RestoreWindowSettings();
        }


        /// <summary>
        /// To close the dialog when clicking OK button.
        /// </summary>
        /// <param name="sender">The object who triggers this event.</param>
        /// <param name="e">The arguments of this clicking event.</param>
        private void btnOk_Click( object sender, RoutedEventArgs e )
        {
            Close();
        }


        /// <summary>
        /// To open the help system when clicking Help button.
        /// </summary>
        /// <param name="sender">The object who triggers this event.</param>
        /// <param name="e">The arguments of this clicking event.</param>
        private void btnHelp_Click( object sender, RoutedEventArgs e )
        {
            // The dialog key "VI" maps to a help topic through the view reference.
            int dlgId = m_info.GetDialogId( "VI" );

            HelpProvider.ShowHelpTopic( m_info.GetHelpTopicId( dlgId ).ToString() );
        }


        /// <summary>
        /// Initialize the content when loading the view.
        /// </summary>
        /// <param name="sender">The object who triggers this event.</param>
        /// <param name="e">The arguments of this loading event.</param>
        private void VehicleInfo_Loaded( object sender, RoutedEventArgs e )
        {
            // The text is filled on Loaded, not in the constructor; with the parameterless
            // constructor both names are empty strings.
            vehicleInfo.Text = m_info.GetVehicleInfoTag( m_vehicleName, m_libraryName );
        }


        /// <summary>
        /// To restore last time placement according to current screen placement.
        /// </summary>
        private void RestoreWindowSettings()
        {
            // Clamping is done only with one monitor; with several, a saved position on any screen
            // is kept as it was.
            int monitors = System.Windows.Forms.SystemInformation.MonitorCount;

            // Get last window settings.
            Top = Settings.Default.VehicleInfoTop;
            Left = Settings.Default.VehicleInfoLeft;
            this.Width = Settings.Default.VehicleInfoWidth;
            this.Height = Settings.Default.VehicleInfoHeight;
            WindowState = Settings.Default.VehicleInfoState;

            if( monitors == 1 )
            {

                if( Top < 0.0 )
                {
                    Top = 0.0;
                }

                // Keeps the whole window above the bottom of the working area. For example, a
                // working-area bottom of 1040 and a height of 400 limit Top to 640.
                double bottom = System.Windows.SystemParameters.WorkArea.Bottom - Height;

                // The bottom check comes after the Top < 0 check, so a window taller than the
                // working area ends up with a negative Top.
                if( Top > bottom )
                {
                    Top = bottom;
                }

                if( Left < 0.0 )
                {
                    Left = 0.0;
                }

                // Same as the bottom limit, using the right edge of the working area and the
                // window width.
                double right = System.Windows.SystemParameters.WorkArea.Right - Width;

                if( Left > right )
                {
                    Left = right;
                }
            }
        }


        /// <summary>
        /// To set window position to settings before closing the view.
        /// </summary>
        /// <param name="sender">The object who triggers this event.</param>
        /// <param name="e">The arguments of this closing event.</param>
        private void OnDialogClosing( object sender, System.ComponentModel.CancelEventArgs e )
        {
            // Save dialog settings as default.
            Settings.Default.VehicleInfoTop = Top;
            // Saved even when maximised or minimised; the position and size then stored are the
            // ones WPF reports in that state, and a minimised state is stored as normal.
            Settings.Default.VehicleInfoLeft = Left;
            Settings.Default.VehicleInfoWidth = Width;
            Settings.Default.VehicleInfoHeight = Height;
            Settings.Default.VehicleInfoState = WindowState == WindowState.Minimized ? WindowState.Normal : WindowState;

            // Without Save the values stay only in memory and are lost when the host closes.
            Settings.Default.Save();
        }
    }
}
