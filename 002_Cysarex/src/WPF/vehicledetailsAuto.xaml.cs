/*
 * Drives the vehicle details window. It loads assembly-wide and per-unit data through a native
 * view wrapper and shows general info in text boxes. It draws the whole vehicle and the selected
 * unit on two pairs of canvases, and hands the property grid an object built by CreateVehicle.
 * Handlers share the current unit index, the reused unit data object, the display unit code, and
 * the previous and current grid property names that feed the draw context. Clicking a unit
 * reselects it, reloads its data and rebuilds the grid object; window geometry is restored from
 * settings on open and saved on close.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Forms;
using System.IO;
using System.ComponentModel;

using LocalizationResources;

namespace WPF
{
    public partial class VehicleDetails : System.Windows.Window
    {

        /// <summary>
        /// Name given to the constructor and resent with every data fetch, along with the library
        /// name.
        /// </summary>
        private string m_vehicleName;
        private string m_libraryName;
        /// <summary>
        /// Index of the unit shown in the detail canvas and the grid. CreateVehicle and TsVehicle
        /// treat 0 as the tractor, and a click replaces the index with the plan view's selected
        /// unit.
        /// </summary>
        private Int32 m_currentPartIndex;
        /// <summary>
        /// Native view wrapper used for data retrieval, draw contexts and help ids.
        /// </summary>
        private AtRevitGuiWrapper.CAtRevitGuiViewRef m_detailView;
        private AtRevitGuiWrapper.CAsmDetailsRef m_vehicleData;
        /// <summary>
        /// One unit data object reused for every selected unit; it is passed to
        /// RetrieveVehicleUnitData before each CreateVehicle call reads it.
        /// </summary>
        private AtRevitGuiWrapper.CAsmUnitDetailsRef m_partData;
        /// <summary>
        /// Draws the full vehicle on vehicleView with labels on vehicleText and reports the hovered
        /// and selected units.
        /// </summary>
        private CPlanViewRef m_planView;
        /// <summary>
        /// Draws only the current unit on the detailed canvases.
        /// </summary>
        private CUnitPlanViewRef m_partPlanView;
        /// <summary>
        /// Rebuilt by GetDrawContext when the grid selection changes or the highlight option
        /// changes; PaintPartCanvas passes it to the unit drawing.
        /// </summary>
        private CDrawContextRef m_detailDrawContext;
        /// <summary>
        /// Used only to switch the locale around unit drawing.
        /// </summary>
        private CSettingsRef m_settings;
        /// <summary>
        /// The two most recent grid property names, shifted by OnPropertyItemChanged; both start
        /// empty.
        /// </summary>
        private string m_previousPropertyName;
        private string m_currentPropertyName;

        /// <summary>
        /// Unit code read from the document and accepted only in the range 0 to 5; it is passed to
        /// the grid object and the unit drawing.
        /// </summary>
        protected int m_displayUnitCode;
        private string m_displayUnitString;

        /// <summary>
        /// Last cursor position on the vehicle canvas; only X is used for painting.
        /// </summary>
        private Point m_cursorPt;
        /// <summary>
        /// Articulated-drawing flag mirrored from checkArticulated and passed to every vehicle
        /// repaint.
        /// </summary>
        private Boolean m_articulate;




        public VehicleDetails(string vehicle, string library)
        {
            // Icon file resolved from the image folder path held by RevitApp.
            System.Uri uri = new System.Uri(RevitApp.m_imagePath + "ATicon.ico", System.UriKind.RelativeOrAbsolute);
            Icon = BitmapFrame.Create(uri);            

            // Upgrades the settings to retain user preferences
            CYSAREX.Properties.Settings.Default.UpgradeOnce();

            // Named controls such as vehicleView, detailedVehicleView and VehicleProperties exist
            // only after InitializeComponent, so the plan views and grid setup below must follow
            // it.
            InitializeComponent();

            m_vehicleName = vehicle;
            m_libraryName = library;

            m_currentPartIndex = 0;

            m_detailView = new AtRevitGuiWrapper.CAtRevitGuiViewRef();
            m_vehicleData = new AtRevitGuiWrapper.CAsmDetailsRef();
            m_partData = new AtRevitGuiWrapper.CAsmUnitDetailsRef();
            // Each plan view is bound to its drawing and text canvases and initialised here,
            // before any paint.
            m_planView = new CPlanViewRef(vehicleView, vehicleText);
            m_planView.Init();
            m_detailDrawContext = new CDrawContextRef();
            m_settings = new CSettingsRef();

            m_partPlanView = new CUnitPlanViewRef(detailedVehicleView, detailedVehicleText);
            m_partPlanView.Init();

            //Get the current display unit code from the document to remain consistant across all dialogs.
            AtRevitGuiWrapper.CDocumentRef document = new AtRevitGuiWrapper.CDocumentRef();
            m_displayUnitCode = document.CurrentUnitType();
            m_displayUnitString = document.CurrentUnitTypeStr();
            // A code outside 0 to 5 shows a warning and falls back to code 3 with the meters
            // label, so the code and its text always change together.
            if ((m_displayUnitCode < 0) || (m_displayUnitCode > 5))// There might have been a error.
            {
                System.Windows.MessageBox.Show(CYSAREX.Properties.Resources.UNIT_ERR, CYSAREX.Properties.Resources.VIEW_VEHICLE_DETAILS,
                                                MessageBoxButton.OK, MessageBoxImage.Warning);
                m_displayUnitCode = 3;
                m_displayUnitString = CYSAREX.Properties.Resources.UNIT_METERS;
            }

            m_previousPropertyName = string.Empty;
            m_currentPropertyName = string.Empty;
            m_articulate = false;

            // Get the vehicles data
            RetrieveVehicleData(m_vehicleName, m_libraryName, m_vehicleData);
            // Loads unit 0 into m_partData; this must come before CreateVehicle below, which reads
            // the axle and tire counts from it.
            RetrieveVehicleUnitData(m_vehicleName, m_libraryName, m_currentPartIndex, m_partData);

            // Set the UI with the general info
            txtName.Text = m_vehicleData.GetName();
            txtLibrary.Text = m_vehicleData.GetLibrary();
            txtRegion.Text = m_vehicleData.GetRegion();
            txtType.Text = m_vehicleData.GetType();
            txtClass.Text = m_vehicleData.GetClass();
            txtNumParts.Text = m_vehicleData.GetNumberOfParts().ToString();

            // Builds the first draw context with both property names still empty.
            m_detailView.GetDrawContext(m_previousPropertyName, m_currentPropertyName, true, m_detailDrawContext);
            txtDisplayUnit.Text = m_displayUnitString;

            // CreateVehicle returns null when no branch matches the unit's counts, e.g. a tractor
            // with no front axle, and the grid then gets null as its object.
            VehicleProperties.SelectedObject = CreateVehicle(m_vehicleData, m_currentPartIndex, m_partData, m_displayUnitCode);
            VehicleProperties.ShowSortOptions = false;
            VehicleProperties.ShowSearchBox = false;
            VehicleProperties.FilterWatermark = CYSAREX.Properties.Resources.CHAR_SEARCH;
            VehicleProperties.Background = new SolidColorBrush((Color.FromArgb(0xFF, 0xE0, 0xE0, 0xE0)));
            // Runs last, so the stored size and position override what the markup set.
            RestoreWindowSettings();

        }//end ctor

        /// <summary>
        /// Only the button-up handler is attached in code; it makes clicks on the vehicle canvas
        /// select units.
        /// </summary>
        private void VehicleDetails_Loaded(object sender, RoutedEventArgs e)
        {
            vehicleView.MouseLeftButtonUp += new MouseButtonEventHandler(MouseLeftButtonUpHandler);
        }

        /// <summary>
        /// Both canvases are cleared before GenerateVehicle and Draw so old shapes don't pile up.
        /// pos is the cursor X from the mouse handlers, -1 from the leave handler, and 0 after a
        /// resize or articulation change.
        /// </summary>
        private void PaintVehicleCanvas(double pos, bool isArticulated)
        {
            vehicleView.Children.Clear();
            vehicleText.Children.Clear();

            m_planView.GenerateVehicle(pos, isArticulated);
            m_planView.Draw();
        }//end PaintVehicleCanvas()

        private void PaintPartCanvas(int partIndex, int unitCode, bool dimHilight, CDrawContextRef context)
        {
            // Keep RestoreLocale after all the drawing calls; it must run for the culture to
            // switch back after the unit is drawn.
            m_settings.SetLocale(); // Culture XX-XX
            detailedVehicleView.Children.Clear();
            detailedVehicleText.Children.Clear();
            m_partPlanView.GenerateUnit(partIndex, unitCode, dimHilight, context);
            m_partPlanView.Draw();
            m_settings.RestoreLocale(); // Back to the original Culture
        }//end PaintPartCanvas()

        /// <summary>
        /// Picks the TsVehicle subclass from the unit's axle and tire counts. Index 0 goes through
        /// the tractor table and any other index through the trailer table, which also accepts a
        /// front axle count of 0. The front group is tested first (one axle or more than one, two
        /// tires or more), then the rear group the same way. A towed unit with 0 front axles and 3
        /// rear axles of 4 tires gives TsTrailerF00R22; a rear tire count below 2 matches nothing
        /// and leaves null.
        /// </summary>
        private TsVehicle CreateVehicle(AtRevitGuiWrapper.CAsmDetailsRef vehicleData, int partIndex, AtRevitGuiWrapper.CAsmUnitDetailsRef partData, int unitCode)
        {
            TsVehicle vehicle = null;

            if (partIndex == 0) //tractor
            {
	            if(partData.GetFrontAxleNumber() == 1 && partData.GetFrontTireNumber() == 2)
	            {
		            if(partData.GetRearAxleNumber() == 1 && partData.GetRearTireNumber() == 2)
			            vehicle = new TsTractorF11R11(vehicleData, partIndex, partData, unitCode);
		            else if(partData.GetRearAxleNumber() == 1 && partData.GetRearTireNumber() > 2)
			            vehicle = new TsTractorF11R12(vehicleData, partIndex, partData, unitCode);
		            else if(partData.GetRearAxleNumber() > 1 && partData.GetRearTireNumber() == 2)
			            vehicle = new TsTractorF11R21(vehicleData, partIndex, partData, unitCode);
		            else if(partData.GetRearAxleNumber() > 1 && partData.GetRearTireNumber() > 2)
			            vehicle = new TsTractorF11R22(vehicleData, partIndex, partData, unitCode);
	            }
	            else if(partData.GetFrontAxleNumber() == 1 && partData.GetFrontTireNumber() > 2)
	            {
		            if(partData.GetRearAxleNumber() == 1 && partData.GetRearTireNumber() == 2)
			            vehicle = new TsTractorF12R11(vehicleData, partIndex, partData, unitCode);
		            else if(partData.GetRearAxleNumber() == 1 && partData.GetRearTireNumber() > 2)
			            vehicle = new TsTractorF12R12(vehicleData, partIndex, partData, unitCode);
		            else if(partData.GetRearAxleNumber() > 1 && partData.GetRearTireNumber() == 2)
			            vehicle = new TsTractorF12R21(vehicleData, partIndex, partData, unitCode);
		            else if(partData.GetRearAxleNumber() > 1 && partData.GetRearTireNumber() > 2)
			            vehicle = new TsTractorF12R22(vehicleData, partIndex, partData, unitCode);
	            }
	            else if(partData.GetFrontAxleNumber() > 1 && partData.GetFrontTireNumber() == 2)
	            {
		            if(partData.GetRearAxleNumber() == 1 && partData.GetRearTireNumber() == 2)
			            vehicle = new TsTractorF21R11(vehicleData, partIndex, partData, unitCode);
		            else if(partData.GetRearAxleNumber() == 1 && partData.GetRearTireNumber() > 2)
			            vehicle = new TsTractorF21R12(vehicleData, partIndex, partData, unitCode);
		            else if(partData.GetRearAxleNumber() > 1 && partData.GetRearTireNumber() == 2)
			            vehicle = new TsTractorF21R21(vehicleData, partIndex, partData, unitCode);
		            else if(partData.GetRearAxleNumber() > 1 && partData.GetRearTireNumber() > 2)
			            vehicle = new TsTractorF21R22(vehicleData, partIndex, partData, unitCode);
	            }
	            else if(partData.GetFrontAxleNumber() > 1 && partData.GetFrontTireNumber() > 2)
	            {
		            if(partData.GetRearAxleNumber() == 1 && partData.GetRearTireNumber() == 2)
			            vehicle = new TsTractorF22R11(vehicleData, partIndex, partData, unitCode);
		            else if(partData.GetRearAxleNumber() == 1 && partData.GetRearTireNumber() > 2)
			            vehicle = new TsTractorF22R12(vehicleData, partIndex, partData, unitCode);
		            else if(partData.GetRearAxleNumber() > 1 && partData.GetRearTireNumber() == 2)
			            vehicle = new TsTractorF22R21(vehicleData, partIndex, partData, unitCode);
		            else if(partData.GetRearAxleNumber() > 1 && partData.GetRearTireNumber() > 2)
			            vehicle = new TsTractorF22R22(vehicleData, partIndex, partData, unitCode);
	            }
            }
            else//trailer
            {
	            // The front tire count is not checked when the front axle count is 0.
	            if(partData.GetFrontAxleNumber() == 0)
	            {
		            if(partData.GetRearAxleNumber() == 1 && partData.GetRearTireNumber() == 2)
			            vehicle = new TsTrailerF00R11(vehicleData, partIndex, partData, unitCode);
		            else if(partData.GetRearAxleNumber() == 1 && partData.GetRearTireNumber() > 2)
			            vehicle = new TsTrailerF00R12(vehicleData, partIndex, partData, unitCode);
		            else if(partData.GetRearAxleNumber() > 1 && partData.GetRearTireNumber() == 2)
			            vehicle = new TsTrailerF00R21(vehicleData, partIndex, partData, unitCode);
		            else if(partData.GetRearAxleNumber() > 1 && partData.GetRearTireNumber() > 2)
			            vehicle = new TsTrailerF00R22(vehicleData, partIndex, partData, unitCode);
	            }
	            else if(partData.GetFrontAxleNumber() == 1 && partData.GetFrontTireNumber() == 2)
	            {
		            if(partData.GetRearAxleNumber() == 1 && partData.GetRearTireNumber() == 2)
			            vehicle = new TsTrailerF11R11(vehicleData, partIndex, partData,  unitCode);
		            else if(partData.GetRearAxleNumber() == 1 && partData.GetRearTireNumber() > 2)
			            vehicle = new TsTrailerF11R12(vehicleData, partIndex, partData, unitCode);
		            else if(partData.GetRearAxleNumber() > 1 && partData.GetRearTireNumber() == 2)
			            vehicle = new TsTrailerF11R21(vehicleData, partIndex, partData, unitCode);
		            else if(partData.GetRearAxleNumber() > 1 && partData.GetRearTireNumber() > 2)
			            vehicle = new TsTrailerF11R22(vehicleData, partIndex, partData, unitCode);
	            }
	            else if(partData.GetFrontAxleNumber() == 1 && partData.GetFrontTireNumber() > 2)
	            {
		            if(partData.GetRearAxleNumber() == 1 && partData.GetRearTireNumber() == 2)
			            vehicle = new TsTrailerF12R11(vehicleData, partIndex, partData, unitCode);
		            else if(partData.GetRearAxleNumber() == 1 && partData.GetRearTireNumber() > 2)
			            vehicle = new TsTrailerF12R12(vehicleData, partIndex, partData, unitCode);
		            else if(partData.GetRearAxleNumber() > 1 && partData.GetRearTireNumber() == 2)
			            vehicle = new TsTrailerF12R21(vehicleData, partIndex, partData, unitCode);
		            else if(partData.GetRearAxleNumber() > 1 && partData.GetRearTireNumber() > 2)
			            vehicle = new TsTrailerF12R22(vehicleData, partIndex, partData, unitCode);
	            }
	            else if(partData.GetFrontAxleNumber() > 1 && partData.GetFrontTireNumber() == 2)
	            {
		            if(partData.GetRearAxleNumber() == 1 && partData.GetRearTireNumber() == 2)
			            vehicle = new TsTrailerF21R11(vehicleData, partIndex, partData, unitCode);
		            else if(partData.GetRearAxleNumber() == 1 && partData.GetRearTireNumber() > 2)
			            vehicle = new TsTrailerF21R12(vehicleData, partIndex, partData, unitCode);
		            else if(partData.GetRearAxleNumber() > 1 && partData.GetRearTireNumber() == 2)
			            vehicle = new TsTrailerF21R21(vehicleData, partIndex, partData, unitCode);
		            else if(partData.GetRearAxleNumber() > 1 && partData.GetRearTireNumber() > 2)
			            vehicle = new TsTrailerF21R22(vehicleData, partIndex, partData, unitCode);
	            }
	            else if(partData.GetFrontAxleNumber() > 1 && partData.GetFrontTireNumber() > 2)
	            {
		            if(partData.GetRearAxleNumber() == 1 && partData.GetRearTireNumber() == 2)
			            vehicle = new TsTrailerF22R11(vehicleData, partIndex, partData, unitCode);
		            else if(partData.GetRearAxleNumber() == 1 && partData.GetRearTireNumber() > 2)
			            vehicle = new TsTrailerF22R12(vehicleData, partIndex, partData, unitCode);
		            else if(partData.GetRearAxleNumber() > 1 && partData.GetRearTireNumber() == 2)
			            vehicle = new TsTrailerF22R21(vehicleData, partIndex, partData, unitCode);
		            else if(partData.GetRearAxleNumber() > 1 && partData.GetRearTireNumber() > 2)
			            vehicle = new TsTrailerF22R22(vehicleData, partIndex, partData, unitCode);
	            }
            }//end trailer

            return vehicle;
        }

        /// <summary>
        /// Thin wrappers over m_detailView; callers pass in the object to be filled.
        /// </summary>
        public void RetrieveVehicleData(string vehicleName, string libraryName, AtRevitGuiWrapper.CAsmDetailsRef vehicleData)
        {
            m_detailView.RetrieveVehicleData(vehicleName, libraryName, vehicleData);
        }//end RetrieveVehicleData()

        public void RetrieveVehicleUnitData(string vehicleName, string libraryName, int currentUnitIndex, AtRevitGuiWrapper.CAsmUnitDetailsRef unitData)
        {
            m_detailView.RetrieveVehicleUnitData(vehicleName, libraryName, currentUnitIndex, unitData);
        }//end RetrieveVehicleUnitData()

        /// <summary>
        /// Moves the current property name to previous before reading the new selection, so
        /// GetDrawContext sees both, then redraws the unit canvas with the new context.
        /// </summary>
        void OnPropertyItemChanged(object sender, RoutedEventArgs e)
        {
            m_previousPropertyName = m_currentPropertyName;
            // A direct cast: a non-string selection throws InvalidCastException, while null passes
            // through.
            m_currentPropertyName = (string)VehicleProperties.SelectedProperty;
            m_detailView.GetDrawContext(m_previousPropertyName, m_currentPropertyName, true, m_detailDrawContext);

            PaintPartCanvas(m_currentPartIndex, m_displayUnitCode, true, m_detailDrawContext);
        }


        /// <summary>
        /// Applies the size change as deltas rather than absolute sizes; going from 600 to 650 wide
        /// adds 50 to both detail canvases and both vehicle canvases. The vehicle canvases take
        /// only the width delta, and both views are then repainted.
        /// </summary>
        void OnPartViewSizeChanged(object sender, SizeChangedEventArgs e)
        {
            Double deltaX = e.NewSize.Width - e.PreviousSize.Width;
            Double deltaY = e.NewSize.Height - e.PreviousSize.Height;

            detailedVehicleView.Width += deltaX;
            detailedVehicleView.Height += deltaY;
            detailedVehicleText.Width += deltaX;
            detailedVehicleText.Height += deltaY;

            PaintPartCanvas(m_currentPartIndex, m_displayUnitCode, true, m_detailDrawContext);



            vehicleView.Width += deltaX;
            vehicleText.Width += deltaX;
            // Repainted at position 0 with the current articulation flag.
            PaintVehicleCanvas(0f, m_articulate);

        }

        /// <summary>
        /// OK and Cancel both just close the window; OnWindowClosing saves the window settings
        /// either way.
        /// </summary>
        private void ButtonOk_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void ButtonCancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void ButtonHelp_Click(object sender, RoutedEventArgs e)
        {
            // The help topic is resolved through the view wrapper from the dialog id for "VD".
            Int32 dialogId = m_detailView.GetDialogId("VD");
	        HelpProvider.ShowHelpTopic(m_detailView.GetHelpTopicId(dialogId).ToString());
        }

        public void MouseMoveHandler(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Repaints at the cursor X, then asks the plan view which unit is hovered to choose
            // the cursor.
            m_cursorPt = e.GetPosition(sender as UIElement);
	        PaintVehicleCanvas(m_cursorPt.X, m_articulate);

            //Displays a hand cursor when the user hovers over a selectable part of the vehicle
            if (m_planView.HoveredUnit() >= 0 && m_planView.HoveredUnit() != m_planView.SelectedUnit())
                System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.Hand;
            else
                System.Windows.Input.Mouse.OverrideCursor = null;
        }

        /// <summary>
        /// Event handler for when the mouse leaves the canvas
        /// Reverts the mouse cursor to the default
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void MouseLeaveHandler(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Reset the cursor to the default 
            System.Windows.Input.Mouse.OverrideCursor = null;

            // Repaints with position -1, a value only this handler passes.
            PaintVehicleCanvas(-1f, m_articulate);
        }//end MouseLeaveHandler()

        /// <summary>
        /// Order matters. The plan view's selection is set from the hovered unit and the canvas
        /// repainted; the selected index is then read back and used for the detail drawing, the
        /// unit data fetch and a new grid object. The draw context is not rebuilt here, so the
        /// existing context carries over to the new unit.
        /// </summary>
        public void MouseLeftButtonUpHandler(object sender, MouseButtonEventArgs e)
        {
	        m_cursorPt = e.GetPosition(sender as UIElement);

	        m_planView.SetSelectedUnit(m_planView.HoveredUnit());
	        PaintVehicleCanvas(m_cursorPt.X, m_articulate);

	        m_currentPartIndex = m_planView.SelectedUnit();
	        PaintPartCanvas(m_currentPartIndex, m_displayUnitCode, true, m_detailDrawContext);

	        RetrieveVehicleUnitData(m_vehicleName, m_libraryName, m_currentPartIndex, m_partData);
	        VehicleProperties.SelectedObject = CreateVehicle(m_vehicleData, m_currentPartIndex, m_partData, m_displayUnitCode);

        }//end MouseLeftButtonUpHandler()

        /// <summary>
        /// Rebuilds the draw context from the stored property names without shifting them, then
        /// redraws the unit.
        /// </summary>
        private void HighlightDimensionChanged(object sender, RoutedEventArgs e)
        {
            m_detailView.GetDrawContext(m_previousPropertyName, m_currentPropertyName, true, m_detailDrawContext);
            PaintPartCanvas(m_currentPartIndex, m_displayUnitCode, true, m_detailDrawContext);
        }

        private void ArticulationChanged(object sender, RoutedEventArgs e)
        {
            // IsChecked is a nullable bool; comparing with true treats the indeterminate null
            // state as false.
            m_articulate = checkArticulated.IsChecked == true;
            PaintVehicleCanvas(0f, m_articulate);
        }

        /// <summary>
        /// Restores geometry from the user settings, then, on a single-monitor system only, clamps
        /// Top and Left into the work area.
        /// </summary>
        private void RestoreWindowSettings()
        {
            Top = CYSAREX.Properties.Settings.Default.VehicleDetailsTop;
            Left = CYSAREX.Properties.Settings.Default.VehicleDetailsLeft;
            Width = CYSAREX.Properties.Settings.Default.VehicleDetailsWidth;
            Height = CYSAREX.Properties.Settings.Default.VehicleDetailsHeight;
            WindowState = CYSAREX.Properties.Settings.Default.VehicleDetailsState;
            gridColumnOne.Width = new GridLength(CYSAREX.Properties.Settings.Default.VehicleDetailsLeftGridWidth);

            // Only do this for single monitor systems
            if (SystemInformation.MonitorCount == 1)
            {
                // Check last closed position - make sure in bounds of screen
                if (Top < 0)
                {
                    Top = 0;
                }

                // With a work area bottom of 1040 and a Height of 700, maxTop is 340, so a saved
                // Top of 500 becomes 340. A window taller than the work area gets a negative
                // maxTop, so Top ends below 0 even after the clamp above.
                double maxTop = System.Windows.SystemParameters.WorkArea.Bottom - Height;
                if (Top > maxTop)
                {
                    Top = maxTop;
                }

                if (Left < 0)
                {
                    Left = 0;
                }

                // Same clamp horizontally, against the work area's right edge.
                double maxLeft = System.Windows.SystemParameters.WorkArea.Right - Width;
                if (Left > maxLeft)
                {
                    Left = maxLeft;
                }
            }
        }

        private void OnWindowClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Save all the settings
            CYSAREX.Properties.Settings.Default.VehicleDetailsTop = Top;
            CYSAREX.Properties.Settings.Default.VehicleDetailsLeft = Left;
            CYSAREX.Properties.Settings.Default.VehicleDetailsWidth = Width;
            CYSAREX.Properties.Settings.Default.VehicleDetailsHeight = Height;
            // A minimized window is stored as Normal so the next open does not start minimized.
            CYSAREX.Properties.Settings.Default.VehicleDetailsState = WindowState == WindowState.Minimized ? WindowState.Normal : WindowState;
            // ActualWidth records the left column's rendered width, which RestoreWindowSettings
            // turns back into a pixel GridLength.
            CYSAREX.Properties.Settings.Default.VehicleDetailsLeftGridWidth = gridColumnOne.ActualWidth;
            // Save writes the values to the user settings store; assignments alone would not
            // persist them.
            CYSAREX.Properties.Settings.Default.Save();
        }
    }//end class VehicleDetails
}
