/*
 * Shows one vehicle from a named library in a window with header text fields, a plan canvas of the
 * whole vehicle whose units can be hovered and clicked, a detail canvas of the selected unit and a
 * read-only property grid for that unit. Data comes through the wrapper view object: vehicle-level
 * details are read once in the constructor, and unit-level details are read again whenever a unit
 * is clicked. CreateVehicle maps the unit's front and rear axle and tire counts to one of the
 * TsVehicle subclasses, whose only job is to decide which inherited properties the grid shows,
 * while the TsVehicle constructor converts, rounds and formats every value. The handlers share
 * m_currentPartIndex, m_partData, m_displayUnitCode and m_detailDrawContext to repaint the
 * canvases and rebuild the grid object. Window position, size, state and left column width are
 * read from user settings at the end of construction and written back when the window closes.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using LocalizationResources;

namespace WPF {
public partial class VehicleDetails : Window {
  /// <summary>
  /// Vehicle and library names passed to the constructor. Every later request for vehicle or unit
  /// data is keyed by this pair.
  /// </summary>
  private string m_vehicleName;
  private string m_libraryName;
  /// <summary>
  /// Index of the unit whose details fill the property grid and the detail canvas. Index 0 is the
  /// unit CreateVehicle builds as a tractor. It changes only when the left button is released over
  /// the vehicle canvas.
  /// </summary>
  private int m_currentPartIndex;
  /// <summary>
  /// Wrapper view that fetches vehicle and unit data into caller-supplied objects, builds draw
  /// contexts and resolves help topic ids.
  /// </summary>
  private AtRevitGuiWrapper.CAtRevitGuiViewRef m_detailView;
  /// <summary>
  /// Vehicle-level details. RetrieveVehicleData fills them once in the constructor, and they are
  /// reused for every grid object built afterwards.
  /// </summary>
  private AtRevitGuiWrapper.CAsmDetailsRef m_vehicleData;
  /// <summary>
  /// Unit-level details for m_currentPartIndex. The same object is refilled in place on each unit
  /// click, and a new grid object is then built from it.
  /// </summary>
  private AtRevitGuiWrapper.CAsmUnitDetailsRef m_partData;
  /// <summary>
  /// Draws the whole vehicle on vehicleView and vehicleText, and reports the hovered and selected
  /// unit indexes that the mouse handlers read.
  /// </summary>
  private CPlanViewRef m_planView;
  /// <summary>
  /// Draws the selected unit on detailedVehicleView and detailedVehicleText.
  /// </summary>
  private CUnitPlanViewRef m_partPlanView;
  /// <summary>
  /// Draw context filled by GetDrawContext. It is refreshed when the grid's selected property
  /// changes and is passed to every part-canvas repaint.
  /// </summary>
  private CDrawContextRef m_detailDrawContext;
  /// <summary>
  /// Used only to bracket part-canvas drawing between SetLocale and RestoreLocale.
  /// </summary>
  private CSettingsRef m_settings;
  /// <summary>
  /// The previous and current selected property names from the grid. Both start empty and are
  /// always handed to GetDrawContext together.
  /// </summary>
  private string m_previousPropertyName;
  private string m_currentPropertyName;
  /// <summary>
  /// Unit code read from the document and forced into 0..5. It is passed to the part canvas and to
  /// each TsVehicle constructor as the display unit.
  /// </summary>
  protected int m_displayUnitCode;
  /// <summary>
  /// Unit label shown in txtDisplayUnit. It is kept in step with m_displayUnitCode, including in
  /// the fallback case.
  /// </summary>
  private string m_displayUnitString;
  /// <summary>
  /// Last cursor position, relative to the element that raised the mouse event. Only its X value is
  /// used, for repainting the vehicle canvas.
  /// </summary>
  private Point m_cursorPt;
  /// <summary>
  /// Mirrors checkArticulated and is passed on every vehicle-canvas repaint.
  /// </summary>
  private bool m_articulate;

  /// <summary>
  /// The constructor order matters. Named XAML elements such as vehicleView, txtName and
  /// VehicleProperties are only assigned inside InitializeComponent, so the plan views and text
  /// fields can be used only after it. The wrapper objects must exist before the retrieve calls
  /// that fill them. RestoreWindowSettings runs last so that saved bounds replace whatever the XAML
  /// set.
  /// </summary>
  public VehicleDetails(string vehicle, string library) {
    // The icon path is built by plain concatenation, so RevitApp.m_imagePath has to end with a
    // path separator for the icon file to be found.
    Uri iconUri = new Uri(RevitApp.m_imagePath + "ATicon.ico", UriKind.RelativeOrAbsolute);
    Icon = BitmapFrame.Create(iconUri);
    CYSAREX.Properties.Settings.Default.UpgradeOnce();
    InitializeComponent();

    m_vehicleName = vehicle;
    m_libraryName = library;
    m_currentPartIndex = 0;

    // These wrapper objects start empty; the retrieve calls further down fill the two detail
    // objects in place.
    m_detailView = new AtRevitGuiWrapper.CAtRevitGuiViewRef();
    m_vehicleData = new AtRevitGuiWrapper.CAsmDetailsRef();
    m_partData = new AtRevitGuiWrapper.CAsmUnitDetailsRef();

    // Each plan view is bound to one drawing canvas and one text canvas, and must be initialized
    // before any paint call uses it.
    m_planView = new CPlanViewRef(vehicleView, vehicleText);
    m_planView.Init();
    m_detailDrawContext = new CDrawContextRef();
    m_settings = new CSettingsRef();
    m_partPlanView = new CUnitPlanViewRef(detailedVehicleView, detailedVehicleText);
    m_partPlanView.Init();

    // Fall back to meters when the document reports an unknown unit.
    AtRevitGuiWrapper.CDocumentRef document = new AtRevitGuiWrapper.CDocumentRef();
    // The unit code and its label are read together. If the code falls outside 0..5, both are
    // replaced below so that the code and the label still describe the same unit.
    m_displayUnitCode = document.CurrentUnitType();
    m_displayUnitString = document.CurrentUnitTypeStr();
    if (m_displayUnitCode < 0 || m_displayUnitCode > 5) {
      MessageBox.Show(CYSAREX.Properties.Resources.UNIT_ERR, CYSAREX.Properties.Resources.VIEW_VEHICLE_DETAILS,
                      MessageBoxButton.OK, MessageBoxImage.Exclamation);
      // Code 3 is paired with the meters label. The warning box is modal, so construction waits
      // until the user dismisses it.
      m_displayUnitCode = 3;
      m_displayUnitString = CYSAREX.Properties.Resources.UNIT_METERS;
    }

    // With both names empty, the first GetDrawContext call asks for a context with no property
    // selected.
    m_previousPropertyName = String.Empty;
    m_currentPropertyName = String.Empty;
    m_articulate = false;

    // Vehicle data is loaded first, then the data for unit 0. Both must be filled before the text
    // fields and the grid object read from them.
    RetrieveVehicleData(m_vehicleName, m_libraryName, m_vehicleData);
    RetrieveVehicleUnitData(m_vehicleName, m_libraryName, m_currentPartIndex, m_partData);

    txtName.Text = m_vehicleData.GetName();
    txtLibrary.Text = m_vehicleData.GetLibrary();
    txtRegion.Text = m_vehicleData.GetRegion();
    txtType.Text = m_vehicleData.GetType();
    txtClass.Text = m_vehicleData.GetClass();
    // This part count is the same value the TsVehicle constructor uses to decide which unit is the
    // last one.
    txtNumParts.Text = m_vehicleData.GetNumberOfParts().ToString();

    // Builds the initial draw context for the part canvas from the two empty property names. Later
    // part repaints use it until a grid property is selected.
    m_detailView.GetDrawContext(m_previousPropertyName, m_currentPropertyName, true, m_detailDrawContext);

    txtDisplayUnit.Text = m_displayUnitString;

    // CreateVehicle returns null when unit 0's axle and tire counts fit no layout, and in that
    // case the grid receives null as its selected object.
    VehicleProperties.SelectedObject = CreateVehicle(m_vehicleData, m_currentPartIndex, m_partData,
                                                     m_displayUnitCode);
    // Sort options and the search box are turned off, which leaves the grid's ordering to the
    // PropertyOrder values on the TsVehicle properties.
    VehicleProperties.ShowSortOptions = false;
    VehicleProperties.ShowSearchBox = false;
    VehicleProperties.FilterWatermark = CYSAREX.Properties.Resources.CHAR_SEARCH;
    // Sets an opaque light grey background: alpha 255, and red, green and blue all 224.
    VehicleProperties.Background = new SolidColorBrush(Color.FromArgb(255, 224, 224, 224));

    // Runs last so that the saved geometry and column width win over the XAML defaults.
    RestoreWindowSettings();
  }

  /// <summary>
  /// The left-button handler is attached here, on Loaded, rather than in the constructor. One
  /// subscription is added each time Loaded fires.
  /// </summary>
  private void VehicleDetails_Loaded(object sender, RoutedEventArgs e) {
    vehicleView.MouseLeftButtonUp += new MouseButtonEventHandler(MouseLeftButtonUpHandler);
  }

  /// <summary>
  /// Redraws the whole vehicle for cursor X position pos. Callers pass the cursor X while the mouse
  /// moves or clicks, -1.0 when the mouse leaves, and 0.0 after a resize or an articulation toggle.
  /// Both canvases are cleared before the plan view generates and draws.
  /// </summary>
  private void PaintVehicleCanvas(double pos, bool isArticulated) {
    vehicleView.Children.Clear();
    vehicleText.Children.Clear();
    m_planView.GenerateVehicle(pos, isArticulated);
    m_planView.Draw();
  }

  /// <summary>
  /// Repaints the unit detail canvases for partIndex, using the given unit code, highlight flag and
  /// draw context. Every caller passes m_currentPartIndex, m_displayUnitCode, true and
  /// m_detailDrawContext.
  /// </summary>
  private void PaintPartCanvas(int partIndex, int unitCode, bool dimHilight, CDrawContextRef context) {
    // Generation and drawing sit between SetLocale and RestoreLocale, so any new drawing step has
    // to be added before RestoreLocale to run under the same locale.
    m_settings.SetLocale();
    detailedVehicleView.Children.Clear();
    detailedVehicleText.Children.Clear();
    m_partPlanView.GenerateUnit(partIndex, unitCode, dimHilight, context);
    m_partPlanView.Draw();
    m_settings.RestoreLocale();
  }

  // Returns 0 for one axle with two tires, 1 for one axle with more tires,
  // 2 for several axles with two tires, 3 for several axles with more tires
  // and -1 for any other combination.
  private static int GetAxleGroupLayout(int axleCount, int tireCount) {
    // The codes behave like two bits: more than one axle adds 2, and more than two tires adds 1.
    // That is what lets CreateVehicle combine a front code and a rear code as front*4+rear. For
    // example, 3 axles with 4 tires gives 3. Any zero or negative axle count, and any tire count
    // of 0 or 1, falls through to -1; for example, 1 axle with 1 tire gives -1.
    if (axleCount == 1 && tireCount == 2) {
      return 0;
    }
    if (axleCount == 1 && tireCount > 2) {
      return 1;
    }
    if (axleCount > 1 && tireCount == 2) {
      return 2;
    }
    if (axleCount > 1 && tireCount > 2) {
      return 3;
    }
    return -1;
  }

  /// <summary>
  /// Picks the TsVehicle subclass whose visible properties match the unit's axle groups, or returns
  /// null when a group fits no layout. In the class names, F11, F12, F21 and F22 stand for front
  /// codes 0 to 3 in that order, and R11 to R22 stand for rear codes 0 to 3 in the same order. F00
  /// is used only by trailers with no front axles.
  /// </summary>
  private TsVehicle CreateVehicle(AtRevitGuiWrapper.CAsmDetailsRef vehicleData, int partIndex,
                                  AtRevitGuiWrapper.CAsmUnitDetailsRef partData, int unitCode) {
    // The rear group is checked first and for every unit. A unit whose rear counts give -1 gets no
    // grid object, whether it would be a tractor or a trailer.
    int rearLayout = GetAxleGroupLayout(partData.GetRearAxleNumber(), partData.GetRearTireNumber());
    if (rearLayout < 0) {
      return null;
    }

    // The front code is computed before the branch. A trailer with zero front axles also gets -1
    // here, but that case is handled separately below.
    int frontLayout = GetAxleGroupLayout(partData.GetFrontAxleNumber(), partData.GetFrontTireNumber());

    // Only index 0 goes down the tractor path; every later index uses the trailer classes.
    if (partIndex == 0) {
      // A tractor needs a valid front group. Zero front axles, or fewer than two tires, returns
      // null.
      if (frontLayout < 0) {
        return null;
      }

      // The key runs from 0 to 15. Example: a front group of one axle with two tires (code 0) and
      // a rear group of two axles with four tires (code 3) give 0*4+3 = 3, which selects
      // TsTractorF11R22. A front code of 2 with a rear code of 1 gives 9, which selects
      // TsTractorF21R12.
      switch (frontLayout * 4 + rearLayout) {
        case 0:  return new TsTractorF11R11(vehicleData, partIndex, partData, unitCode);
        case 1:  return new TsTractorF11R12(vehicleData, partIndex, partData, unitCode);
        case 2:  return new TsTractorF11R21(vehicleData, partIndex, partData, unitCode);
        case 3:  return new TsTractorF11R22(vehicleData, partIndex, partData, unitCode);
        case 4:  return new TsTractorF12R11(vehicleData, partIndex, partData, unitCode);
        case 5:  return new TsTractorF12R12(vehicleData, partIndex, partData, unitCode);
        case 6:  return new TsTractorF12R21(vehicleData, partIndex, partData, unitCode);
        case 7:  return new TsTractorF12R22(vehicleData, partIndex, partData, unitCode);
        case 8:  return new TsTractorF21R11(vehicleData, partIndex, partData, unitCode);
        case 9:  return new TsTractorF21R12(vehicleData, partIndex, partData, unitCode);
        case 10: return new TsTractorF21R21(vehicleData, partIndex, partData, unitCode);
        case 11: return new TsTractorF21R22(vehicleData, partIndex, partData, unitCode);
        case 12: return new TsTractorF22R11(vehicleData, partIndex, partData, unitCode);
        case 13: return new TsTractorF22R12(vehicleData, partIndex, partData, unitCode);
        case 14: return new TsTractorF22R21(vehicleData, partIndex, partData, unitCode);
        case 15: return new TsTractorF22R22(vehicleData, partIndex, partData, unitCode);
      }
      // Both codes are between 0 and 3 at this point, so every key has a case. The compiler still
      // requires a return after the switch.
      return null;
    }

    // Trailers without a front axle group use the F00 layouts.
    int trailerFront;
    // Zero front axles selects the F00 layouts whatever the front tire count is. Any other front
    // group must produce a valid code or the method returns null.
    if (partData.GetFrontAxleNumber() == 0) {
      trailerFront = 0;
    } else if (frontLayout < 0) {
      return null;
    } else {
      // Valid front codes are shifted up by one so that 0 is left for F00. trailerFront therefore
      // runs from 0 to 4, and the key trailerFront*4+rear runs from 0 to 19.
      trailerFront = frontLayout + 1;
    }

    // Example: no front axles and a rear group of one axle with four tires give 0*4+1 = 1, which
    // selects TsTrailerF00R12. A front code of 3 with a rear code of 2 gives trailerFront 4 and
    // key 18, which selects TsTrailerF22R21.
    switch (trailerFront * 4 + rearLayout) {
      case 0:  return new TsTrailerF00R11(vehicleData, partIndex, partData, unitCode);
      case 1:  return new TsTrailerF00R12(vehicleData, partIndex, partData, unitCode);
      case 2:  return new TsTrailerF00R21(vehicleData, partIndex, partData, unitCode);
      case 3:  return new TsTrailerF00R22(vehicleData, partIndex, partData, unitCode);
      case 4:  return new TsTrailerF11R11(vehicleData, partIndex, partData, unitCode);
      case 5:  return new TsTrailerF11R12(vehicleData, partIndex, partData, unitCode);
      case 6:  return new TsTrailerF11R21(vehicleData, partIndex, partData, unitCode);
      case 7:  return new TsTrailerF11R22(vehicleData, partIndex, partData, unitCode);
      case 8:  return new TsTrailerF12R11(vehicleData, partIndex, partData, unitCode);
      case 9:  return new TsTrailerF12R12(vehicleData, partIndex, partData, unitCode);
      case 10: return new TsTrailerF12R21(vehicleData, partIndex, partData, unitCode);
      case 11: return new TsTrailerF12R22(vehicleData, partIndex, partData, unitCode);
      case 12: return new TsTrailerF21R11(vehicleData, partIndex, partData, unitCode);
      case 13: return new TsTrailerF21R12(vehicleData, partIndex, partData, unitCode);
      case 14: return new TsTrailerF21R21(vehicleData, partIndex, partData, unitCode);
      case 15: return new TsTrailerF21R22(vehicleData, partIndex, partData, unitCode);
      case 16: return new TsTrailerF22R11(vehicleData, partIndex, partData, unitCode);
      case 17: return new TsTrailerF22R12(vehicleData, partIndex, partData, unitCode);
      case 18: return new TsTrailerF22R21(vehicleData, partIndex, partData, unitCode);
      case 19: return new TsTrailerF22R22(vehicleData, partIndex, partData, unitCode);
    }
    // Every key from 0 to 19 has a case, so this return is only the fallback the compiler
    // requires.
    return null;
  }

  /// <summary>
  /// Fills the caller's vehicleData object in place through the wrapper view. The caller keeps
  /// using the object it passed in.
  /// </summary>
  public void RetrieveVehicleData(string vehicleName, string libraryName,
                                  AtRevitGuiWrapper.CAsmDetailsRef vehicleData) {
    m_detailView.RetrieveVehicleData(vehicleName, libraryName, vehicleData);
  }

  /// <summary>
  /// Fills unitData in place for one unit index. Both the constructor and the click handler pass
  /// m_partData, so a new grid object has to be built afterwards to show the new values.
  /// </summary>
  public void RetrieveVehicleUnitData(string vehicleName, string libraryName, int currentUnitIndex,
                                      AtRevitGuiWrapper.CAsmUnitDetailsRef unitData) {
    m_detailView.RetrieveVehicleUnitData(vehicleName, libraryName, currentUnitIndex, unitData);
  }

  /// <summary>
  /// Runs when the grid's selected property changes. The old current name becomes the previous one,
  /// the new selection becomes current, and a draw context built from both is used to repaint the
  /// unit canvas. The vehicle canvas and the grid object are left unchanged.
  /// </summary>
  private void OnPropertyItemChanged(object sender, RoutedEventArgs e) {
    m_previousPropertyName = m_currentPropertyName;
    m_currentPropertyName = (string) VehicleProperties.SelectedProperty;
    // The context is rebuilt before the repaint because PaintPartCanvas draws with whatever
    // m_detailDrawContext holds at that moment.
    m_detailView.GetDrawContext(m_previousPropertyName, m_currentPropertyName, true, m_detailDrawContext);
    PaintPartCanvas(m_currentPartIndex, m_displayUnitCode, true, m_detailDrawContext);
  }

  /// <summary>
  /// Resizes the canvases by the same amounts as the element that raised the event, then repaints
  /// both views. The part canvases follow changes in both width and height, while the vehicle
  /// canvases follow only width, so the vehicle strip keeps its height. Example: a change from
  /// 400x300 to 450x320 adds 50 to every canvas width and 20 to the two part-canvas heights.
  /// </summary>
  private void OnPartViewSizeChanged(object sender, SizeChangedEventArgs e) {
    // On the first layout pass WPF reports a PreviousSize of zero, so the first delta equals the
    // whole new size.
    double deltaWidth = e.NewSize.Width - e.PreviousSize.Width;
    double deltaHeight = e.NewSize.Height - e.PreviousSize.Height;

    detailedVehicleView.Width += deltaWidth;
    detailedVehicleView.Height += deltaHeight;
    detailedVehicleText.Width += deltaWidth;
    detailedVehicleText.Height += deltaHeight;
    // The part canvas is repainted right after its own resize so that it draws into the new size.
    PaintPartCanvas(m_currentPartIndex, m_displayUnitCode, true, m_detailDrawContext);

    vehicleView.Width += deltaWidth;
    vehicleText.Width += deltaWidth;
    // The vehicle canvas is redrawn at position 0.0, not at the last cursor X.
    PaintVehicleCanvas(0.0, m_articulate);
  }

  /// <summary>
  /// Closes the window. Close raises the window's Closing event before the window goes away.
  /// </summary>
  private void ButtonOk_Click(object sender, RoutedEventArgs e) {
    Close();
  }

  /// <summary>
  /// Behaves exactly like OK: the window only closes.
  /// </summary>
  private void ButtonCancel_Click(object sender, RoutedEventArgs e) {
    Close();
  }

  /// <summary>
  /// The dialog key "VD" is turned into a dialog id, and then into a help topic id. The topic id's
  /// string form is what HelpProvider receives.
  /// </summary>
  private void ButtonHelp_Click(object sender, RoutedEventArgs e) {
    int dialogId = m_detailView.GetDialogId("VD");
    HelpProvider.ShowHelpTopic(m_detailView.GetHelpTopicId(dialogId).ToString());
  }

  /// <summary>
  /// Repaints the vehicle for the cursor's X. It then shows the hand cursor only when a unit is
  /// hovered (HoveredUnit is not negative) and that unit is not the selected one; otherwise the
  /// cursor override is cleared.
  /// </summary>
  public void MouseMoveHandler(object sender, MouseEventArgs e) {
    // sender is cast to UIElement for GetPosition, so this handler must be attached to a UI
    // element.
    m_cursorPt = e.GetPosition((UIElement) sender);
    PaintVehicleCanvas(m_cursorPt.X, m_articulate);

    // HoveredUnit is read after the repaint, so the cursor choice follows the position just passed
    // to PaintVehicleCanvas. Example: hovered unit 1 with selected unit 0 gives the hand cursor;
    // hovered unit 0 with selected unit 0 gives the default cursor.
    if (m_planView.HoveredUnit() >= 0 && m_planView.HoveredUnit() != m_planView.SelectedUnit()) {
      // Mouse.OverrideCursor applies to the whole application, which is why the leave handler has
      // to reset it.
      Mouse.OverrideCursor = Cursors.Hand;
    } else {
      Mouse.OverrideCursor = null;
    }
  }

  /// <summary>
  /// Clears the application-wide cursor override, then repaints at -1.0, a position to the left of
  /// any point inside the canvas.
  /// </summary>
  public void MouseLeaveHandler(object sender, MouseEventArgs e) {
    Mouse.OverrideCursor = null;
    PaintVehicleCanvas(-1.0, m_articulate);
  }

  /// <summary>
  /// Makes the hovered unit the selected one and repaints the vehicle. The selection then becomes
  /// the current part: its detail canvas is repainted, m_partData is reloaded for it, and the grid
  /// object is replaced. The draw context is not rebuilt here, so the part canvas keeps the context
  /// from the last property selection.
  /// </summary>
  public void MouseLeftButtonUpHandler(object sender, MouseButtonEventArgs e) {
    m_cursorPt = e.GetPosition((UIElement) sender);
    m_planView.SetSelectedUnit(m_planView.HoveredUnit());
    PaintVehicleCanvas(m_cursorPt.X, m_articulate);

    // SelectedUnit is read back here rather than reusing HoveredUnit, so m_currentPartIndex
    // follows whatever index the plan view accepted.
    m_currentPartIndex = m_planView.SelectedUnit();
    PaintPartCanvas(m_currentPartIndex, m_displayUnitCode, true, m_detailDrawContext);

    // Unit data must be reloaded before CreateVehicle, because CreateVehicle reads the axle and
    // tire counts from m_partData to choose the class.
    RetrieveVehicleUnitData(m_vehicleName, m_libraryName, m_currentPartIndex, m_partData);
    // Index 0 gets a tractor class and any other index gets a trailer class. If no layout fits,
    // the grid receives null.
    VehicleProperties.SelectedObject = CreateVehicle(m_vehicleData, m_currentPartIndex, m_partData,
                                                     m_displayUnitCode);
  }

  private void ArticulationChanged(object sender, RoutedEventArgs e) {
    // IsChecked is a nullable bool; comparing it with true turns both unchecked and indeterminate
    // into false.
    m_articulate = checkArticulated.IsChecked == true;
    // Redraws at position 0.0, as the resize handler does, rather than at the last cursor X.
    PaintVehicleCanvas(0.0, m_articulate);
  }

  /// <summary>
  /// Loads the geometry, window state and left column width that OnWindowClosing saved. The
  /// on-screen clamp applies only when there is a single monitor. With several monitors,
  /// coordinates outside the primary work area can be valid, so they are left as saved.
  /// </summary>
  private void RestoreWindowSettings() {
    Top = CYSAREX.Properties.Settings.Default.VehicleDetailsTop;
    Left = CYSAREX.Properties.Settings.Default.VehicleDetailsLeft;
    Width = CYSAREX.Properties.Settings.Default.VehicleDetailsWidth;
    Height = CYSAREX.Properties.Settings.Default.VehicleDetailsHeight;
    // The state is applied after the size and position, so a saved Maximized state takes effect on
    // top of the restored bounds.
    WindowState = CYSAREX.Properties.Settings.Default.VehicleDetailsState;
    // The saved value is a pixel width, so it is wrapped as an absolute GridLength.
    gridColumnOne.Width = new GridLength(CYSAREX.Properties.Settings.Default.VehicleDetailsLeftGridWidth);

    // Keep the window on screen when only one monitor is present.
    if (System.Windows.Forms.SystemInformation.MonitorCount == 1) {
      // Top is first raised to 0, then lowered to the largest value that keeps the bottom edge
      // inside the work area. Example: a WorkArea.Bottom of 1040 and a Height of 600 give maxTop
      // 440, so a saved Top of 700 becomes 440.
      if (Top < 0.0) {
        Top = 0.0;
      }

      // If the window is taller than the work area, maxTop is negative. This second check then
      // wins and leaves Top negative.
      double maxTop = System.Windows.SystemParameters.WorkArea.Bottom - Height;
      if (Top > maxTop) {
        Top = maxTop;
      }

      // The same clamp is applied horizontally, keeping Left between 0 and WorkArea.Right minus
      // Width. Example: a Right of 1920 and a Width of 800 give maxLeft 1120, so a saved Left of
      // 1500 becomes 1120.
      if (Left < 0.0) {
        Left = 0.0;
      }

      double maxLeft = System.Windows.SystemParameters.WorkArea.Right - Width;
      if (Left > maxLeft) {
        Left = maxLeft;
      }
    }
  }

  /// <summary>
  /// Writes the current geometry, state and left column width into user settings and saves them, so
  /// RestoreWindowSettings can read them the next time the window opens.
  /// </summary>
  private void OnWindowClosing(object sender, System.ComponentModel.CancelEventArgs e) {
    CYSAREX.Properties.Settings.Default.VehicleDetailsTop = Top;
    CYSAREX.Properties.Settings.Default.VehicleDetailsLeft = Left;
    CYSAREX.Properties.Settings.Default.VehicleDetailsWidth = Width;
    CYSAREX.Properties.Settings.Default.VehicleDetailsHeight = Height;
    // A minimized window is stored as Normal so that it does not reopen minimized; Maximized and
    // Normal are stored as they are.
    CYSAREX.Properties.Settings.Default.VehicleDetailsState = WindowState == WindowState.Minimized ? WindowState.Normal : WindowState;
    // ActualWidth is the rendered column width. A star or auto column is therefore saved, and
    // later restored, as a fixed pixel width.
    CYSAREX.Properties.Settings.Default.VehicleDetailsLeftGridWidth = gridColumnOne.ActualWidth;
    // Without Save, the assigned values would last only for the current process.
    CYSAREX.Properties.Settings.Default.Save();
  }

  /// <summary>
  /// Property-grid object for one unit. Its constructor converts every length to the display unit,
  /// rounds it and stores it as text. Each property's attributes set its category and its order
  /// (2xx for body, 3xx for the front axle group, 4xx for the rear axle group) and mark it
  /// read-only. Virtual properties start hidden with Browsable(false) and are revealed by subclass
  /// overrides. The non-virtual browsable properties appear for every unit: body front to pivot,
  /// width, length, wheelbase, lock-to-lock time, steering lock angle and articulation angle.
  /// </summary>
  public class TsVehicle {    
    /// <summary>
    /// Each object creates its own document wrapper, and the constructor reads the document's
    /// current unit type from it.
    /// </summary>
    private AtRevitGuiWrapper.CDocumentRef m_document = new AtRevitGuiWrapper.CDocumentRef();
    /// <summary>
    /// The constructor replaces this with the document's unit type. That value, not the displayUnit
    /// argument, picks the text format in GetStringWithPrecision.
    /// </summary>
    private int m_displayUnitCode = -1;
    /// <summary>
    /// Supplies the conversion factor, the decimal count for rounding, and the unit codes that
    /// GetStringWithPrecision compares against.
    /// </summary>
    private AtRevitGuiWrapper.CUnitConverter m_converter = new AtRevitGuiWrapper.CUnitConverter();

    /// <summary>
    /// The tractor-only fields are hidden here. TsTractorF11R11 and every class derived from it
    /// override them with Browsable(true).
    /// </summary>
    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(200)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "BODY_DATA")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "TRACTOR_TYPE")]
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.ReadOnly(true)]
    public virtual string TractorType { get; set; }

    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(204)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "BODY_DATA")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "TRACTOR_STEERING_TYPE")]
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.ReadOnly(true)]
    public virtual string TractorSteeringType { get; set; }

    /// <summary>
    /// The trailer-only fields are hidden here. TsTrailerF00R11 and its descendants reveal the
    /// trailer type and steering type.
    /// </summary>
    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(208)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "BODY_DATA")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "TRAILER_TYPE")]
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.ReadOnly(true)]
    public virtual string TrailerType { get; set; }

    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(212)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "BODY_DATA")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "TRAILER_STEERING_TYPE")]
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.ReadOnly(true)]
    public virtual string TrailerSteeringType { get; set; }

    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(216)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "BODY_DATA")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "TRAILER_STEER_TYPE")]
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.ReadOnly(true)]
    public virtual string TrailerSteerType { get; set; }

    /// <summary>
    /// Browsable and non-virtual, so this is shown for every unit.
    /// </summary>
    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(224)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "BODY_DATA")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "BODY_FRONT")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public string BodyFrontToPivot { get; set; }

    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(228)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "BODY_DATA")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "BODY_WIDTH")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public string BodyWidth { get; set; }
    
    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(232)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "BODY_DATA")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "BODY_LENGTH")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public string BodyLength { get; set; }

    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(240)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "BODY_DATA")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "WHEELBASE")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public string BodyWheelBase { get; set; }

    /// <summary>
    /// Non-virtual and marked Browsable(false), like AxleGroupNumber and MaxTrackWidth below. No
    /// class here overrides it, so it stays out of the grid although the constructor fills it.
    /// </summary>
    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(256)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "BODY_DATA")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "TOWBAR_LENGTH")]
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.ReadOnly(true)]
    public string TowbarLength { get; set; }

    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(260)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "BODY_DATA")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "NUMBER_OF_AXLE_GROUPS")]
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.ReadOnly(true)]
    public int AxleGroupNumber { get; set; }

    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(264)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "BODY_DATA")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "MAX_TRACK_WIDTH")]
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.ReadOnly(true)]
    public string MaxTrackWidth { get; set; }

    /// <summary>
    /// Shown for every unit. Together with SteeringLockAngle it comes from vehicle-level data, so
    /// it has the same value for every unit of the vehicle.
    /// </summary>
    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(268)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "BODY_DATA")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "LOCK_TO_LOCK_TIME")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public string LockToLockTime { get; set; }

    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(272)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "BODY_DATA")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "STEERING_LOCK_ANGLE")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public string SteeringLockAngle { get; set; }

    /// <summary>
    /// Shown for every unit, but the constructor forces it to "0.0" for index 0.
    /// </summary>
    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(276)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "BODY_DATA")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "MAX_ARTIC_ANGLE")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public string MaxArticulationAngle { get; set; }

    /// <summary>
    /// The front group properties start hidden. The tractor classes, and the trailer classes from
    /// F11 onwards, reveal the axle count, tire count, type, diameter, width, track width and
    /// center-to-connector distance. Tire spacing and axle spacing are added only by the classes
    /// listed below.
    /// </summary>
    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(300)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "NUMBER_OF_FRONT_AXLES")]
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.ReadOnly(true)]
    public virtual int FrontAxleNumber { get; set; }

    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(304)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "NUMBER_OF_FRONT_TIRES_PER_AXLE")]
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.ReadOnly(true)]
    public virtual int FrontTireNumber { get; set; }

    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(308)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_AXLE_TYPE")]
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.ReadOnly(true)]
    public virtual string FrontAxleType { get; set; }

    /// <summary>
    /// Revealed only by classes for a front group with more than two tires per axle, that is the
    /// F12 and F22 classes.
    /// </summary>
    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(312)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_TIRE_SPACING")]
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.ReadOnly(true)]
    public virtual string FrontTireSpacing { get; set; }

    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(316)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_TIRE_DIAMETER")]
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.ReadOnly(true)]
    public virtual string FrontTireDiameter { get; set; }

    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(320)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_TIRE_WIDTH")]
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.ReadOnly(true)]
    public virtual string FrontTireWidth { get; set; }

    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(324)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_TRACK_WIDTH")]
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.ReadOnly(true)]
    public virtual string FrontAxleTrackWidth { get; set; }

    /// <summary>
    /// Revealed only by classes for a front group with several axles, that is the F21 and F22
    /// classes.
    /// </summary>
    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(328)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_AXLE_SPACING")]
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.ReadOnly(true)]
    public virtual string FrontAxleSpacing { get; set; }

    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(336)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_AXLE_GROUP_CENTER_TO_REAR_CONN")]
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.ReadOnly(true)]
    public virtual string FrontAxleCenterToRearConnector { get; set; }

    /// <summary>
    /// The rear group properties start hidden. Every subclass reveals the basic ones, because a
    /// grid object exists only when the rear code is valid.
    /// </summary>
    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(400)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "NUMBER_OF_REAR_AXLES")]
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.ReadOnly(true)]
    public virtual int RearAxleNumber { get; set; }

    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(404)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "NUMBER_OF_REAR_TIRES_PER_AXLE")]
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.ReadOnly(true)]
    public virtual int RearTireNumber { get; set; }

    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(408)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_TYPE")]
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.ReadOnly(true)]
    public virtual string RearAxleType { get; set; }

    /// <summary>
    /// Revealed only by the R12 and R22 classes, whose rear groups have more than two tires per
    /// axle.
    /// </summary>
    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(412)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "REAR_TIRE_SPACING")]
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.ReadOnly(true)]
    public virtual string RearTireSpacing { get; set; }

    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(416)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "REAR_TIRE_DIAMETER")]
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.ReadOnly(true)]
    public virtual string RearTireDiameter { get; set; }

    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(420)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "REAR_TIRE_WIDTH")]
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.ReadOnly(true)]
    public virtual string RearTireWidth { get; set; }

    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(424)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "REAR_TRACK_WIDTH")]
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.ReadOnly(true)]
    public virtual string RearAxleTrackWidth { get; set; }

    /// <summary>
    /// Revealed only by the R21 and R22 classes, whose rear groups have several axles.
    /// </summary>
    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(428)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_SPACING")]
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.ReadOnly(true)]
    public virtual string RearAxleSpacing { get; set; }

    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(436)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_GROUP_CENTER_TO_REAR_CONN")]
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.ReadOnly(true)]
    public virtual string RearAxleCenterToRearConnector { get; set; }

    /// <summary>
    /// Copied from unitData as a plain integer, without unit conversion, and marked
    /// Browsable(false).
    /// </summary>
    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(440)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_START")]
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.ReadOnly(true)]
    public virtual int RearAxleStart { get; set; }

    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(444)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "REAR_FIXED_NUMBER")]
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.ReadOnly(true)]
    public virtual int RearAxleFixedNum { get; set; }

    /// <summary>
    /// Reads every value from vehicleData and unitData once and stores its own strings and
    /// integers. Later changes to those objects do not show up here, which is why the window builds
    /// a new object after reloading unit data.
    /// </summary>
    public TsVehicle(AtRevitGuiWrapper.CAsmDetailsRef vehicleData, int currentUnitIndex, 
                     AtRevitGuiWrapper.CAsmUnitDetailsRef unitData, int displayUnit) {
      // Get conversion factor and precision.
      int meters = (int) m_converter.Meters();

      // Converting 1 from the meters code to displayUnit gives the multiplier applied to every
      // length below, and precision is the number of decimals passed to Math.Round. Example with a
      // factor of 1000 and a precision of 0: a width of 2.55 becomes 2550.
      double conversion = m_converter.Convert(meters, displayUnit, 1);
      int precision = m_converter.GetDecimal(displayUnit);
      // The window passes the document's code as displayUnit unless that code fell outside 0..5
      // and was replaced, so the two normally match.
      m_displayUnitCode = m_document.CurrentUnitType();

      // Times and angles are not converted. They are rounded and formatted to one decimal, so 3.46
      // becomes "3.5".
      LockToLockTime = Math.Round(vehicleData.GetLockToLockTime(), 1).ToString("0.0");
      SteeringLockAngle = Math.Round(vehicleData.GetSteeringLockAngle(), 1).ToString("0.0");

      double articAngle = Math.Round(unitData.GetMaxArticulationAngle(), 1);
      // The first unit, and any negative angle, shows "0.0". Otherwise "#0.0" keeps at least one
      // integer digit, so 12.34 shows as "12.3" and 0.44 as "0.4".
      MaxArticulationAngle = (currentUnitIndex == 0 || articAngle < 0.0) ? 
        "0.0" : articAngle.ToString("#0.0");

      // Index 0 fills the tractor fields and sets the trailer fields to the not-applicable text;
      // every other index does the reverse. Only the fields for the unit's own kind are then made
      // visible by the subclass CreateVehicle chose.
      if (currentUnitIndex == 0) {
        TractorType = unitData.GetTractorType();
        TractorSteeringType = unitData.GetTractorSteeringType();

        TrailerType = CYSAREX.Properties.Resources.NOT_APPLICABLE;
        TrailerSteeringType = CYSAREX.Properties.Resources.NOT_APPLICABLE;
        TrailerSteerType = CYSAREX.Properties.Resources.NOT_APPLICABLE;
      } else {
        TractorType = CYSAREX.Properties.Resources.NOT_APPLICABLE;
        TractorSteeringType = CYSAREX.Properties.Resources.NOT_APPLICABLE;

        TrailerType = unitData.GetTrailerType();
        TrailerSteeringType = unitData.GetTrailerSteeringType();
        TrailerSteerType = unitData.GetTrailerSteerType();
      }

      // Used only to find the last unit for the rear connector distance.
      int numParts = vehicleData.GetNumberOfParts();

      // The absolute value makes the distance show as positive whatever sign it is stored with.
      // Every length below follows the same steps: multiply by the factor, round to precision,
      // then format.
      BodyFrontToPivot = GetStringWithPrecision(Math.Round((conversion *
        Math.Abs(unitData.GetBodyFrontToPivot())), precision), m_displayUnitCode);
      
      BodyWidth = GetStringWithPrecision(Math.Round((conversion *
        unitData.GetBodyWidth()), precision), m_displayUnitCode);
      
      BodyLength = GetStringWithPrecision(Math.Round((conversion *
        unitData.GetBodyLength()), precision), m_displayUnitCode);
      
      BodyWheelBase = GetStringWithPrecision(Math.Round((conversion *
        unitData.GetBodyWheelBase()), precision), m_displayUnitCode);
      
      TowbarLength = GetStringWithPrecision(Math.Round((conversion *
        unitData.GetTowbarLength()), precision), m_displayUnitCode);

      AxleGroupNumber = unitData.GetAxleGroupNumber();

      MaxTrackWidth = GetStringWithPrecision(Math.Round((conversion *
        unitData.GetMaxTrackWidth()), precision), m_displayUnitCode);

      // Axle and tire counts are copied without conversion. CreateVehicle has already used the
      // same counts from unitData to choose this object's class.
      FrontAxleNumber = unitData.GetFrontAxleNumber();
      
      FrontTireNumber = unitData.GetFrontTireNumber();

      FrontAxleType = unitData.GetFrontAxleType();

      FrontTireSpacing = GetStringWithPrecision(Math.Round((conversion * 
        unitData.GetFrontTireSpacing()), precision), m_displayUnitCode);

      FrontTireDiameter = GetStringWithPrecision(Math.Round((conversion *
        unitData.GetFrontTireDiameter()), precision), m_displayUnitCode);

      FrontTireWidth = GetStringWithPrecision(Math.Round((conversion *
        unitData.GetFrontTireWidth()), precision), m_displayUnitCode);
      
      FrontAxleTrackWidth = GetStringWithPrecision(Math.Round((conversion *
        unitData.GetFrontAxleTrackWidth()), precision), m_displayUnitCode);
      
      FrontAxleSpacing = GetStringWithPrecision(Math.Round((conversion *
        unitData.GetFrontAxleSpacing()), precision), m_displayUnitCode);

      // Unlike the body front and rear connector distances, this value is converted without
      // Math.Abs, so a negative stored distance shows as negative.
      FrontAxleCenterToRearConnector = GetStringWithPrecision(Math.Round((
        conversion * unitData.GetDistanceFrontAxleGroupCenterToRearConnector()), 
          precision), m_displayUnitCode);

      RearAxleNumber = unitData.GetRearAxleNumber();
      
      RearTireNumber = unitData.GetRearTireNumber();
      
      RearAxleType = unitData.GetRearAxleType();

      RearTireSpacing = GetStringWithPrecision(Math.Round((conversion *
        unitData.GetRearTireSpacing()), precision), m_displayUnitCode);
      
      RearTireDiameter = GetStringWithPrecision(Math.Round((conversion * 
        unitData.GetRearTireDiameter()), precision), m_displayUnitCode);
      
      RearTireWidth = GetStringWithPrecision(Math.Round((conversion *
        unitData.GetRearTireWidth()), precision), m_displayUnitCode);
      
      RearAxleTrackWidth = GetStringWithPrecision(Math.Round((conversion *
        unitData.GetRearAxleTrackWidth()), precision), m_displayUnitCode);
      
      RearAxleSpacing = GetStringWithPrecision(Math.Round((conversion *
        unitData.GetRearAxleSpacing()), precision), m_displayUnitCode);

      // The last unit, at index numParts - 1, always shows zero, formatted as "0", "0.0" or "0.00"
      // depending on the unit code. Earlier units show the absolute converted distance.
      if (currentUnitIndex == numParts - 1) {
        RearAxleCenterToRearConnector = GetStringWithPrecision(Math.Round((0.0),
          precision), m_displayUnitCode);
      } else {
        RearAxleCenterToRearConnector = GetStringWithPrecision(Math.Round((
          conversion * Math.Abs(unitData.GetDistanceRearAxleGroupCenterToRearConnector())),
            precision), m_displayUnitCode);
      }

      RearAxleStart = unitData.GetRearAxleStart();
      
      RearAxleFixedNum = unitData.GetRearAxleFixedNum();
    }

    /// <summary>
    /// Sets the number of decimals in the text from unitCode: none for MM, one for CM or Inches,
    /// and two for anything else, including codes the converter does not name here. Example: 2550
    /// with MM gives "2550", and 2.5 with another code gives "2.50". ToString uses the current
    /// culture's decimal separator. If the rounding precision is larger than the format's decimals,
    /// the format rounds the value once more.
    /// </summary>
    private String GetStringWithPrecision(double val, int unitCode) {
      String str;
      if (unitCode == m_converter.MM()) {
        str = val.ToString("0");
      } else if (unitCode == m_converter.CM() || unitCode == m_converter.Inches()) {
        str = val.ToString("0.0");
      } else {
        str = val.ToString("0.00");
      }

      return str;
    }
  }

  /// <summary>
  /// Base class for every tractor grid object, used on its own when both the front and rear codes
  /// are 0 (one axle, two tires). It reveals the tractor type fields and the basic front and rear
  /// group properties. Tire spacing and axle spacing stay hidden until a subclass overrides them.
  /// </summary>
  public class TsTractorF11R11 : TsVehicle {
    /// <summary>
    /// Each override repeats the order, category and display name together with Browsable(true), so
    /// the property keeps the same grid position and label as its base declaration.
    /// </summary>
    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(200)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "BODY_DATA")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "TRACTOR_TYPE")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public override string TractorType { get; set; }

    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(204)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "BODY_DATA")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "TRACTOR_STEERING_TYPE")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public override string TractorSteeringType { get; set; }

    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(300)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "NUMBER_OF_FRONT_AXLES")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public override int FrontAxleNumber { get; set; }

    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(304)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "NUMBER_OF_FRONT_TIRES_PER_AXLE")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public override int FrontTireNumber { get; set; }

    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(308)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_AXLE_TYPE")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public override string FrontAxleType { get; set; }

    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(316)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_TIRE_DIAMETER")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public override string FrontTireDiameter { get; set; }

    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(320)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_TIRE_WIDTH")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public override string FrontTireWidth { get; set; }

    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(324)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_TRACK_WIDTH")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public override string FrontAxleTrackWidth { get; set; }

    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(336)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_AXLE_GROUP_CENTER_TO_REAR_CONN")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public override string FrontAxleCenterToRearConnector { get; set; }

    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(400)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "NUMBER_OF_REAR_AXLES")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public override int RearAxleNumber { get; set; }

    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(404)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "NUMBER_OF_REAR_TIRES_PER_AXLE")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public override int RearTireNumber { get; set; }

    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(408)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_TYPE")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public override string RearAxleType { get; set; }

    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(416)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "REAR_TIRE_DIAMETER")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public override string RearTireDiameter { get; set; }

    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(420)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "REAR_TIRE_WIDTH")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public override string RearTireWidth { get; set; }

    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(424)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "REAR_TRACK_WIDTH")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public override string RearAxleTrackWidth { get; set; }

    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(436)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_GROUP_CENTER_TO_REAR_CONN")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public override string RearAxleCenterToRearConnector { get; set; }

    /// <summary>
    /// CreateVehicle builds this class for tractor key 0. The TsVehicle constructor sets every
    /// value.
    /// </summary>
    public TsTractorF11R11(AtRevitGuiWrapper.CAsmDetailsRef vehicleData, int currentUnitIndex, 
                           AtRevitGuiWrapper.CAsmUnitDetailsRef unitData, int displayUnit)
    : base(vehicleData, currentUnitIndex, unitData, displayUnit) { /* Nothing to do */ }
  } 

  /// <summary>
  /// Rear code 1, one axle with more than two tires: adds the rear tire spacing.
  /// </summary>
  public class TsTractorF11R12 : TsTractorF11R11 {
    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(412)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "REAR_TIRE_SPACING")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public override string RearTireSpacing { get; set; }

    /// <summary>
    /// CreateVehicle builds this class for tractor key 1.
    /// </summary>
    public TsTractorF11R12(AtRevitGuiWrapper.CAsmDetailsRef vehicleData, int currentUnitIndex, 
                           AtRevitGuiWrapper.CAsmUnitDetailsRef unitData, int displayUnit)
    : base(vehicleData, currentUnitIndex, unitData, displayUnit) { /* Nothing to do */ }
  }  

  /// <summary>
  /// Rear code 2, several axles with two tires: adds the rear axle spacing.
  /// </summary>
  public class TsTractorF11R21 : TsTractorF11R11 {
    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(428)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_SPACING")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public override string RearAxleSpacing { get; set; }

    public TsTractorF11R21(AtRevitGuiWrapper.CAsmDetailsRef vehicleData, int currentUnitIndex, 
                           AtRevitGuiWrapper.CAsmUnitDetailsRef unitData, int displayUnit)
    : base(vehicleData, currentUnitIndex, unitData, displayUnit) { /* Nothing to do */ }
  }

  /// <summary>
  /// Rear code 3: adds both the rear tire spacing and the rear axle spacing.
  /// </summary>
  public class TsTractorF11R22 : TsTractorF11R11 {
    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(412)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "REAR_TIRE_SPACING")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public override string RearTireSpacing { get; set; }

    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(428)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_SPACING")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public override string RearAxleSpacing { get; set; }

    public TsTractorF11R22(AtRevitGuiWrapper.CAsmDetailsRef vehicleData, int currentUnitIndex, 
                           AtRevitGuiWrapper.CAsmUnitDetailsRef unitData, int displayUnit)
    : base(vehicleData, currentUnitIndex, unitData, displayUnit) { /* Nothing to do */ }
  }

  /// <summary>
  /// Front code 1 with rear code 0: adds the front tire spacing.
  /// </summary>
  public class TsTractorF12R11 : TsTractorF11R11 {
    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(312)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_TIRE_SPACING")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public override string FrontTireSpacing { get; set; }

    public TsTractorF12R11(AtRevitGuiWrapper.CAsmDetailsRef vehicleData, int currentUnitIndex, 
                           AtRevitGuiWrapper.CAsmUnitDetailsRef unitData, int displayUnit)
    : base(vehicleData, currentUnitIndex, unitData, displayUnit) { /* Nothing to do */ }
  }

  /// <summary>
  /// Front code 1 with rear code 1: adds both tire spacings.
  /// </summary>
  public class TsTractorF12R12 : TsTractorF11R11 {
    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(312)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_TIRE_SPACING")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public override string FrontTireSpacing { get; set; }

    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(412)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "REAR_TIRE_SPACING")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public override string RearTireSpacing { get; set; }

    public TsTractorF12R12(AtRevitGuiWrapper.CAsmDetailsRef vehicleData, int currentUnitIndex, 
                           AtRevitGuiWrapper.CAsmUnitDetailsRef unitData, int displayUnit)
    : base(vehicleData, currentUnitIndex, unitData, displayUnit) { /* Nothing to do */ }
  }

  /// <summary>
  /// Front code 1 with rear code 2: adds the front tire spacing and the rear axle spacing.
  /// </summary>
  public class TsTractorF12R21 : TsTractorF11R11 {
    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(312)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_TIRE_SPACING")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public override string FrontTireSpacing { get; set; }

    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(428)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_SPACING")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public override string RearAxleSpacing { get; set; }

    public TsTractorF12R21(AtRevitGuiWrapper.CAsmDetailsRef vehicleData, int currentUnitIndex, 
                           AtRevitGuiWrapper.CAsmUnitDetailsRef unitData, int displayUnit)
    : base(vehicleData, currentUnitIndex, unitData, displayUnit) { /* Nothing to do */ }
  }

  /// <summary>
  /// Front code 1 with rear code 3: adds the front tire spacing and both rear spacings.
  /// </summary>
  public class TsTractorF12R22 : TsTractorF11R11 {
    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(312)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_TIRE_SPACING")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public override string FrontTireSpacing { get; set; }

    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(412)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "REAR_TIRE_SPACING")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public override string RearTireSpacing { get; set; }

    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(428)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_SPACING")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public override string RearAxleSpacing { get; set; }

    public TsTractorF12R22(AtRevitGuiWrapper.CAsmDetailsRef vehicleData, int currentUnitIndex, 
                           AtRevitGuiWrapper.CAsmUnitDetailsRef unitData, int displayUnit)
    : base(vehicleData, currentUnitIndex, unitData, displayUnit) { /* Nothing to do */ }
  }

  /// <summary>
  /// Front code 2, several axles with two tires, with rear code 0: adds the front axle spacing.
  /// </summary>
  public class TsTractorF21R11 : TsTractorF11R11 {
    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(328)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_AXLE_SPACING")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public override string FrontAxleSpacing { get; set; }

    public TsTractorF21R11(AtRevitGuiWrapper.CAsmDetailsRef vehicleData, int currentUnitIndex, 
                           AtRevitGuiWrapper.CAsmUnitDetailsRef unitData, int displayUnit)
    : base(vehicleData, currentUnitIndex, unitData, displayUnit) { /* Nothing to do */ }
  }

  /// <summary>
  /// Front code 2 with rear code 1: adds the front axle spacing and the rear tire spacing.
  /// </summary>
  public class TsTractorF21R12 : TsTractorF11R11 {
    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(328)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_AXLE_SPACING")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public override string FrontAxleSpacing { get; set; }

    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(412)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "REAR_TIRE_SPACING")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public override string RearTireSpacing { get; set; }

    public TsTractorF21R12(AtRevitGuiWrapper.CAsmDetailsRef vehicleData, int currentUnitIndex, 
                           AtRevitGuiWrapper.CAsmUnitDetailsRef unitData, int displayUnit)
    : base(vehicleData, currentUnitIndex, unitData, displayUnit) { /* Nothing to do */ }
  }

  /// <summary>
  /// Front code 2 with rear code 2: adds both axle spacings.
  /// </summary>
  public class TsTractorF21R21 : TsTractorF11R11 {
    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(328)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_AXLE_SPACING")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public override string FrontAxleSpacing { get; set; }

    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(428)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_SPACING")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public override string RearAxleSpacing { get; set; }

    public TsTractorF21R21(AtRevitGuiWrapper.CAsmDetailsRef vehicleData, int currentUnitIndex, 
                           AtRevitGuiWrapper.CAsmUnitDetailsRef unitData, int displayUnit)
    : base(vehicleData, currentUnitIndex, unitData, displayUnit) { /* Nothing to do */ }
  }

  /// <summary>
  /// Front code 2 with rear code 3: adds the front axle spacing and both rear spacings.
  /// </summary>
  public class TsTractorF21R22 : TsTractorF11R11 {
    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(328)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_AXLE_SPACING")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public override string FrontAxleSpacing { get; set; }

    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(412)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "REAR_TIRE_SPACING")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public override string RearTireSpacing { get; set; }

    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(428)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_SPACING")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public override string RearAxleSpacing { get; set; }

    public TsTractorF21R22(AtRevitGuiWrapper.CAsmDetailsRef vehicleData, int currentUnitIndex, 
                           AtRevitGuiWrapper.CAsmUnitDetailsRef unitData, int displayUnit)
    : base(vehicleData, currentUnitIndex, unitData, displayUnit) { /* Nothing to do */ }
  }

  /// <summary>
  /// Front code 3 with rear code 0: adds both front spacings.
  /// </summary>
  public class TsTractorF22R11 : TsTractorF11R11 {
    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(312)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_TIRE_SPACING")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public override string FrontTireSpacing { get; set; }

    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(328)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_AXLE_SPACING")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public override string FrontAxleSpacing { get; set; }

    public TsTractorF22R11(AtRevitGuiWrapper.CAsmDetailsRef vehicleData, int currentUnitIndex, 
                           AtRevitGuiWrapper.CAsmUnitDetailsRef unitData, int displayUnit)
    : base(vehicleData, currentUnitIndex, unitData, displayUnit) { /* Nothing to do */ }
  }

  /// <summary>
  /// Front code 3 with rear code 1: adds both front spacings and the rear tire spacing.
  /// </summary>
  public class TsTractorF22R12 : TsTractorF11R11 {
    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(312)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_TIRE_SPACING")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public override string FrontTireSpacing { get; set; }

    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(328)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_AXLE_SPACING")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public override string FrontAxleSpacing { get; set; }

    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(412)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "REAR_TIRE_SPACING")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public override string RearTireSpacing { get; set; }

    public TsTractorF22R12(AtRevitGuiWrapper.CAsmDetailsRef vehicleData, int currentUnitIndex, 
                           AtRevitGuiWrapper.CAsmUnitDetailsRef unitData, int displayUnit)
    : base(vehicleData, currentUnitIndex, unitData, displayUnit) { /* Nothing to do */ }
  }

  /// <summary>
  /// Front code 3 with rear code 2: adds both front spacings and the rear axle spacing.
  /// </summary>
  public class TsTractorF22R21 : TsTractorF11R11 {
    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(312)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_TIRE_SPACING")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public override string FrontTireSpacing { get; set; }

    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(328)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_AXLE_SPACING")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public override string FrontAxleSpacing { get; set; }

    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(428)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_SPACING")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public override string RearAxleSpacing { get; set; }

    public TsTractorF22R21(AtRevitGuiWrapper.CAsmDetailsRef vehicleData, int currentUnitIndex, 
                           AtRevitGuiWrapper.CAsmUnitDetailsRef unitData, int displayUnit)
    : base(vehicleData, currentUnitIndex, unitData, displayUnit) { /* Nothing to do */ }
  }

  /// <summary>
  /// Front code 3 with rear code 3: reveals all four spacings, the most of any tractor class.
  /// </summary>
  public class TsTractorF22R22 : TsTractorF11R11 {
    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(312)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_TIRE_SPACING")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public override string FrontTireSpacing { get; set; }

    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(412)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "REAR_TIRE_SPACING")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public override string RearTireSpacing { get; set; }

    /// <summary>
    /// It is declared after RearTireSpacing, but its PropertyOrder value, not its position in the
    /// source, places it among the front group properties.
    /// </summary>
    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(328)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_AXLE_SPACING")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public override string FrontAxleSpacing { get; set; }

    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(428)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_SPACING")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public override string RearAxleSpacing { get; set; }

    /// <summary>
    /// CreateVehicle builds this class for tractor key 15, the highest tractor key.
    /// </summary>
    public TsTractorF22R22(AtRevitGuiWrapper.CAsmDetailsRef vehicleData, int currentUnitIndex, 
                           AtRevitGuiWrapper.CAsmUnitDetailsRef unitData, int displayUnit)
    : base(vehicleData, currentUnitIndex, unitData, displayUnit) { /* Nothing to do */ }
  }

  /// <summary>
  /// Base class for every trailer grid object, used on its own for a trailer with no front axles
  /// and rear code 0. It reveals the trailer type, the trailer steering type and the basic rear
  /// group; the front group stays hidden.
  /// </summary>
  public class TsTrailerF00R11 : TsVehicle {
    /// <summary>
    /// Only Browsable(true) is given here; the order, category and display name are declared on the
    /// base property.
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    public override string TrailerType { get; set; }

    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(212)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "BODY_DATA")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "TRAILER_STEERING_TYPE")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public override string TrailerSteeringType { get; set; }

    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(400)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "NUMBER_OF_REAR_AXLES")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public override int RearAxleNumber { get; set; }

    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(404)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "NUMBER_OF_REAR_TIRES_PER_AXLE")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public override int RearTireNumber { get; set; }

    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(408)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_TYPE")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public override string RearAxleType { get; set; }

    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(416)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "REAR_TIRE_DIAMETER")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public override string RearTireDiameter { get; set; }

    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(420)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "REAR_TIRE_WIDTH")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public override string RearTireWidth { get; set; }

    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(424)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "REAR_TRACK_WIDTH")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public override string RearAxleTrackWidth { get; set; }

    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(436)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_GROUP_CENTER_TO_REAR_CONN")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public override string RearAxleCenterToRearConnector { get; set; }

    /// <summary>
    /// CreateVehicle builds this class for trailer key 0.
    /// </summary>
    public TsTrailerF00R11(AtRevitGuiWrapper.CAsmDetailsRef vehicleData, int currentUnitIndex, 
                           AtRevitGuiWrapper.CAsmUnitDetailsRef unitData, int displayUnit)
    : base(vehicleData, currentUnitIndex, unitData, displayUnit) { /* Nothing to do */ }
  }

  /// <summary>
  /// No front axles with rear code 1: adds the rear tire spacing.
  /// </summary>
  public class TsTrailerF00R12 : TsTrailerF00R11 {
    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(412)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "REAR_TIRE_SPACING")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public override string RearTireSpacing { get; set; }

    public TsTrailerF00R12(AtRevitGuiWrapper.CAsmDetailsRef vehicleData, int currentUnitIndex, 
                           AtRevitGuiWrapper.CAsmUnitDetailsRef unitData, int displayUnit)
    : base(vehicleData, currentUnitIndex, unitData, displayUnit) { /* Nothing to do */ }
  }

  /// <summary>
  /// No front axles with rear code 2: adds the rear axle spacing.
  /// </summary>
  public class TsTrailerF00R21 : TsTrailerF00R11 {
    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(428)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_SPACING")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public override string RearAxleSpacing { get; set; }

    public TsTrailerF00R21(AtRevitGuiWrapper.CAsmDetailsRef vehicleData, int currentUnitIndex, 
                           AtRevitGuiWrapper.CAsmUnitDetailsRef unitData, int displayUnit)
    : base(vehicleData, currentUnitIndex, unitData, displayUnit) { /* Nothing to do */ }
  }

  /// <summary>
  /// No front axles with rear code 3: adds both rear spacings.
  /// </summary>
  public class TsTrailerF00R22 : TsTrailerF00R11 {
    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(412)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "REAR_TIRE_SPACING")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public override string RearTireSpacing { get; set; }

    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(428)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_SPACING")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public override string RearAxleSpacing { get; set; }

    public TsTrailerF00R22(AtRevitGuiWrapper.CAsmDetailsRef vehicleData, int currentUnitIndex, 
                           AtRevitGuiWrapper.CAsmUnitDetailsRef unitData, int displayUnit)
    : base(vehicleData, currentUnitIndex, unitData, displayUnit) { /* Nothing to do */ }
  }

  /// <summary>
  /// Adds the basic front group properties. This is the base for every trailer that has front
  /// axles, and it is used on its own for front code 0 with rear code 0 (trailer key 4).
  /// </summary>
  public class TsTrailerF11R11 : TsTrailerF00R11 {
    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(300)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "NUMBER_OF_FRONT_AXLES")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public override int FrontAxleNumber { get; set; }

    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(304)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "NUMBER_OF_FRONT_TIRES_PER_AXLE")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public override int FrontTireNumber { get; set; }

    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(308)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_AXLE_TYPE")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public override string FrontAxleType { get; set; }

    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(316)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_TIRE_DIAMETER")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public override string FrontTireDiameter { get; set; }

    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(320)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_TIRE_WIDTH")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public override string FrontTireWidth { get; set; }

    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(324)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_TRACK_WIDTH")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public override string FrontAxleTrackWidth { get; set; }

    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(336)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_AXLE_GROUP_CENTER_TO_REAR_CONN")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public override string FrontAxleCenterToRearConnector { get; set; }

    public TsTrailerF11R11(AtRevitGuiWrapper.CAsmDetailsRef vehicleData, int currentUnitIndex, 
                           AtRevitGuiWrapper.CAsmUnitDetailsRef unitData, int displayUnit)
    : base(vehicleData, currentUnitIndex, unitData, displayUnit) { /* Nothing to do */ }
  }

  /// <summary>
  /// Front code 0 with rear code 1: adds the rear tire spacing.
  /// </summary>
  public class TsTrailerF11R12 : TsTrailerF11R11 {
    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(412)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "REAR_TIRE_SPACING")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public override string RearTireSpacing { get; set; }

    public TsTrailerF11R12(AtRevitGuiWrapper.CAsmDetailsRef vehicleData, int currentUnitIndex, 
                           AtRevitGuiWrapper.CAsmUnitDetailsRef unitData, int displayUnit)
    : base(vehicleData, currentUnitIndex, unitData, displayUnit) { /* Nothing to do */ }
  }

  /// <summary>
  /// Front code 0 with rear code 2: adds the rear axle spacing.
  /// </summary>
  public class TsTrailerF11R21 : TsTrailerF11R11 {
    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(428)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_SPACING")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public override string RearAxleSpacing { get; set; }

    public TsTrailerF11R21(AtRevitGuiWrapper.CAsmDetailsRef vehicleData, int currentUnitIndex, 
                           AtRevitGuiWrapper.CAsmUnitDetailsRef unitData, int displayUnit)
    : base(vehicleData, currentUnitIndex, unitData, displayUnit) { /* Nothing to do */ }
  }

  /// <summary>
  /// Front code 0 with rear code 3: adds both rear spacings.
  /// </summary>
  public class TsTrailerF11R22 : TsTrailerF11R11 {
    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(412)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "REAR_TIRE_SPACING")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public override string RearTireSpacing { get; set; }

    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(428)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_SPACING")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public override string RearAxleSpacing { get; set; }

    public TsTrailerF11R22(AtRevitGuiWrapper.CAsmDetailsRef vehicleData, int currentUnitIndex, 
                           AtRevitGuiWrapper.CAsmUnitDetailsRef unitData, int displayUnit)
    : base(vehicleData, currentUnitIndex, unitData, displayUnit) { /* Nothing to do */ }
  }

  /// <summary>
  /// Each F12 trailer class extends the F11 class with the same rear code, which already supplies
  /// the rear spacings, and adds the front tire spacing.
  /// </summary>
  public class TsTrailerF12R11 : TsTrailerF11R11 {
    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(312)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_TIRE_SPACING")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public override string FrontTireSpacing { get; set; }

    public TsTrailerF12R11(AtRevitGuiWrapper.CAsmDetailsRef vehicleData, int currentUnitIndex, 
                           AtRevitGuiWrapper.CAsmUnitDetailsRef unitData, int displayUnit)
    : base(vehicleData, currentUnitIndex, unitData, displayUnit) { /* Nothing to do */ }
  }

  /// <summary>
  /// Inherits the rear tire spacing from TsTrailerF11R12.
  /// </summary>
  public class TsTrailerF12R12 : TsTrailerF11R12 {
    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(312)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_TIRE_SPACING")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public override string FrontTireSpacing { get; set; }

    public TsTrailerF12R12(AtRevitGuiWrapper.CAsmDetailsRef vehicleData, int currentUnitIndex, 
                           AtRevitGuiWrapper.CAsmUnitDetailsRef unitData, int displayUnit)
    : base(vehicleData, currentUnitIndex, unitData, displayUnit) { /* Nothing to do */ }
  }

  /// <summary>
  /// Inherits the rear axle spacing from TsTrailerF11R21.
  /// </summary>
  public class TsTrailerF12R21 : TsTrailerF11R21 {
    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(312)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_TIRE_SPACING")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public override string FrontTireSpacing { get; set; }

    public TsTrailerF12R21(AtRevitGuiWrapper.CAsmDetailsRef vehicleData, int currentUnitIndex, 
                           AtRevitGuiWrapper.CAsmUnitDetailsRef unitData, int displayUnit)
    : base(vehicleData, currentUnitIndex, unitData, displayUnit) { /* Nothing to do */ }
  }

  /// <summary>
  /// Inherits both rear spacings from TsTrailerF11R22.
  /// </summary>
  public class TsTrailerF12R22 : TsTrailerF11R22 {
    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(312)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_TIRE_SPACING")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public override string FrontTireSpacing { get; set; }

    public TsTrailerF12R22(AtRevitGuiWrapper.CAsmDetailsRef vehicleData, int currentUnitIndex, 
                           AtRevitGuiWrapper.CAsmUnitDetailsRef unitData, int displayUnit)
    : base(vehicleData, currentUnitIndex, unitData, displayUnit) { /* Nothing to do */ }
  }

  /// <summary>
  /// Each F21 trailer class extends the F11 class with the same rear code and adds the front axle
  /// spacing.
  /// </summary>
  public class TsTrailerF21R11 : TsTrailerF11R11 {
    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(328)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_AXLE_SPACING")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public override string FrontAxleSpacing { get; set; }

    public TsTrailerF21R11(AtRevitGuiWrapper.CAsmDetailsRef vehicleData, int currentUnitIndex, 
                           AtRevitGuiWrapper.CAsmUnitDetailsRef unitData, int displayUnit)
    : base(vehicleData, currentUnitIndex, unitData, displayUnit) { /* Nothing to do */ }
  }

  /// <summary>
  /// Inherits the rear tire spacing from TsTrailerF11R12.
  /// </summary>
  public class TsTrailerF21R12 : TsTrailerF11R12 {
    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(328)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_AXLE_SPACING")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public override string FrontAxleSpacing { get; set; }

    public TsTrailerF21R12(AtRevitGuiWrapper.CAsmDetailsRef vehicleData, int currentUnitIndex, 
                           AtRevitGuiWrapper.CAsmUnitDetailsRef unitData, int displayUnit)
    : base(vehicleData, currentUnitIndex, unitData, displayUnit) { /* Nothing to do */ }
  }

  /// <summary>
  /// Inherits the rear axle spacing from TsTrailerF11R21.
  /// </summary>
  public class TsTrailerF21R21 : TsTrailerF11R21 {
    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(328)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_AXLE_SPACING")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public override string FrontAxleSpacing { get; set; }

    public TsTrailerF21R21(AtRevitGuiWrapper.CAsmDetailsRef vehicleData, int currentUnitIndex, 
                           AtRevitGuiWrapper.CAsmUnitDetailsRef unitData, int displayUnit)
    : base(vehicleData, currentUnitIndex, unitData, displayUnit) { /* Nothing to do */ }
  }

  /// <summary>
  /// Inherits both rear spacings from TsTrailerF11R22.
  /// </summary>
  public class TsTrailerF21R22 : TsTrailerF11R22 {
    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(328)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_AXLE_SPACING")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public override string FrontAxleSpacing { get; set; }

    public TsTrailerF21R22(AtRevitGuiWrapper.CAsmDetailsRef vehicleData, int currentUnitIndex, 
                           AtRevitGuiWrapper.CAsmUnitDetailsRef unitData, int displayUnit)
    : base(vehicleData, currentUnitIndex, unitData, displayUnit) { /* Nothing to do */ }
  }

  /// <summary>
  /// Each F22 trailer class extends the F21 class with the same rear code, which already supplies
  /// the front axle spacing, and adds the front tire spacing.
  /// </summary>
  public class TsTrailerF22R11 : TsTrailerF21R11 {
    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(312)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_TIRE_SPACING")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public override string FrontTireSpacing { get; set; }

    public TsTrailerF22R11(AtRevitGuiWrapper.CAsmDetailsRef vehicleData, int currentUnitIndex, 
                           AtRevitGuiWrapper.CAsmUnitDetailsRef unitData, int displayUnit)
    : base(vehicleData, currentUnitIndex, unitData, displayUnit) { /* Nothing to do */ }
  }

  /// <summary>
  /// Inherits the front axle spacing and the rear tire spacing.
  /// </summary>
  public class TsTrailerF22R12 : TsTrailerF21R12 {
    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(312)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_TIRE_SPACING")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public override string FrontTireSpacing { get; set; }

    public TsTrailerF22R12(AtRevitGuiWrapper.CAsmDetailsRef vehicleData, int currentUnitIndex, 
                           AtRevitGuiWrapper.CAsmUnitDetailsRef unitData, int displayUnit)
    : base(vehicleData, currentUnitIndex, unitData, displayUnit) { /* Nothing to do */ }
  }

  /// <summary>
  /// Inherits the front axle spacing and the rear axle spacing.
  /// </summary>
  public class TsTrailerF22R21 : TsTrailerF21R21 {
    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(312)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_TIRE_SPACING")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public override string FrontTireSpacing { get; set; }

    public TsTrailerF22R21(AtRevitGuiWrapper.CAsmDetailsRef vehicleData, int currentUnitIndex, 
                           AtRevitGuiWrapper.CAsmUnitDetailsRef unitData, int displayUnit)
    : base(vehicleData, currentUnitIndex, unitData, displayUnit) { /* Nothing to do */ }
  }

  /// <summary>
  /// Inherits the front axle spacing and both rear spacings, so all four spacings are visible.
  /// </summary>
  public class TsTrailerF22R22 : TsTrailerF21R22 {
    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(312)]
    [CategoryLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_AXLE_GROUP")]
    [DisplayNameLocalized(typeof(CYSAREX.Properties.Resources), "FRONT_TIRE_SPACING")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.ReadOnly(true)]
    public override string FrontTireSpacing { get; set; }

    /// <summary>
    /// CreateVehicle builds this class for trailer key 19, the highest trailer key.
    /// </summary>
    public TsTrailerF22R22(AtRevitGuiWrapper.CAsmDetailsRef vehicleData, int currentUnitIndex, 
                           AtRevitGuiWrapper.CAsmUnitDetailsRef unitData, int displayUnit)
    : base(vehicleData, currentUnitIndex, unitData, displayUnit) { /* Nothing to do */ }
  }
}

}
