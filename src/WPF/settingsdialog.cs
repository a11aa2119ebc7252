/*
 * A settings dialog that loads the stored options into its controls when the window loads and
 * writes them back only when the user confirms with OK or through ExitDialog. Angles are checked
 * against a 10 to 80 range before anything is written, and clearances are converted between metres
 * and the document's display unit in both directions. Keystroke handlers limit the angle and
 * clearance boxes to parseable, non-negative numbers with a unit-dependent number of decimals, and
 * pasting is blocked. Window size, position, state and selected tab are restored on construction
 * and saved on closing, which also clears the static instance.
 */
namespace WPF
{
    /// <summary>
    /// AutoTURN Settings User Interface
    /// </summary>
    public partial class SettingsDialog
    {
        /// <summary>
        /// Replaced by each GetInstance call and cleared in OnDialogClosing, so Instance is null
        /// before the first GetInstance and after the dialog closes.
        /// </summary>
        private static SettingsDialog instance;
        /// <summary>
        /// Source and sink of every option shown; values are read in Window_Loaded and written back
        /// only in Exit, followed by SaveSettings.
        /// </summary>
        private CSettingsRef m_settingsRef;

        /// <summary>
        /// Supplies the display unit code and its label, read once in Window_Loaded.
        /// </summary>
        private AtRevitGuiWrapper.CDocumentRef m_document = new AtRevitGuiWrapper.CDocumentRef();

        // Units
        private int m_displayUnitCode = -1;
        /// <summary>
        /// Both unit fields keep their initial values until Window_Loaded runs; the keystroke
        /// validators and Exit rely on the loaded code.
        /// </summary>
        private string m_displayUnitString = string.Empty;

        // Keep track of the intial clearance values in string form
        private string m_initialFclr = "";
        private string m_initialRclr = "";
        private string m_initialBclr = "";

        // Utility unit converter
        private AtRevitGuiWrapper.CUnitConverter m_converter = new AtRevitGuiWrapper.CUnitConverter();

        /// <summary>
        /// Private so that instances come only from GetInstance.
        /// </summary>
        private SettingsDialog()
        {
            System.Uri uri = new System.Uri(RevitApp.m_imagePath + "ATicon.ico", System.UriKind.RelativeOrAbsolute);
            Icon = System.Windows.Media.Imaging.BitmapFrame.Create(uri);

            // Runs before RestoreWindowSettings reads the saved dialog values from the same
            // settings object.
            CYSAREX.Properties.Settings.Default.UpgradeOnce();
            InitializeComponent();

            m_settingsRef = new CSettingsRef();
            RestoreWindowSettings();
        }

        /// <summary>
        /// Always builds a new dialog and overwrites any earlier instance; callers read it back
        /// through Instance.
        /// </summary>
        public static void GetInstance()
        {
            instance = new SettingsDialog();
        }

        public static SettingsDialog Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// Fills every control from the stored settings; OK or ExitDialog writes them back, while
        /// Cancel writes nothing.
        /// </summary>
        private void Window_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            ROSteeringLockAngle.Text = m_settingsRef.ROSteeringLockAngle().ToString("0.0");
            ROArticulatingAngle.Text = m_settingsRef.ROArticulatingAngle().ToString("0.0");

            CheckAutomaticUpdate.IsChecked = m_settingsRef.AutoUpdate();

            DrawVehicleAngles.IsChecked = m_settingsRef.DrawVehicleAngles();

            DrawPath.IsChecked = m_settingsRef.DrawPath();
            DrawPathIcons.IsChecked = m_settingsRef.DrawPathIcons();

            DrawVehicleName.IsChecked = m_settingsRef.DrawVehicleName();

            DrawVehicle.IsChecked = m_settingsRef.DrawVehicle();

            DrawTires.IsChecked = m_settingsRef.DrawTires();
            // Treads show as checked only when tires are also drawn, and are greyed out otherwise,
            // matching CheckTires_OnClick.
            DrawTireTreads.IsChecked = (m_settingsRef.DrawTires() && m_settingsRef.DrawTireTreads());
            DrawTireTreads.IsEnabled = m_settingsRef.DrawTires();

            DrawFrontTires.IsChecked = m_settingsRef.DrawFrontTires();
            DrawRearTires.IsChecked = m_settingsRef.DrawRearTires();
            DrawFrontClearance.IsChecked = m_settingsRef.DrawFrontClearance();
            DrawRearClearance.IsChecked = m_settingsRef.DrawRearClearance();
            DrawVehicleBody.IsChecked = m_settingsRef.DrawVehicleBody();
            DrawBodyClearance.IsChecked = m_settingsRef.DrawBodyClearance();

            // Units
            m_displayUnitCode = m_document.CurrentUnitType();
            m_displayUnitString = m_document.CurrentUnitTypeStr();

            AtRevitGuiWrapper.CUnitConverter converter = new AtRevitGuiWrapper.CUnitConverter();
            // Stored clearances are in metres; here they are converted to the document's display
            // unit before formatting.
            double clearance = converter.Convert((int)converter.Meters(), m_displayUnitCode, m_settingsRef.GetFrontClearance());

            // Store for later to compare for changes
            if (m_displayUnitCode == converter.MM())
            {
                m_initialFclr = clearance.ToString("0");
            }
            else if (m_displayUnitCode == converter.CM() ||
                     m_displayUnitCode == converter.Inches())
            {
                m_initialFclr = clearance.ToString("0.0");
            }
            else
            {
                m_initialFclr = clearance.ToString("0.00");
            }

            FrontClr.Text = m_initialFclr;

            // Rear and body use GetStringWithPrecision, which applies the same per-unit precision
            // as the front branch above.
            clearance = converter.Convert((int)converter.Meters(), m_displayUnitCode, m_settingsRef.GetRearClearance());

            // Store for later to compare for changes
            m_initialRclr = GetStringWithPrecision(clearance, m_displayUnitCode);

            RearClr.Text = m_initialRclr;

            clearance = converter.Convert((int)converter.Meters(), m_displayUnitCode, m_settingsRef.GetBodyClearance());

            // Store for later to compare for changes
            m_initialBclr = GetStringWithPrecision(clearance, m_displayUnitCode);

            BodyClr.Text = m_initialBclr;

            // enable / disable boxes
            FrontClr.IsEnabled = (bool)DrawFrontClearance.IsChecked;
            RearClr.IsEnabled = (bool)DrawRearClearance.IsChecked;
            BodyClr.IsEnabled = (bool)DrawBodyClearance.IsChecked;

            Units1.Text = m_displayUnitString;
            Units2.Text = m_displayUnitString;
            Units3.Text = m_displayUnitString;

            LicensingProgramName.Text = m_settingsRef.ProgramName();
            LicensingVersionNumber.Text = m_settingsRef.VersionNumber();
            LicensingBuildDate.Text = m_settingsRef.BuildDate();
            LicensingLicenseNumber.Text = m_settingsRef.LicenseNumber();
            LicensingInstallationCode.Text = m_settingsRef.InstallationCode();
            LicensingMapExpires.Text = m_settingsRef.MapExpiration();
            LicensingNumUsers.Text = m_settingsRef.NumUsers();
            LicensingRentalExpires.Text = m_settingsRef.RentalExpiration();

            // Only one expiry row stays visible: the map expiry for non-rental licenses, the
            // rental expiry for rentals.
            if (m_settingsRef.IsRental())
            {
                LicensingGridMapExpires.Visibility = System.Windows.Visibility.Collapsed;
            }
            else
            {
                LicensingGridRentalExpires.Visibility = System.Windows.Visibility.Collapsed;
            }

            System.Windows.Media.Imaging.BitmapFrame bitmap = System.Windows.Media.Imaging.BitmapFrame.Create(System.Windows.Application.GetResourceStream(new System.Uri(RevitApp.m_imagePath + "AtRevitProgramLogo24.png", System.UriKind.RelativeOrAbsolute)).Stream);
            ATLogo.Source = bitmap;

            // Only allow online authorizations for managed licenses
            if (m_settingsRef.IsEval())
            {
                LicensingGridAuthorizeOnline.Visibility = System.Windows.Visibility.Collapsed;
            }
            else
            {
                CheckAuthorizeOnline.IsChecked = m_settingsRef.GetAutomaticLicenseUpdate();
            }
        }

        /// <summary>
        /// Millimetres get no decimals, centimetres and inches one, and any other unit two; for
        /// example 1.2345 gives "1", "1.2" or "1.23". The same limits are enforced on typing by
        /// textBoxNumeric_TextChanged.
        /// </summary>
        private string GetStringWithPrecision(double val, int unitCode)
        {
            string outStr;

            if (unitCode == m_converter.MM())
            {
                outStr = val.ToString("0");
            }
            else if (unitCode == m_converter.CM() || unitCode == m_converter.Inches())
            {
                outStr = val.ToString("0.0");
            }
            else
            {
                outStr = val.ToString("0.00");
            }

            return outStr;
        }

        private void Window_Unloaded(object sender, System.Windows.RoutedEventArgs e)
        {
        }

        private void ButtonOK_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            Exit();
        }

        /// <summary>
        /// Both angles are validated before any setter runs, so an invalid entry shows an error,
        /// returns with nothing written or saved, and leaves the dialog open.
        /// </summary>
        private void Exit()
        {
            // Set driving option values
            double steeringLockAngle;
            if (!double.TryParse(ROSteeringLockAngle.Text, out steeringLockAngle) || steeringLockAngle < 10.0 || steeringLockAngle > 80.0)
            {
                _ = System.Windows.MessageBox.Show(CYSAREX.Properties.Resources.STEERING_ANGLE_ERR, "AutoTURN", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                return;
            }

            double articulatingAngle;
            if (!double.TryParse(ROArticulatingAngle.Text, out articulatingAngle) || articulatingAngle < 10.0 || articulatingAngle > 80.0)
            {
                _ = System.Windows.MessageBox.Show(CYSAREX.Properties.Resources.ART_ANGLE_ERR, "AutoTURN", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                return;
            }

            m_settingsRef.SetROSteeringLockAngle(steeringLockAngle);
            m_settingsRef.SetROArticulatingAngle(articulatingAngle);

            // IsChecked is nullable, so comparing with true turns an unset check box into false.
            m_settingsRef.SetAutoUpdate(CheckAutomaticUpdate.IsChecked == true);

            m_settingsRef.SetDrawVehicleAngles(DrawVehicleAngles.IsChecked == true);

            m_settingsRef.SetDrawPath(DrawPath.IsChecked == true);
            m_settingsRef.SetDrawPathIcons(DrawPathIcons.IsChecked == true);

            m_settingsRef.SetDrawVehicleName(DrawVehicleName.IsChecked == true);

            m_settingsRef.SetDrawVehicle(DrawVehicle.IsChecked == true);

            m_settingsRef.SetDrawTires(DrawTires.IsChecked == true);
            m_settingsRef.SetDrawTireTreads(DrawTireTreads.IsChecked == true);

            m_settingsRef.SetDrawFrontTires(DrawFrontTires.IsChecked == true);
            m_settingsRef.SetDrawRearTires(DrawRearTires.IsChecked == true);
            m_settingsRef.SetDrawFrontClearance(DrawFrontClearance.IsChecked == true);
            m_settingsRef.SetDrawRearClearance(DrawRearClearance.IsChecked == true);
            m_settingsRef.SetDrawVehicleBody(DrawVehicleBody.IsChecked == true);
            m_settingsRef.SetDrawBodyClearance(DrawBodyClearance.IsChecked == true);

            // Convert distances
            AtRevitGuiWrapper.CUnitConverter converter = new AtRevitGuiWrapper.CUnitConverter();

            // Only store if changed and a number; an emptied box keeps the stored value
            double distance;
            // Text that no longer parses, such as an empty box, fails TryParse and leaves the
            // stored value unchanged. A parsed value is converted from the display unit back to
            // metres.
            if (!FrontClr.Text.Equals(m_initialFclr) && double.TryParse(FrontClr.Text, out distance))
            {
                m_settingsRef.SetFrontClearance(converter.Convert(m_displayUnitCode, (int)converter.Meters(), distance));
            }

            // Only store if changed and a number
            if (!RearClr.Text.Equals(m_initialRclr) && double.TryParse(RearClr.Text, out distance))
            {
                m_settingsRef.SetRearClearance(converter.Convert(m_displayUnitCode, (int)converter.Meters(), distance));
            }

            // Only store if changed and a number
            if (!BodyClr.Text.Equals(m_initialBclr) && double.TryParse(BodyClr.Text, out distance))
            {
                m_settingsRef.SetBodyClearance(converter.Convert(m_displayUnitCode, (int)converter.Meters(), distance));
            }

            // Probably don't need this for evals, but doesn't hurt anything
            if (!m_settingsRef.IsEval())
            {
                bool autoLicUpdate = CheckAuthorizeOnline.IsChecked == true;
                m_settingsRef.SetAutomaticLicenseUpdate(autoLicUpdate);
            }

            // Persists everything set above in one call; Close then ends the dialog.
            m_settingsRef.SaveSettings();

            Close();
        }

        /// <summary>
        /// Public route into the same validate, store and close sequence as the OK button.
        /// </summary>
        public void ExitDialog()
        {
            Exit();
        }

        /// <summary>
        /// Closes without calling any setter or SaveSettings, so edits made in the dialog are
        /// discarded.
        /// </summary>
        private void ButtonCancel_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Picks a help dialog id from the selected tab, with the General tab as the fallback, then
        /// asks the view for the matching topic.
        /// </summary>
        private void ButtonHelp_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Which dialog are we coming from?
            AtRevitGuiWrapper.CAtRevitGuiViewRef view = new AtRevitGuiWrapper.CAtRevitGuiViewRef();
            int id = -1;

            if (tabSimulation.IsSelected)
            {
                id = view.GetDialogId("SS");
            }
            else if (tabContact.IsSelected)
            {
                id = view.GetDialogId("SC");
            }
            else if (tabLicensing.IsSelected)
            {
                id = view.GetDialogId("SL");
            }
            else
            {
                id = view.GetDialogId("SG");
            }

            // A result of -1 from GetDialogId, or the starting value, means there is no topic to
            // show.
            if (id == -1)
            {
                return; // no help available
            }

            HelpProvider.ShowHelpTopic(view.GetHelpTopicId(id).ToString());
        }

        /// <summary>
        /// Turning tires off also unchecks and disables treads, so a tread setting without tires is
        /// never saved.
        /// </summary>
        private void CheckTires_OnClick(object sender, System.Windows.RoutedEventArgs e)
        {
            DrawTireTreads.IsEnabled = (bool)DrawTires.IsChecked;

            if (!DrawTires.IsChecked == true)
            {
                DrawTireTreads.IsChecked = false;
            }
        }

        /// <summary>
        /// Reads the saved position, size, state and tab selection. These are the values
        /// OnDialogClosing writes.
        /// </summary>
        private void RestoreWindowSettings()
        {
            // Get the number of monitors available
            int numDisplays = System.Windows.Forms.SystemInformation.MonitorCount;
            // Size and place this window within the limits of the display

            Top = CYSAREX.Properties.Settings.Default.SettingDialogTop;
            Left = CYSAREX.Properties.Settings.Default.SettingDialogLeft;

            Width = CYSAREX.Properties.Settings.Default.SettingDialogWidth;
            Height = CYSAREX.Properties.Settings.Default.SettingDialogHeight;

            WindowState = CYSAREX.Properties.Settings.Default.SettingDialogState;

            // Only makes sense if on the same monitor as before
            if (numDisplays == 1)
            {
                if (Top < 0)
                {
                    Top = 0;
                }

                double maxPosition = System.Windows.SystemParameters.WorkArea.Bottom - Height;
                if (Top > (maxPosition))
                {
                    Top = maxPosition;
                }

                if (Left < 0)
                {
                    Left = 0;
                }

                maxPosition = System.Windows.SystemParameters.WorkArea.Right - Width;
                if (Left > (maxPosition))
                {
                    Left = maxPosition;
                }
            }

            // Each tab's saved flag is applied in turn; if more than one is true, the last
            // assignment decides which tab is selected.
            tabGeneral.IsSelected = CYSAREX.Properties.Settings.Default.SettingDialogGeneralSelected;
            tabSimulation.IsSelected = CYSAREX.Properties.Settings.Default.SettingDialogSimulationSelected;
            tabContact.IsSelected = CYSAREX.Properties.Settings.Default.SettingDialogContactSelected;
            tabLicensing.IsSelected = CYSAREX.Properties.Settings.Default.SettingDialogLicensingSelected;
        }

        /// <summary>
        /// Runs while the window closes after OK, ExitDialog or Cancel, so layout and tab are kept
        /// whichever way the dialog ends.
        /// </summary>
        private void OnDialogClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Save current window position & other options for next time
            CYSAREX.Properties.Settings.Default.SettingDialogTop = Top;
            CYSAREX.Properties.Settings.Default.SettingDialogLeft = Left;

            CYSAREX.Properties.Settings.Default.SettingDialogWidth = Width;
            CYSAREX.Properties.Settings.Default.SettingDialogHeight = Height;
            // A minimized window is stored as Normal, so the next dialog never opens minimized.
            CYSAREX.Properties.Settings.Default.SettingDialogState = WindowState == System.Windows.WindowState.Minimized ? System.Windows.WindowState.Normal : WindowState;

            CYSAREX.Properties.Settings.Default.SettingDialogGeneralSelected = tabGeneral.IsSelected;
            CYSAREX.Properties.Settings.Default.SettingDialogSimulationSelected = tabSimulation.IsSelected;
            CYSAREX.Properties.Settings.Default.SettingDialogContactSelected = tabContact.IsSelected;
            CYSAREX.Properties.Settings.Default.SettingDialogLicensingSelected = tabLicensing.IsSelected;

            CYSAREX.Properties.Settings.Default.Save();

            // Clears the static reference so Instance reports no open dialog.
            instance = null;
        }

        private void OnDrawOptions(object sender, System.Windows.RoutedEventArgs e)
        {
            FrontClr.IsEnabled = (bool)DrawFrontClearance.IsChecked;
            RearClr.IsEnabled = (bool)DrawRearClearance.IsChecked;
            BodyClr.IsEnabled = (bool)DrawBodyClearance.IsChecked;
        }

        /// <summary>
        /// Opens the link's absolute URI with the shell; marking the event handled keeps the window
        /// from navigating itself.
        /// </summary>
        private void Hyperlink_RequestNavigate(object sender, System.Windows.Navigation.RequestNavigateEventArgs e)
        {
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(e.Uri.AbsoluteUri));
            e.Handled = true;
        }

        /// <summary>
        /// Checks the text as it would be after the keystroke, built by inserting the typed text at
        /// the caret. For example "12.3" plus "4" gives "12.34", so two decimals, which is rejected
        /// for millimetres and centimetres and accepted for other units.
        /// </summary>
        private void textBoxNumeric_TextChanged(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            System.Windows.Controls.TextBox box = sender as System.Windows.Controls.TextBox;

            double result;
            string text = box.Text;
            int caretIndex = box.CaretIndex;
            text = text.Insert(caretIndex, e.Text);

            int pos = text.IndexOf('.');

            int numDec = 0;
            if (pos > 0)
            {
                // Counts every character after the first dot, and only when the dot is not the
                // first character.
                numDec = text.Length - pos - 1;
            }

            // A lone "-" or a letter fails to parse and is rejected through Handled.
            bool success = double.TryParse(text, out result);

            e.Handled = !success;

            int maxDec = 2;
            if (m_displayUnitCode == m_converter.MM())
            {
                maxDec = 0;
            }
            else if (m_displayUnitCode == m_converter.Inches() || m_displayUnitCode == m_converter.CM())
            {
                maxDec = 1;
            }

            if (success && numDec > maxDec)
            {
                e.Handled = true;
            }

            // No negative distances
            if (result < 0)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same preview approach as the clearance boxes, but always allowing at most one decimal;
        /// the 10 to 80 range is checked only in Exit.
        /// </summary>
        private void textBoxAngle_TextChanged(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            System.Windows.Controls.TextBox box = sender as System.Windows.Controls.TextBox;

            double result;

            string text = box.Text;
            int caretIndex = box.CaretIndex;
            text = text.Insert(caretIndex, e.Text);

            int pos = text.IndexOf('.');

            int numDec = 0;

            if (pos > 0)
            {
                numDec = text.Length - pos - 1;
            }

            bool success = double.TryParse(text, out result);

            e.Handled = !success;

            if (success && numDec > 1)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Pasted text does not go through the keystroke handlers, so pasting is refused outright
        /// to keep their limits intact.
        /// </summary>
        void PasteExecuted(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            if (e.Command == System.Windows.Input.ApplicationCommands.Paste)
            {
                e.Handled = true;
            }
        }

        private void CheckAutomaticUpdate_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
        }
    }
}
