/*
 * Lets the user set two regenerate options, using the current settings and using the current
 * vehicle, and remembers where the dialog sat on screen. The constructor reads both options from a
 * CSettingsRef, shows them in the two toggle buttons and restores the saved position. Each toggle
 * handler writes its option back and saves at once, so Cancel has nothing to commit. Closing
 * stores Top and Left in the application settings for the next opening.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media.Imaging;
using AtRevitGuiWrapper;
using AtRevitCommands;

namespace WPF
{
    /// <summary>
    /// Interaction logic for RegenerateDialog.xaml
    /// </summary>
    public partial class RegenerateDialog : Window
    {
        /// <summary>
        /// Holds the two options for the dialog's whole life; both handlers write through it and
        /// save straight away.
        /// </summary>
        private CSettingsRef m_settings = new CSettingsRef();
        bool m_useCurrentSettings;
        bool m_useCurrentVehicle;

        public RegenerateDialog()
        {
            Uri uriIcon = new Uri(RevitApp.m_imagePath + "ATicon.ico", UriKind.RelativeOrAbsolute);
            this.Icon = BitmapFrame.Create(uriIcon);
            // Runs before InitializeComponent and before RestoreWindowSettings reads the saved
            // position.
            CYSAREX.Properties.Settings.Default.UpgradeOnce();
            InitializeComponent();
            m_useCurrentSettings = m_settings.UseCurrentSettings();
            m_useCurrentVehicle = m_settings.UseCurrentVehicle();
            bttnUseCurrentSettings.IsChecked = m_useCurrentSettings;
            bttnUseCurrentVehicle.IsChecked = m_useCurrentVehicle;
            RestoreWindowSettings();
        }

        /// <summary>
        /// Called by Window.Closing to save window settings
        /// </summary>
        private void OnDialogClosing (object sender, CancelEventArgs e) 
        {
            CYSAREX.Properties.Settings.Default.RegenerateDialogTop = this.Top;
            CYSAREX.Properties.Settings.Default.RegenerateDialogLeft = this.Left;
            CYSAREX.Properties.Settings.Default.Save();
        }

        private void ButtonCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void ButtonHelp_Click(object sender, RoutedEventArgs e)
        {
            CAtRevitGuiViewRef view = new CAtRevitGuiViewRef();
            // Looks up the help topic in two steps: the "RE" key gives a dialog id, and that id
            // gives the topic id.
            int id = view.GetDialogId ("RE");
            HelpProvider.ShowHelpTopic (view.GetHelpTopicId (id).ToString());
        }
        void Window_Loaded (object sender, RoutedEventArgs e) 
        {
        }

        private void RestoreWindowSettings ()
        {
            // A value of -1 in either coordinate means no saved position, so the window is centred
            // instead.
            if (CYSAREX.Properties.Settings.Default.RegenerateDialogTop == -1d ||
                CYSAREX.Properties.Settings.Default.RegenerateDialogLeft == -1d) {
                this.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            } else {
                this.Top = CYSAREX.Properties.Settings.Default.RegenerateDialogTop;
                this.Left = CYSAREX.Properties.Settings.Default.RegenerateDialogLeft;
            }
            int monitorCount = System.Windows.Forms.SystemInformation.MonitorCount;
            // position adjustemnt for single screen
            if (monitorCount == 1) {
                if (this.Top < 0) {
                    this.Top = 0;
                }
                double maxPosition = System.Windows.SystemParameters.WorkArea.Bottom - this.Height;
                if (this.Top > maxPosition) {
                    this.Top = maxPosition;
                }
                if (this.Left < 0) {
                    this.Left = 0;
                }
                maxPosition = System.Windows.SystemParameters.WorkArea.Right - this.Width;
                if (this.Left > maxPosition) {
                    this.Left = maxPosition;
                }
            }
        }
        #region event handlers

        private void bttnUseCurrentSettingsChecked (object sender, RoutedEventArgs e)
        {
            // An indeterminate (null) IsChecked counts as false.
            m_useCurrentSettings = this.bttnUseCurrentSettings.IsChecked.HasValue && this.bttnUseCurrentSettings.IsChecked.Value;
            m_settings.SetUseCurrentSettings (m_useCurrentSettings);
            m_settings.SaveSettings ();
        }

        private void bttnUseCurrentVehicleChecked (object sender, RoutedEventArgs e)
        {
            m_useCurrentVehicle = this.bttnUseCurrentVehicle.IsChecked.HasValue && this.bttnUseCurrentVehicle.IsChecked.Value;
            m_settings.SetUseCurrentVehicle (m_useCurrentVehicle);
            m_settings.SaveSettings();
        }
        #endregion
    }
}
