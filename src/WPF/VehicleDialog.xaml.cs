/*
 * Shows a vehicle picker window that lists vehicles from either a SQL Server Compact file or a SQL
 * Server database and groups them by library, display type, class, region or number of parts. The
 * constructor loads translations from Resources.xml into m_data, builds the type, class and region
 * lookup tables and opens the connection objects. When the window loads, it checks a grouping
 * radio button. That button's handler refills listGroups, and a group selection makes
 * UpdateVehicleGrid query the table and SetGridFocusToItem pick a row. Picking a grid row writes
 * the current vehicle back through m_selectedVehicle and redraws the profile; window geometry and
 * column order are saved to settings on close.
 */
using AtRevitGuiWrapper;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using System.Windows;
using System.ComponentModel;
using System.Windows.Media.Imaging;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Xml;
using Cysarex.Security;
using CYSAREX.Properties;

namespace WPF
{
	/// <summary>
	/// Interaction logic for VehicleDialog.xaml
	/// </summary>
  public partial class VehicleDialog : Window
  {

    #region Private Data Members

    /// <summary>
    /// Starts at -1, meaning admin access has not been queried yet. The constructor stores the
    /// result of CheckAdminAccess here, and a value of 0 hides the delete-all button.
    /// </summary>
    private int m_adminAccess = -1;

		/// <summary>
		/// This field and the ones after it hold the current vehicle. DataGridSelected,
		/// SetGridFocusToItem and the default and demo setters fill them, and SaveCurrentVehicle
		/// copies them to m_selectedVehicle.
		/// </summary>
		private string m_vehicleName = string.Empty;
    private string m_libraryName = string.Empty;
    private string m_profileType = string.Empty;
    private string m_profileTypeFilename = string.Empty;
    private string m_vehicleClass = string.Empty;
    private string m_vehicleRegion = string.Empty;
    /// <summary>
    /// Unit code taken from the database for the current vehicle in VehicleDialog_Loaded.
    /// </summary>
    private int m_creationUnitCode = -1;
    /// <summary>
    /// Unit used for display. It comes from the document, falls back to meters when it is outside
    /// the Inches..CM code range, and is written to settings.
    /// </summary>
    private int m_displayUnitCode = -1;
		private string m_displayUnitString = string.Empty;

    private const string STR_NAME = "Name";
    private const string STR_LIBRARY = "Library";
    private const string STR_TYPE = "DisplayType";
    private const string STR_CLASS = "Class";
    private const string STR_REGION = "Region";
    private const string STR_NUMPARTS = "NumParts";
    private const string STR_NOGROUP = "";

    private CSelectedVehicleRef m_selectedVehicle = new CSelectedVehicleRef();
    private CAtRevitGuiViewRef m_view;
    private CDocumentRef m_document = new CDocumentRef();

    /// <summary>
    /// Maps a display type as stored in the database to its translated text. The reverse lookup
    /// (translated value back to key) gives the profile type filename and the query value.
    /// </summary>
    private Dictionary<string, string> m_types = new Dictionary<string, string>();
    /// <summary>
    /// The constructor fills this as source to translation. TranslateAndUpdateRegionGroupList
    /// clears it and refills it as translation to source, and that second direction is the one
    /// UpdateVehicleGrid uses for its lookup.
    /// </summary>
    private Dictionary<string, string> m_regions = new Dictionary<string, string>();
    /// <summary>
    /// Same two-direction filling as m_regions: source to translation in the constructor, then
    /// translation to source in TranslateAndUpdateClassGroupList, which is what UpdateVehicleGrid
    /// reads.
    /// </summary>
    private Dictionary<string, string> m_classes = new Dictionary<string, string>();

    /// <summary>
    /// Translation table from a stored text to its shown text. Names with no translation are added
    /// mapping to themselves, so the grid can look up every Type, Class and Region value by
    /// indexer.
    /// </summary>
    private Dictionary<string, string> m_data = new Dictionary<string, string>();

    private int m_numberOfParts;
    /// <summary>
    /// The codes are 0 library, 1 type, 2 class, 3 region, 4 number of parts and 5 no grouping. The
    /// delete and import handlers use it to choose which group list to rebuild.
    /// </summary>
    private int m_selected; //based on which radio button is selected
    /// <summary>
    /// Starts as only the keyword. The constructor appends the database path and the password
    /// string to this per-instance value once.
    /// </summary>
    private string m_connectionStringCE = "Data Source=";
    private string m_connectionStringSQL = string.Empty;
    public SqlCeConnection m_conn;
    public SqlConnection m_connSql;

    /// <summary>
    /// Static, so the path and password are read from the view only when the first dialog is
    /// created in the process. Later instances reuse them.
    /// </summary>
    private static string m_db = string.Empty;
    private static string m_passwordString = string.Empty;
    private string m_orderName = "";
    private string m_indexName = "";
    private string m_indexValue = "";
    /// <summary>
    /// Set by UpdateVehicleGrid: true when the last query returned no rows. ButtonDeleteVEH_Click
    /// reads it to fall back to the default vehicle.
    /// </summary>
    private bool emptyGrid;


    /// <summary>  /// data has changed, need to update view  /// </summary>
    private bool m_isDataChanged;
    private CSettingsRef m_settings;

    /// <summary>
    /// Holds the same column objects as the grid, so DisplayIndex changes the user makes by
    /// dragging columns are read from here when the window closes.
    /// </summary>
    private List<System.Windows.Controls.DataGridColumn> m_listColumn;

    private static string m_defaultTableName = "Assemblies";
    /// <summary>
    /// Static initializers run in textual order, so m_defaultTableName is already set here and the
    /// command reads "SELECT * FROM Assemblies".
    /// </summary>
    private static string m_defaultSqlCmd = "SELECT * FROM " + m_defaultTableName;

    #endregion

    //this is for buttons in VehicleDialog to do a Modeless
    private static VehicleDialog instance;
    /// <summary>
    /// Creates a new window every time it is called and replaces whatever Instance returned before.
    /// The window's constructor is private, so this is the only way to build one.
    /// </summary>
    public static void GetInstance()
    {
      instance = new VehicleDialog();
    }
   
    /// <summary>
    /// True selects m_conn and the SqlCe command classes; false selects m_connSql and the SqlClient
    /// classes. The database type setting decides it in the constructor.
    /// </summary>
    public bool m_isSqlCE = true;

    #region Constructor

    /// <summary>
    /// The order of steps matters here. The controls must exist before translations are used, and
    /// m_data must be filled before the group loops and the grid use it. m_settings is created only
    /// at the end, just before the window settings are restored.
    /// </summary>
    private VehicleDialog()
		{
			// Icon
			var uri = new Uri(RevitApp.m_imagePath + "ATicon.ico", UriKind.RelativeOrAbsolute);
			Icon = BitmapFrame.Create(uri);

			CYSAREX.Properties.Settings.Default.UpgradeOnce();
      InitializeComponent();

      //start: code to replace labels with translated text
      XmlDocument doc = new XmlDocument();
      // With no resolver, Load does not fetch any external DTD or entity that the file refers to.
      doc.XmlResolver = null;
      CSettingsRef settings = new CSettingsRef();
      if (settings.DatabaseType() == (int) DatabaseType.SQL_SERVER_EXPRESS_DATABASE)
      {
        m_isSqlCE = false;
      }
      string rootPath = settings.ResourceDirectory();
      doc.Load(rootPath + "//Resources.xml");
      // Only nodes with an attribute collection are read, which skips comments and text. Each
      // element child must carry both source and translation attributes, and no source may repeat,
      // because Add throws on a duplicate key.
      foreach (XmlNode node in doc.DocumentElement.ChildNodes)
      {
        if (node.Attributes != null)
        {
          string source = node.Attributes["source"].InnerText;
          string translation = node.Attributes["translation"].InnerText;
          m_data.Add(source, translation);
        }
      }
      //end: code to replace labels with translated text

			// Build grid columns
			GenerateVehicleGridColumns(0);

      //get from addin
      m_view = new CAtRevitGuiViewRef();

      // m_db is static, so after the first instance this branch is skipped even though a new view
      // object was just created.
      if (m_db == string.Empty) //only need to do this once per category in revit
      {
        m_db = m_view.GetCurrentDbPath();
        m_passwordString = m_view.GetCurrentDbPassword();
      }

      //get admin access
      if (m_adminAccess == -1)
      {
        // The admin check only ever runs here, because m_adminAccess is always -1 for a new
        // instance. A result of 1 also keeps the single-vehicle delete button available in
        // UpdateVehicleView.
        m_adminAccess = CRevitSecurityPresenterRef.CheckAdminAccess();
        if (m_adminAccess == 0)
        {
          btnDeleteAll.Visibility = System.Windows.Visibility.Collapsed;
        }
      }

      // Hidden until UpdateVehicleView decides whether the current vehicle may be deleted.
      btnDeleteVeh.Visibility = System.Windows.Visibility.Collapsed;


      // The password string is appended straight after the path with no separator, so it must
      // itself form the rest of the connection string.
      m_connectionStringCE += m_db + m_passwordString;
      m_conn = new SqlCeConnection(m_connectionStringCE);

      // For SQL Server, the same m_db value is used as the server name rather than a file path,
      // with a fixed catalog.
      m_connectionStringSQL = "Data Source=" + m_db + "; Database=AutoTURNRevit1;Initial Catalog = AutoTURNRevit1;User Id=sa;Password=<password>;TrustServerCertificate=false;";
      m_connSql = new SqlConnection(m_connectionStringSQL);

      m_displayUnitCode = m_document.CurrentUnitType();
      m_displayUnitString = m_document.CurrentUnitTypeStr();
      var unitConverter = new CUnitConverter();
      
      var defUnit = (int) unitConverter.Meters(); 
      // Any code below Inches or above CM is treated as invalid. The user is warned once, and
      // meters with its resource label are used instead.
      if ((m_displayUnitCode < (int) unitConverter.Inches()) || (m_displayUnitCode > (int) unitConverter.CM()))
      {
        System.Windows.MessageBox.Show(CYSAREX.Properties.Resources.UNIT_ERR, CYSAREX.Properties.Resources.SELECT_CURRENT_VEHICLE, MessageBoxButton.OK, MessageBoxImage.Exclamation);
        m_displayUnitCode = defUnit;
				m_displayUnitString = CYSAREX.Properties.Resources.UNIT_METERS;

      }
      // The display unit, possibly the meters fallback, is persisted so the stored setting matches
      // what this dialog shows.
      CYSAREX.Properties.Settings.Default.VehicleDialogDisplayUnit = m_displayUnitCode;
		  CYSAREX.Properties.Settings.Default.VehicleDialogDisplayUnitString = m_displayUnitString;
      CYSAREX.Properties.Settings.Default.Save();
      
      m_view.OnGroupByClassChecked();

      // Fills m_classes from source to translation. A translated value already present is skipped,
      // so two sources that share one translation keep only the first. A name with no translation
      // maps to itself in both m_data and m_classes.
      for (int i = 0; i < m_view.GroupList.Count; ++i)
      {
        var item = m_view.GroupList[i];

        if (m_data.ContainsKey(item))
        {
          string value = m_data[item];
          if (!m_classes.ContainsValue(value))
          {
            m_classes.Add(item, value);
          }
        }
        else
        {
          m_data.Add(item, item);
          if (!m_classes.ContainsKey(item))
          {
            m_classes.Add(item, item);
          }
        }
        
      }

      // Same pass for regions. GroupList now holds region names because OnGroupByRegionChecked was
      // called just before.
      m_view.OnGroupByRegionChecked();
      for (int i = 0; i < m_view.GroupList.Count; ++i)
      {
        var item = m_view.GroupList[i];
        if (m_data.ContainsKey(item))
        {
          string value = m_data[item];
          if (!m_regions.ContainsValue(value))
          {
            m_regions.Add(item, value);
          }
        }
        else
        {
          m_data.Add(item, item);
          if (!m_regions.ContainsKey(item))
          {
            m_regions.Add(item, item);
          }
        }
      } 

      //this sets up the values in m_view.GroupList for now
      m_view.OnGroupByLibraryChecked();
      // For libraries, entries go straight into listGroups rather than into a dictionary, with
      // duplicates by shown text dropped.
      for (var i = 0; i < m_view.GroupList.Count; ++i)
      {
        var item = m_view.GroupList[i];

        if (m_data.ContainsKey(item))
        {
          string value = m_data[item];
          if (!listGroups.Items.Contains(value))
          {
            listGroups.Items.Add(value);
          }
        }
        else
        {
          m_data.Add(item, item);
          if (!listGroups.Items.Contains(item))
          {
            listGroups.Items.Add(item);
          }
        }
       
      }

      // The loop is bounded by DisplayTypeIdList but reads DisplayTypeList, so DisplayTypeList
      // must have at least as many entries. Entries are stored in m_types from source to
      // translation, and a translation already present is not added again.
      for (var i = 0; i < m_view.DisplayTypeIdList.Count; ++i)
      {
        var item = m_view.DisplayTypeList[i];

        if (m_data.ContainsKey(item))
        {
          string value = m_data[item];
          if (!m_types.ContainsValue(value))
          {
            m_types.Add(item, value);
          }
        }
        else
        {
          m_data.Add(item, item);
          if (!m_types.ContainsKey(item))
          {
            m_types.Add(item, item);
          }
        }
      }

      m_settings = new CSettingsRef();
      RestoreWindowSettings();


    }

    #endregion Constructor

    #region Public Properties

    /// <summary>
    /// Returns the single instance of this window class.
    /// </summary>
    public static VehicleDialog Instance
    {
      get
      {
        return instance;
      }
    }

    #endregion Public Properties

    #region Private Methods

    /// <summary>
    /// Needs at least ten columns defined in XAML. Index 0 restores the natural order and allows
    /// reordering. Any other index shows columns 1, 2, 3, 0 and 5 in front, hides 4 and 6 to 9,
    /// renames column 1's header and locks the order.
    /// </summary>
    private void GenerateVehicleGridColumns(int index)
		{
			if (index == 0)
			{
				vehicleGrid.Columns[0].DisplayIndex = 0;
				vehicleGrid.Columns[1].DisplayIndex = 1;
				vehicleGrid.Columns[2].DisplayIndex = 2;
				vehicleGrid.Columns[3].DisplayIndex = 3;
				vehicleGrid.Columns[4].DisplayIndex = 4;
				vehicleGrid.Columns[5].DisplayIndex = 5;
				vehicleGrid.Columns[6].DisplayIndex = 6;
				vehicleGrid.Columns[7].DisplayIndex = 7;
				vehicleGrid.Columns[8].DisplayIndex = 8;
				vehicleGrid.Columns[9].DisplayIndex = 9;
				vehicleGrid.CanUserReorderColumns = true;
			}
			else
			{
				vehicleGrid.Columns[0].DisplayIndex = 3;
				vehicleGrid.Columns[1].DisplayIndex = 0;
				vehicleGrid.Columns[1].Header = CYSAREX.Properties.Resources.VEHICLE_NAME;
				vehicleGrid.Columns[2].DisplayIndex = 1;
				vehicleGrid.Columns[3].DisplayIndex = 2;
				vehicleGrid.Columns[4].DisplayIndex = 5;
				vehicleGrid.Columns[4].Visibility = Visibility.Hidden;
				vehicleGrid.Columns[5].DisplayIndex = 4;
				vehicleGrid.Columns[6].DisplayIndex = 6;
				vehicleGrid.Columns[6].Visibility = Visibility.Hidden;
				vehicleGrid.Columns[7].DisplayIndex = 7;
				vehicleGrid.Columns[7].Visibility = Visibility.Hidden;
				vehicleGrid.Columns[8].DisplayIndex = 8;
				vehicleGrid.Columns[8].Visibility = Visibility.Hidden;
				vehicleGrid.Columns[9].DisplayIndex = 9;
				vehicleGrid.Columns[9].Visibility = Visibility.Hidden;
				vehicleGrid.CanUserReorderColumns = false;
			}
		}
    #endregion Private Methods
    #region Window Events

    /// <summary>
    /// Reads the current vehicle from m_selectedVehicle. The profile type and its filename are
    /// swapped for their translated text when m_types has them as keys, so they match the
    /// translated type list.
    /// </summary>
    private void LoadCurrentVehicle()
    {
      m_vehicleName = m_selectedVehicle.CurrentVehicle();
      m_libraryName = m_selectedVehicle.CurrentLibrary();

      m_profileType = m_selectedVehicle.CurrentProfileType();
      m_profileTypeFilename = m_selectedVehicle.CurrentProfileTypeFilename();
      if (m_types.ContainsKey(m_profileType))
      {
        m_profileType = m_types[m_profileType];
      }
      if (m_types.ContainsKey(m_profileTypeFilename))
      {
        m_profileTypeFilename = m_types[m_profileTypeFilename];
      }
      m_vehicleClass = m_selectedVehicle.CurrentVehicleClass();
      m_vehicleRegion = m_selectedVehicle.CurrentVehicleRegion();

      m_indexName = m_selectedVehicle.CurrentIndexName();
      m_numberOfParts = m_selectedVehicle.CurrentNumberOfParts();
    }

    /// <summary>
    /// Switches to the demo vehicle only if it is not already current, and marks the data changed.
    /// The following SaveCurrentVehicle therefore writes it, and any other pending change is
    /// written too.
    /// </summary>
    private void UseDemoVehicle()
    {
      if ((m_vehicleName != "VEHICLE") || (m_libraryName != "DEMO"))
      {
        m_vehicleName = "VEHICLE";
        m_libraryName = "DEMO";
        m_profileType = "Articulated Bus";
        m_profileTypeFilename = "Articulated Bus";
        m_vehicleClass = "Bus";
        m_vehicleRegion = "Local";
        m_numberOfParts = 2;
        m_isDataChanged = true;
      }
      SaveCurrentVehicle();
    }

    /// <summary>
    /// m_isDataChanged is not set here, so the SaveCurrentVehicle call writes these values only if
    /// a change was already pending. Otherwise they stay local to the dialog.
    /// </summary>
    private void SetDefaultVehicle()
    {
      m_vehicleName = "A-BUS";
      m_libraryName = "AASHTO 2001 (US)";
      m_profileType = "Vehicle";
      m_profileTypeFilename = "Articulated Bus";
      m_vehicleClass = "Bus";
      m_vehicleRegion = "North America";
      m_numberOfParts = 2;
      SaveCurrentVehicle();
    }

    /// <summary>
    /// On first load the name fields are empty, so the defaults are set and then replaced at once
    /// by LoadCurrentVehicle with whatever m_selectedVehicle holds.
    /// </summary>
    private void VehicleDialog_Loaded(object sender, RoutedEventArgs e)
    {
      if ((m_vehicleName == string.Empty) || (m_libraryName == string.Empty))
      {
        SetDefaultVehicle();
      }

			// Get current settings from revit
      LoadCurrentVehicle();
      m_creationUnitCode = m_view.GetCreationUnitCode(m_vehicleName, m_libraryName);

      // Checking a radio button raises its Checked handler, which fills the group list and,
      // through the selection, the grid. The IsChecked test avoids setting a button that is
      // already checked. An unknown or empty index name falls through to library grouping.
      if ((m_indexName == STR_TYPE) && (radioType.IsChecked != true))
			{
				radioType.IsChecked = true;
			}
			else if ((m_indexName == STR_CLASS) && (radioClass.IsChecked != true))
			{
				radioClass.IsChecked = true;
			}
			else if ((m_indexName == STR_REGION) && (radioRegion.IsChecked != true))
			{
				radioRegion.IsChecked = true;
			}
			else if ((m_indexName == STR_NUMPARTS) && (radioNumParts.IsChecked != true))
			{
				radioNumParts.IsChecked = true;
			}
			else
			{
				radioLibrary.IsChecked = true;
			}

			// Button image
			var iconInfo = new BitmapImage();
			var uriInfo = new Uri(RevitApp.m_imagePath + "info32.ico", UriKind.RelativeOrAbsolute);
			iconInfo.BeginInit();
			iconInfo.UriSource = uriInfo;
			iconInfo.EndInit();
			btnVehicleInfoImg.Source = iconInfo;

			// Button image
			var iconDetails = new BitmapImage();
			var uriDetails = new Uri(RevitApp.m_imagePath + "VehicleView32.ico", UriKind.RelativeOrAbsolute);
			iconDetails.BeginInit();
			iconDetails.UriSource = uriDetails;
			iconDetails.EndInit();
			btnVehicleDetailsImg.Source = iconDetails;

			// Button image
			var iconDelete = new BitmapImage();
			var uriDelete = new Uri(RevitApp.m_imagePath + "AT_DelVeh.ico", UriKind.RelativeOrAbsolute);
			iconDelete.BeginInit();
			iconDelete.UriSource = uriDelete;
			iconDelete.EndInit();
			btnVehicleDelImg.Source = iconDelete;

			// Button image
			var iconImport = new BitmapImage();
			var uriImport = new Uri(RevitApp.m_imagePath + "VehicleImport.ico", UriKind.RelativeOrAbsolute);
			iconImport.BeginInit();
			iconImport.UriSource = uriImport;
			iconImport.EndInit();
			btnVehicleImportImg.Source = iconImport;
		}
    private void VehicleDialog_Unloaded(object sender, RoutedEventArgs e)
    {
      
    }
    private void VehicleGrid_Loaded(object sender, RoutedEventArgs e)
    {

    }
    /// <summary>
    /// The flag is set before reading the row so that the SaveCurrentVehicle inside
    /// DataGridSelected actually writes the newly picked vehicle.
    /// </summary>
    private void VehicleGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      m_isDataChanged = true;
      DataGridSelected();
    }


    //updates list view
    private void UpdateGroupList(List<string> groupList)
    {
      // This is an untranslated copy in GroupList order. UpdateVehicleGrid indexes
      // m_view.GroupList by listGroups.SelectedIndex for library and unit-count grouping, so the
      // two lists must stay in the same order, so the sort of a translated grouping is dropped.
      listGroups.Items.Clear();
      // Only the sort is cleared here, and the items keep GroupList order.
      listGroups.Items.SortDescriptions.Clear();
      foreach (string groupName in groupList)
      {
        listGroups.Items.Add(groupName);
      }
    }

    /// <summary>
    /// Adds each group's translated text once, registers untranslated names in m_data as
    /// themselves, then sorts the view ascending. With no property name, the SortDescription
    /// compares the strings themselves. m_types is not changed here, so UpdateVehicleGrid's reverse
    /// lookup still relies on the constructor's entries.
    /// </summary>
    private void TranslateAndUpdateTypeGroupList(List<string> groupList)
    {
      listGroups.Items.Clear();

      foreach (string groupName in groupList)
      {
        if (m_data.ContainsKey(groupName))
        {
          string value = m_data[groupName];
          if (!listGroups.Items.Contains(value))
          {
            listGroups.Items.Add(value);
          }
        }
        else
        {
          m_data.Add(groupName, groupName);
          if (!listGroups.Items.Contains(groupName))
          {
            listGroups.Items.Add(groupName);
          }
        }
      }
      listGroups.Items.SortDescriptions.Clear();
      var sort = new System.ComponentModel.SortDescription
      {
        Direction = ListSortDirection.Ascending
      };
      listGroups.Items.SortDescriptions.Add(sort);
    }

    /// <summary>
    /// Rebuilds m_regions from translated text to source name. The later lookup by the selected
    /// list text then gives the value stored in the database, for example a shown text that maps
    /// back to its source region.
    /// </summary>
    private void TranslateAndUpdateRegionGroupList(List<string> groupList)
    {
      listGroups.Items.Clear();
      m_regions.Clear();
      foreach (string groupName in groupList)
      {
        if (m_data.ContainsKey(groupName))
        {
          string value = m_data[groupName];
          if (!listGroups.Items.Contains(value))
          {
            listGroups.Items.Add(value);
            m_regions.Add(value, groupName);
          }
        }
        else
        {
          m_data.Add(groupName, groupName);
          if (!listGroups.Items.Contains(groupName))
          {
            listGroups.Items.Add(groupName);
            m_regions.Add(groupName, groupName);
          }
        }
      }
      listGroups.Items.SortDescriptions.Clear();
      var sort = new System.ComponentModel.SortDescription
      {
        Direction = ListSortDirection.Ascending
      };
      listGroups.Items.SortDescriptions.Add(sort);
    }

    /// <summary>
    /// Same as the region version, but it rebuilds m_classes from translated text back to the
    /// stored class name.
    /// </summary>
    private void TranslateAndUpdateClassGroupList(List<string> groupList)
    {
      listGroups.Items.Clear();
      m_classes.Clear();
      foreach (string groupName in groupList)
      {
        if (m_data.ContainsKey(groupName))
        {
          string value = m_data[groupName];
          if (!listGroups.Items.Contains(value))
          {
            listGroups.Items.Add(value);
            m_classes.Add(value, groupName);
          }
        }
        else
        {
          m_data.Add(groupName, groupName);
          if (!listGroups.Items.Contains(groupName))
          {
            listGroups.Items.Add(groupName);
            m_classes.Add(groupName, groupName);
          }
        }
      }

      listGroups.Items.SortDescriptions.Clear();
      var sort = new System.ComponentModel.SortDescription
      {
        Direction = ListSortDirection.Ascending
      };
      listGroups.Items.SortDescriptions.Add(sort);
    }

    
    /// <summary>
    /// Both canvases grow or shrink by the border's size change; for example, a border going from
    /// 400 to 450 wide adds 50 to each. The profile is then redrawn from scratch. SetLocale and
    /// RestoreLocale surround the drawing call.
    /// </summary>
    private void OnBorderVehicleSizeChanged(object sender, SizeChangedEventArgs e)
    {
      var widthChange = e.NewSize.Width - e.PreviousSize.Width;
      var heightChange = e.NewSize.Height - e.PreviousSize.Height;

      geomCanvas.Width += widthChange;
      geomCanvas.Height += heightChange;
      textCanvas.Width += widthChange;
      textCanvas.Height += heightChange;

      geomCanvas.Children.Clear();
      textCanvas.Children.Clear();
    
      m_settings.SetLocale();
    
      var drawRef = new CDrawProfileRef(geomCanvas, textCanvas);
      drawRef.Draw();
      m_settings.RestoreLocale();
    }
    #endregion Window Events

    #region Radio Buttons
    /// <summary>
    /// display based on vehicle library
    /// </summary>
    private void RadioLibrary_Checked(object sender, RoutedEventArgs e)
    {
      // The index name is sent to m_selectedVehicle only when it changes, which keeps the chosen
      // grouping for the next time the dialog opens.
      if (m_indexName != STR_LIBRARY)
      {
        m_indexName = STR_LIBRARY;
        m_selectedVehicle.SetCurrentIndexName(m_indexName);
      }
      m_view.OnGroupByLibraryChecked();
      UpdateGroupList(m_view.GroupList);
      // m_libraryName is untranslated, which matches the untranslated library list. Setting
      // SelectedItem to a value found in the list raises ListGroups_SelectionChanged, and that
      // rebuilds the grid.
      m_selected = 0;
      m_indexValue = m_libraryName;
      listGroups.SelectedItem = m_indexValue;
      listGroups.ScrollIntoView(m_indexValue);
      listGroups.Focus();
    }

    /// <summary>
    /// display based on profile type
    /// </summary>
    private void RadioType_Checked(object sender, RoutedEventArgs e)
    {

      if (m_indexName != STR_TYPE)
      {
				m_indexName = STR_TYPE;
				m_selectedVehicle.SetCurrentIndexName(m_indexName);
      }
      // m_profileType holds translated text here, either from LoadCurrentVehicle or from a grid
      // row, so it can match an item in the translated type list.
      m_view.OnGroupByTypeChecked();
      TranslateAndUpdateTypeGroupList(m_view.GroupList);
      m_selected = 1;
      m_indexValue = m_profileType;
      listGroups.SelectedItem = m_indexValue;
      listGroups.ScrollIntoView(m_indexValue);
      listGroups.Focus();
    }

    /// <summary>
    /// display based on vehicle class
    /// </summary>
    private void RadioClass_Checked(object sender, RoutedEventArgs e)
    {
      if (m_indexName != STR_CLASS)
      {
        m_indexName = STR_CLASS;
        m_selectedVehicle.SetCurrentIndexName(m_indexName);
      }
      m_view.OnGroupByClassChecked();
      TranslateAndUpdateClassGroupList(m_view.GroupList);
      m_selected = 2;
      m_indexValue = m_vehicleClass;
      listGroups.SelectedItem = m_indexValue;
      listGroups.ScrollIntoView(m_indexValue);
      listGroups.Focus();
    }

    /// <summary>
    /// display based on vehicle region
    /// </summary>
    private void RadioRegion_Checked(object sender, RoutedEventArgs e)
    {
      if (m_indexName != STR_REGION)
      {
        m_indexName = STR_REGION;
        m_selectedVehicle.SetCurrentIndexName(m_indexName);
      }
      m_view.OnGroupByRegionChecked();
			TranslateAndUpdateRegionGroupList(m_view.GroupList);
				m_selected = 3;
      m_indexValue = m_vehicleRegion;
      listGroups.SelectedItem = m_indexValue;
      listGroups.ScrollIntoView(m_indexValue);
      listGroups.Focus();
    }

		/// <summary>
		/// display based on number of profile units
		/// </summary>
		private void RadioNumParts_Checked(object sender, RoutedEventArgs e)
		{
			if (m_indexName != STR_NUMPARTS)
			{
				m_indexName = STR_NUMPARTS;
				m_selectedVehicle.SetCurrentIndexName(m_indexName);
			}
			m_view.OnGroupByNumUnitsChecked();
			UpdateGroupList(m_view.GroupList);
			m_selected = 4;
			// The part count is turned into text because the group list holds strings; for
			// example, 2 selects the item "2".
			m_indexValue = m_numberOfParts.ToString();
			listGroups.SelectedItem = m_indexValue;
			listGroups.ScrollIntoView(m_indexValue);
			listGroups.Focus();
		}

    //show all vehicles, do not sort
    private void RadioNoGroup_Checked(object sender, RoutedEventArgs e)
    {
      if (m_indexName != STR_NOGROUP)
      {
        m_indexName = STR_NOGROUP;
        m_selectedVehicle.SetCurrentIndexName(m_indexName);
      }
      // With no group list there is no selection event, so the grid is rebuilt directly. An empty
      // m_indexName leaves the query without a WHERE clause.
      listGroups.Items.Clear();
      m_selected = 5;
      UpdateVehicleGrid();
      // Hilight first matching row or first row
      SetGridFocusToItem(m_vehicleName, m_libraryName);
    }

    #endregion Radio Buttons
    #region Grid

    /// <summary>
    /// update grid based on selected group
    /// </summary>
    private void ListGroups_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      // Clearing or refilling the list raises this event with no selection; returning early here
      // avoids querying with a stale value.
      if (listGroups.SelectedItem == null)
      {
        return;
      }
      m_indexValue = listGroups.SelectedItem.ToString();
      UpdateVehicleGrid();
      SetGridFocusToItem(m_vehicleName, m_libraryName);
    }

    /// <summary>
    /// rebuild the vehicle grid base on selected group
    /// </summary>
    private void UpdateVehicleGrid()
    {
      // Builds a parameterized query from the current grouping. For class grouping with the shown
      // text mapped back to "Bus", the command becomes "SELECT * FROM Assemblies WHERE Class =
      // @groupValue ORDER BY Library" with "Bus" bound to the parameter.
      var sqlString = m_defaultSqlCmd;
      m_orderName = STR_LIBRARY;
      var columnName = m_indexName;
      string groupByValue;
      var index = listGroups.SelectedIndex;
      if (m_indexName == STR_TYPE)
      {
        // Reverse lookup from translated text to stored type. When nothing matches, FirstOrDefault
        // returns a default pair whose key is null.
        groupByValue = m_types.FirstOrDefault(x => x.Value == m_indexValue).Key;
      }
      else if (m_indexName == STR_REGION)
      {
        // A group that is not in the list gives a null value, as for types.
        m_regions.TryGetValue(m_indexValue, out groupByValue);
      }
      else if (m_indexName == STR_CLASS)
      {
        m_classes.TryGetValue(m_indexValue, out groupByValue);
      }
      else if (m_indexName == STR_NOGROUP)
      {
        groupByValue = string.Empty;
      }
      else
      {
        // Library and unit-count groups are shown untranslated, so the list position maps straight
        // to m_view.GroupList. With nothing selected the value is null.
        groupByValue = index >= 0 ? m_view.GroupList[index] : null;
      }
      
      if (!string.IsNullOrEmpty(columnName))
      {
        sqlString += " WHERE " + columnName + " = @groupValue";
      }

      sqlString += " ORDER BY " + m_orderName;

      // A null group value is sent as an empty string, which matches no normal group. For
      // part-count grouping, a numeric text is bound as an int, so "2" compares as the number 2.
      object groupParameter = groupByValue ?? string.Empty;
      int groupNumber;
      if ((columnName == STR_NUMPARTS) && int.TryParse(groupByValue, out groupNumber))
      {
        groupParameter = groupNumber;
      }

      try
      {
        var vehicleSet = new DataSet();
       
        if (m_isSqlCE)
        {
          var vehicleCommand = new SqlCeCommand(sqlString, m_conn);
          if (!string.IsNullOrEmpty(columnName))
          {
            vehicleCommand.Parameters.AddWithValue("@groupValue", groupParameter);
          }
          var vehicleAdapter = new SqlCeDataAdapter(vehicleCommand);
          vehicleAdapter.Fill(vehicleSet, "MyDataBinding");
        }
        else
        {
          var vehicleCommand = new SqlCommand(sqlString, m_connSql);
          if (!string.IsNullOrEmpty(columnName))
          {
            vehicleCommand.Parameters.AddWithValue("@groupValue", groupParameter);
          }
          var vehicleAdapter = new SqlDataAdapter(vehicleCommand);
          vehicleAdapter.Fill(vehicleSet, "MyDataBinding");
        }
        //for sortable columns
        var sortLength = new DataColumn("SortableLength");
        sortLength.DataType = System.Type.GetType("System.Double");
        vehicleSet.Tables[0].Columns.Add(sortLength);
        var sortTrailerLength = new DataColumn("SortableTrailerLen");
        sortTrailerLength.DataType = System.Type.GetType("System.Double");
        vehicleSet.Tables[0].Columns.Add(sortTrailerLength);
        var sortWheelbase = new DataColumn("SortableWheelbase");
        sortWheelbase.DataType = System.Type.GetType("System.Double");
        vehicleSet.Tables[0].Columns.Add(sortWheelbase);
       
        //get the length col for sorting conversion
        var unitConverter = new CUnitConverter();

        // emptyGrid is only written when the query succeeds. After a database error it keeps its
        // previous value.
        if (vehicleSet.Tables[0].Rows.Count == 0)
        {
          emptyGrid = true;
        }

        for (var i = 0; i <= vehicleSet.Tables[0].Rows.Count - 1; i++)
        {
          emptyGrid = false;
					var creationUnitCode = Convert.ToInt32(vehicleSet.Tables[0].Rows[i]["Units"].ToString()); // ENG Unit Value
					var length = Convert.ToDouble(vehicleSet.Tables[0].Rows[i]["Length"].ToString());
					var trailerLength = Convert.ToDouble(vehicleSet.Tables[0].Rows[i]["Trailer1BodyLength"].ToString());
					var tractorWheelBase = Convert.ToDouble(vehicleSet.Tables[0].Rows[i]["TractorWheelBase"].ToString());

          var meterCode = (int) unitConverter.Meters();
          vehicleSet.Tables[0].Rows[i]["SortableLength"] = unitConverter.Convert(creationUnitCode, meterCode, length);
          vehicleSet.Tables[0].Rows[i]["SortableTrailerLen"] = unitConverter.Convert(creationUnitCode, meterCode, trailerLength);
          vehicleSet.Tables[0].Rows[i]["SortableWheelbase"] = unitConverter.Convert(creationUnitCode, meterCode, tractorWheelBase);
          //replace with translated text
          var newValue = m_data[vehicleSet.Tables[0].Rows[i][STR_TYPE].ToString()];
          vehicleSet.Tables[0].Rows[i][STR_TYPE] = newValue;
          newValue = m_data[vehicleSet.Tables[0].Rows[i][STR_CLASS].ToString()];
          vehicleSet.Tables[0].Rows[i][STR_CLASS] = newValue;
          newValue = m_data[vehicleSet.Tables[0].Rows[i][STR_REGION].ToString()];
          vehicleSet.Tables[0].Rows[i][STR_REGION] = newValue;
        }

        // The whole DataSet becomes the grid's context, with the rows held in its table named
        // MyDataBinding.
        vehicleGrid.DataContext = vehicleSet;
        
        vehicleGrid.UpdateLayout();
      }
      catch (SqlCeException error)
      {
        System.Windows.MessageBox.Show(error.Message, "Database Connection", MessageBoxButton.OK, MessageBoxImage.Error);
      }
      catch (SqlException error)
      {
        System.Windows.MessageBox.Show(error.Message, "Database Connection", MessageBoxButton.OK, MessageBoxImage.Error);
      }
    }

    /// <summary>
    /// Reads the row under the grid's current cell. Type, class and region arrive translated, and
    /// the filename is recovered by reverse lookup in m_types. Any failure, such as a non-numeric
    /// NumParts, is shown to the user and the current vehicle is left partly updated.
    /// </summary>
    private void DataGridSelected()
    {
      try
      {
        var selectedRow = vehicleGrid.CurrentCell.Item as DataRowView;
        if (selectedRow != null)
        {
          m_vehicleName = selectedRow.Row[STR_NAME].ToString();
          m_libraryName = selectedRow.Row[STR_LIBRARY].ToString();
          m_profileType = selectedRow.Row[STR_TYPE].ToString();
          m_profileTypeFilename = m_types.FirstOrDefault(x => x.Value == m_profileType).Key;
          m_vehicleClass = selectedRow.Row[STR_CLASS].ToString();
          m_vehicleRegion = selectedRow.Row[STR_REGION].ToString();
          m_numberOfParts = int.Parse(selectedRow.Row[STR_NUMPARTS].ToString());
          SaveCurrentVehicle();
          UpdateVehicleView();
        }
      }
      catch (Exception error)
      {
        System.Windows.MessageBox.Show(error.Message, "Vehicle Selection", MessageBoxButton.OK, MessageBoxImage.Error);
      }
    }
    #endregion Grid
    #region Display

    /// <summary>
    /// Writes all seven fields to m_selectedVehicle only when m_isDataChanged is set, then clears
    /// the flag. Repeated calls without a new change write nothing.
    /// </summary>
    private void SaveCurrentVehicle()
    {
      if (m_isDataChanged)
      {
        m_selectedVehicle.SetCurrentVehicle(m_vehicleName);
        m_selectedVehicle.SetCurrentLibrary(m_libraryName);
        m_selectedVehicle.SetCurrentProfileType(m_profileType);
        m_selectedVehicle.SetCurrentProfileTypeFilename(m_profileTypeFilename);
        m_selectedVehicle.SetCurrentClass(m_vehicleClass);
        m_selectedVehicle.SetCurrentRegion(m_vehicleRegion);
        m_selectedVehicle.SetCurrentNumberOfParts(m_numberOfParts);
        m_isDataChanged = false;
      }
    }

    //redraw image and display type
    private void UpdateVehicleView()
    {
      textCanvas.Children.Clear();
      geomCanvas.Children.Clear();
      m_profileTypeFilename = m_types.FirstOrDefault(x => x.Value == m_profileType).Key;
      m_settings.SetLocale();
      var drawRef = new CDrawProfileRef(geomCanvas, textCanvas);
      drawRef.Draw();
      m_settings.RestoreLocale();

      txtDisplayUnit.Text = m_displayUnitString;
      int canDeleteVeh = 0;
      canDeleteVeh = m_view.getLicenseNumberFromDB(m_vehicleName, m_libraryName);
      if (canDeleteVeh == 0 && m_adminAccess != 1)
      {
        btnDeleteVeh.Visibility = System.Windows.Visibility.Collapsed;
      } else
      {
        btnDeleteVeh.Visibility = System.Windows.Visibility.Visible;
      }
    }

    
    #endregion Display
    #region Extra Buttons

    private void ButtonOk_Click(object sender, RoutedEventArgs e)
    {
      Exit();
    }

    /// <summary>
    /// Saves any pending change before closing. OnWindowClosing then stores the window settings and
    /// clears the instance.
    /// </summary>
    private void Exit()
    {
      SaveCurrentVehicle();
      this.Close();
    }

    public void ExitDialog()
    {
      Exit();
    }

    /// <summary>
    /// Closes without the final save. Grid picks have already been written by DataGridSelected, so
    /// only a pending change that was not yet saved is dropped.
    /// </summary>
    private void ButtonCancel_Click(object sender, RoutedEventArgs e)
    {
      Close();
    }

    private void ButtonHelp_Click(object sender, RoutedEventArgs e)
    {
      var dialogIdToMatch = m_view.GetDialogId("VEHI");
      var helpId = m_view.GetHelpTopicId(dialogIdToMatch);
      HelpProvider.ShowHelpTopic(helpId.ToString());
    }

    private void ButtonVehicleInfo_Click(object sender, RoutedEventArgs e)
    {
      var vehicleInfo = new VehicleInfo(m_vehicleName, m_libraryName)
      {
        Owner = this
      };
      vehicleInfo.ShowDialog();
    }

    /// <summary>
    /// After a successful delete the grid is queried again. If the group is now empty, the dialog
    /// falls back to the default vehicle and rebuilds the list for the current grouping so the
    /// removed group disappears. It then queries once more and selects the current vehicle or the
    /// first row.
    /// </summary>
    private void ButtonDeleteVEH_Click(object sender, RoutedEventArgs e)
    {
       var deleteOK = m_view.DeleteVEH(m_vehicleName, m_libraryName);
      if (deleteOK)
      {
          var caption = CYSAREX.Properties.Resources.ResourceManager.GetString("REVIT_NAME");
          var message = CYSAREX.Properties.Resources.ResourceManager.GetString("DELETE_VEH");
          System.Windows.MessageBox.Show(message, caption, MessageBoxButton.OK, MessageBoxImage.Exclamation);
        UpdateVehicleGrid();
          if (emptyGrid)
          {
            SetDefaultVehicle();
            UpdateVehicleView();
            if(m_selected == 0) //library
            {
              m_view.OnGroupByLibraryChecked();
              UpdateGroupList(m_view.GroupList);
              m_indexValue = m_libraryName;
              listGroups.SelectedItem = m_indexValue;
            }
            if (m_selected == 1) //type
            {
              m_view.OnGroupByTypeChecked();
              TranslateAndUpdateTypeGroupList(m_view.GroupList);
              // The stored class, type or region is turned into its translated text, if there is
              // one, so it can match an item in the translated list.
              m_indexValue = m_data.ContainsKey(m_profileType) ? m_data[m_profileType] : m_profileType;
              listGroups.SelectedItem = m_indexValue;
            }
            if (m_selected == 2) //class
        {
              m_view.OnGroupByClassChecked();
              TranslateAndUpdateClassGroupList(m_view.GroupList);
              m_indexValue = m_data.ContainsKey(m_vehicleClass) ? m_data[m_vehicleClass] : m_vehicleClass;
              listGroups.SelectedItem = m_indexValue;
            }
            if (m_selected == 3) //region
        {
              m_view.OnGroupByRegionChecked();
              TranslateAndUpdateRegionGroupList(m_view.GroupList);
              m_indexValue = m_data.ContainsKey(m_vehicleRegion) ? m_data[m_vehicleRegion] : m_vehicleRegion;
              listGroups.SelectedItem = m_indexValue;
            }
            if(m_selected == 4)
            {
              m_view.OnGroupByNumUnitsChecked();
              UpdateGroupList(m_view.GroupList);
              m_indexValue = m_numberOfParts.ToString();
              listGroups.SelectedItem = m_indexValue;
            }
          }
          UpdateVehicleGrid();
        SetGridFocusToItem(m_vehicleName, m_libraryName);
      }
      else
      {
          var caption = CYSAREX.Properties.Resources.ResourceManager.GetString("REVIT_NAME");
          var message = CYSAREX.Properties.Resources.ResourceManager.GetString("DELETE_ERR");
          System.Windows.MessageBox.Show(message, caption, MessageBoxButton.OK, MessageBoxImage.Exclamation);
      }
    }

    /// <summary>
    /// Asks for confirmation first. After a successful delete-all, the grid and the group list for
    /// the current grouping are rebuilt, but no row is selected and the current vehicle fields are
    /// left as they were.
    /// </summary>
    private void ButtonDeleteAll_Click(object sender, RoutedEventArgs e)
    {
      var message = CYSAREX.Properties.Resources.ResourceManager.GetString("DELETE_ALL_CONFIRMATION");
      var delAllResult = System.Windows.MessageBox.Show(message, "Delete Confirmation", MessageBoxButton.YesNo);
      if (delAllResult == MessageBoxResult.Yes)
      {
        var deleteOK = m_view.DeleteAll();
        if (deleteOK)
        {
          var caption = CYSAREX.Properties.Resources.ResourceManager.GetString("REVIT_NAME");
          var message1 = CYSAREX.Properties.Resources.ResourceManager.GetString("DELETE_ALL");
          System.Windows.MessageBox.Show(message1, caption, MessageBoxButton.OK, MessageBoxImage.Exclamation);
          UpdateVehicleGrid();
          if (m_selected == 0) //library
          {
            m_view.OnGroupByLibraryChecked();
            UpdateGroupList(m_view.GroupList);
          }
          if (m_selected == 1) //type
          {
            m_view.OnGroupByTypeChecked();
            TranslateAndUpdateTypeGroupList(m_view.GroupList);
          }
          if (m_selected == 2) //class
          {
            m_view.OnGroupByClassChecked();
            TranslateAndUpdateClassGroupList(m_view.GroupList);
          }
          if (m_selected == 3) //region
          {
            m_view.OnGroupByRegionChecked();
            TranslateAndUpdateRegionGroupList(m_view.GroupList);
          }
          if(m_selected == 4)
          {
            m_view.OnGroupByNumUnitsChecked();
            UpdateGroupList(m_view.GroupList);
          }
        }
        else
        {
          var caption = CYSAREX.Properties.Resources.ResourceManager.GetString("REVIT_NAME");
          var message1 = CYSAREX.Properties.Resources.ResourceManager.GetString("DELETE_ERR");
          System.Windows.MessageBox.Show(message1, caption, MessageBoxButton.OK, MessageBoxImage.Exclamation);
        }
      }
    }


    /// <summary>
    /// Each chosen .veh file is handled on its own. Its license must equal this installation's
    /// license number or be "0". Unless its type is "&lt;None&gt;", a .json file named after the
    /// type must sit next to the file or in the type directory. After a successful import, the json
    /// is copied into the type directory if it is not there yet, and the type, class and region are
    /// registered so the grid can translate them.
    /// </summary>
    private void ButtonImportVEH_Click(object sender, RoutedEventArgs e)
    {
      String fileName = null;
      String vehType = null;
      String filePath = null;
      String libName = null;
      String vehName = null;
      String className = null;
      String regionName = null;
      String licenseNum = null;
      Boolean res = false;
      var openFileDialog = new System.Windows.Forms.OpenFileDialog();
      openFileDialog.Multiselect = true;
      openFileDialog.Filter = "Vehicle Files (*.veh) | *.veh";
      String myLicenseNumber = null;
      CSettingsRef mySettings = new CSettingsRef();
      myLicenseNumber = mySettings.LicenseNumber();
      var result = openFileDialog.ShowDialog();
      if (result == System.Windows.Forms.DialogResult.OK)
      {
        foreach (String file in openFileDialog.FileNames)
        {
          fileName = file;
          licenseNum = m_view.getLicenseNumber(fileName).ToString();
          vehType = m_view.getVehType(fileName);
          libName = m_view.getLibName(fileName);
          vehName = m_view.getVehName(fileName);
          className = m_view.getClass(fileName);
          regionName = m_view.getRegion(fileName);
          filePath = Path.GetDirectoryName(fileName);
          var mySettings1 = new CSettingsRef();
          var typeDir = mySettings1.TypeDirectory();
          var jsonPath = filePath + @"\" + vehType + ".json";
          // Both sides are strings, so the license number from the file is compared as text after
          // ToString, and a file license of 0 is accepted for any installation.
          if (licenseNum == myLicenseNumber || licenseNum == "0")
          {
            var jsonExists = false;
            if (vehType == "<None>")
            {
              jsonExists = true;
            }
            else
            {
              jsonExists = (File.Exists(jsonPath) || File.Exists(typeDir + "\\" + Path.GetFileName(jsonPath)));
            }
            /*if the json file exists either in the same directory as the veh file or in the type folder then import the vehicle into the db*/
            if (jsonExists)
            {

              res = m_view.ImportVEH(fileName);

              if (res)
              {
                // The copy happens only when the type directory lacks the file, so the overwrite
                // flag never replaces an existing json here.
                if (vehType != "<None>" && !File.Exists(typeDir + "\\" + Path.GetFileName(jsonPath)))//if the json file doesnt exist in the type folder then copy it from the same directory as the veh file
                {
                  File.Copy(jsonPath, typeDir + "\\" + Path.GetFileName(jsonPath), true);
                }

                if (!(m_types.ContainsKey(vehType) || m_types.ContainsValue(vehType)))//if the values from the veh dont exists in the types then add it to m_types
                {
                  m_types.Add(vehType, vehType);
                }

                /*Add vehicle type to m_data dictionary*/
                if (!m_data.ContainsKey(vehType)) 
                {
                  m_data.Add(vehType, vehType);
                }
                /*Add vehicle class to m_data dictionary*/
                if (!m_data.ContainsKey(className))
                {
                  m_data.Add(className, className);
                }
                /*Add vehicle region to m_data dictionary*/
                if (!m_data.ContainsKey(regionName))
                {
                  m_data.Add(regionName, regionName);
                }
              }

              if (!res)
              {
                var fileNameC = fileName;
                String caption;
                // For an import that fails on a license of "0" that is not this installation's
                // own, the license error text is chosen; when the license matches, the vehicle
                // error text is used instead. Both formats take the file name as argument 0.
                if (licenseNum != myLicenseNumber)
                {
                  caption = CYSAREX.Properties.Resources.ResourceManager.GetString("IMPORT_DB_LICENSE_ERR");
                }
                else
                {
                  caption = CYSAREX.Properties.Resources.ResourceManager.GetString("IMPORT_DB_VEHICLE_ERR");
                }
				var message = string.Format(caption, fileNameC);
                var caption1 = CYSAREX.Properties.Resources.ResourceManager.GetString("REVIT_NAME");
                System.Windows.MessageBox.Show(message, caption1, MessageBoxButton.OK, MessageBoxImage.Exclamation);
              }
            }
            //if the type is unknown and its json file is not in the type folder then report it
            if (!(m_types.ContainsKey(vehType)) &&
                  (!File.Exists(typeDir + "\\" + Path.GetFileName(jsonPath))))
            {
              /*if the json file doesnt exist in the same directory as the veh file give an error message and dont import the vehicle into the database*/
              var messageFormat = CYSAREX.Properties.Resources.ResourceManager.GetString("IMPORT_ERROR");
              var message = string.Format(messageFormat, vehType, fileName, filePath);
              var caption = CYSAREX.Properties.Resources.ResourceManager.GetString("REVIT_NAME");
              System.Windows.MessageBox.Show(message, caption, MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }


            //the import function modifies the current vehicle to the vehicle just imported; refresh the groups and grid around it
            if (m_selected == 0) //library
            {
              m_view.OnGroupByLibraryChecked();
              UpdateGroupList(m_view.GroupList);
              m_indexValue = libName;
              listGroups.SelectedItem = m_indexValue;
            }
            if (m_selected == 1) //type
            {
              m_view.OnGroupByTypeChecked();
              TranslateAndUpdateTypeGroupList(m_view.GroupList);
              m_indexValue = m_data.ContainsKey(vehType) ? m_data[vehType] : vehType;
              listGroups.SelectedItem = m_indexValue;
            }
            if (m_selected == 2) //class
            {
              m_view.OnGroupByClassChecked();
              TranslateAndUpdateClassGroupList(m_view.GroupList);
              m_indexValue = m_data.ContainsKey(className) ? m_data[className] : className;
              listGroups.SelectedItem = m_indexValue;
            }
            if (m_selected == 3) //region
            {
              m_view.OnGroupByRegionChecked();
              TranslateAndUpdateRegionGroupList(m_view.GroupList);
              m_indexValue = m_data.ContainsKey(regionName) ? m_data[regionName] : regionName;
              listGroups.SelectedItem = m_indexValue;
            }
            if (m_selected == 4)
            {
              m_view.OnGroupByNumUnitsChecked();
              UpdateGroupList(m_view.GroupList);
              m_indexValue = m_numberOfParts.ToString();
              listGroups.SelectedItem = m_indexValue;
            }
            UpdateVehicleGrid();
              SetGridFocusToItem(vehName, libName);
          }
          else
          {
			  var message = CYSAREX.Properties.Resources.ResourceManager.GetString("IMPORT_LICENSENUMBER_DB_ERR");
              var caption = CYSAREX.Properties.Resources.ResourceManager.GetString("REVIT_NAME");
              System.Windows.MessageBox.Show(message, caption, MessageBoxButton.OK, MessageBoxImage.Error);
          }
        }
       
      }
    }

   

    private void ButtonVehicleDetails_Click(object sender, RoutedEventArgs e)
    {
      var vehicleDetail = new VehicleDetails(m_vehicleName, m_libraryName)
      {
        Owner = this
      };
      vehicleDetail.ShowDialog();
    }
    #endregion Extra Buttons
    #region Vehicle Grid Helpers
    /// <summary>
    /// The current fields are copied first so that, if nothing matches, they can be replaced by the
    /// first row's values. If the grid is empty, the copies simply restore the current fields. On a
    /// match the row is selected and redrawn without saving; otherwise the first row becomes the
    /// current vehicle, and it is saved only if a change is pending.
    /// </summary>
    private void SetGridFocusToItem(string vehicleName, string libraryName)
		{
			var firstVehicleName = m_vehicleName;
			var firstLibraryName = m_libraryName;
			var firstProfileType = m_profileType;
			var firstProfileTypeFilename = m_profileTypeFilename;
			var firstVehicleClass = m_vehicleClass;
			var firstVehicleRegion = m_vehicleRegion;
			var firstNumberOfParts = m_numberOfParts;

			// Layout is forced so that Items reflects the DataContext just set by
			// UpdateVehicleGrid before it is scanned.
			vehicleGrid.UpdateLayout();
			for (var i = 0; i < vehicleGrid.Items.Count; ++i)
			{
				var row = (DataRowView)vehicleGrid.Items[i];
				if (row != null)
				{
					var testVehicleName = row.Row[STR_NAME].ToString();
					var testLibraryName = row.Row[STR_LIBRARY].ToString();
					if (i == 0)
					{
						firstVehicleName = testVehicleName;
						firstLibraryName = testLibraryName;
						firstProfileType = row.Row[STR_TYPE].ToString();
            firstProfileTypeFilename = m_types.FirstOrDefault(x => x.Value == firstProfileType).Key;
						firstVehicleClass = row.Row[STR_CLASS].ToString();
						firstVehicleRegion = row.Row[STR_REGION].ToString();
						firstNumberOfParts = int.Parse(row.Row[STR_NUMPARTS].ToString());
					}
					if ((testVehicleName == vehicleName) && (testLibraryName == libraryName))
					{
						SetGridFocusToRow(i);
						UpdateVehicleView();
						return;
					}
				}
			}

			// No matching row found, Hilight first row, if there is one
			if (vehicleGrid.Items.Count > 0)
			{
				SetGridFocusToRow(0);
			}
			m_vehicleName = firstVehicleName;
			m_libraryName = firstLibraryName;
			m_profileType = firstProfileType;
			m_profileTypeFilename = firstProfileTypeFilename;
			m_vehicleClass = firstVehicleClass;
			m_vehicleRegion = firstVehicleRegion;
			m_numberOfParts = firstNumberOfParts;
			SaveCurrentVehicle();
			UpdateVehicleView();
		}

		/// <summary>
		/// Selecting and scrolling come before the layout pass so that the row's container exists.
		/// Under virtualization ContainerFromIndex can still return null, and in that case focus
		/// goes to the grid itself.
		/// </summary>
		private void SetGridFocusToRow(int rowIndex)
		{
			object item = vehicleGrid.Items[rowIndex];
			vehicleGrid.SelectedItem = item;
			vehicleGrid.ScrollIntoView(item);
			vehicleGrid.UpdateLayout();
			var row = (DataGridRow)vehicleGrid.ItemContainerGenerator.ContainerFromIndex(rowIndex);
			if (row != null)
			{
				row.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
			}
			else
			{
				vehicleGrid.Focus();
			}
		}
		#endregion Vehicle Grid Helpers

    #region Window Settings

    /// <summary>
    /// Read back the window settings persisted from previous session
    /// and apply to the window's appearance.
    /// </summary>
    private void RestoreWindowSettings()
    {
      // Position is clamped only on a single monitor, where a saved position can be checked
      // against the one work area. For example, with Height 600 and a work area bottom of 1040, a
      // saved Top of 900 becomes 440.
      var screens = System.Windows.Forms.SystemInformation.MonitorCount;

      Top = CYSAREX.Properties.Settings.Default.VehicleDialogTop;
      Left = CYSAREX.Properties.Settings.Default.VehicleDialogLeft;
      Width = CYSAREX.Properties.Settings.Default.VehicleDialogWidth;
      Height = CYSAREX.Properties.Settings.Default.VehicleDialogHeight;
      // A window saved while minimized reopens in the normal state.
      WindowState = CYSAREX.Properties.Settings.Default.VehicleDialogState;
      if (WindowState == System.Windows.WindowState.Minimized)
      {
        WindowState = System.Windows.WindowState.Normal;
      }

      if (screens == 1)
      {
        if (Top < 0)
        {
          Top = 0;
        }
        var screenArea = System.Windows.SystemParameters.WorkArea;
        double maxPosition = screenArea.Bottom - Height;
        if (Top > maxPosition)
        {
          Top = maxPosition;
        }

        if (Left < 0)
        {
          Left = 0;
        }
        maxPosition = System.Windows.SystemParameters.WorkArea.Right - Width;
        if (Left > maxPosition)
        {
          Left = maxPosition;
        }
      }
      
      m_listColumn = GetColumnInfo(vehicleGrid);
      // The saved list holds one DisplayIndex per column as text, in column order. It must not
      // have more entries than the grid has columns, or m_listColumn[i] throws.
      if(CYSAREX.Properties.Settings.Default.VehicleGridColumnIndexList.Count > 0)
      {
        for (var i = 0; i < CYSAREX.Properties.Settings.Default.VehicleGridColumnIndexList.Count; ++i)
        {
          m_listColumn[i].DisplayIndex = int.Parse(CYSAREX.Properties.Settings.Default.VehicleGridColumnIndexList[i]);
        }
      }

    }

    /// <summary>
    /// Copies the column references rather than the columns, so later DisplayIndex changes are seen
    /// through this list.
    /// </summary>
    private List<System.Windows.Controls.DataGridColumn> GetColumnInfo(System.Windows.Controls.DataGrid grid)
    {
      var columns = new List<System.Windows.Controls.DataGridColumn>();
      foreach (var column in grid.Columns)
      {
        columns.Add(column);
      }
      return columns;
       
    }
    #endregion Window Settings
    #region Close Windows
    /// <summary>
    /// Callback for when the Window is closing normally.
    /// </summary>
    /// <param name="sender">The Window.</param>
    /// <param name="e">Ignored.</param>
    private void OnWindowClosing(object sender, CancelEventArgs e)
    {
      // Properly close the database 
      if(m_isSqlCE)
      {
        // Closes only the connection that this database type uses.
        m_conn.Close();
      } else
      {
        m_connSql.Close();
      }
			//Save column orders in settings
      for (var i = 0; i < m_listColumn.Count; ++i)
      {
        CYSAREX.Properties.Settings.Default.VehicleGridColumnIndexList[i] = m_listColumn[i].DisplayIndex.ToString();
      }

      // Save ourself in the settings object
      CYSAREX.Properties.Settings.Default.VehicleDialogTop = Top;
      CYSAREX.Properties.Settings.Default.VehicleDialogLeft = Left;
      CYSAREX.Properties.Settings.Default.VehicleDialogWidth = Width;
      CYSAREX.Properties.Settings.Default.VehicleDialogHeight = Height;
      CYSAREX.Properties.Settings.Default.VehicleDialogState = WindowState;

      CYSAREX.Properties.Settings.Default.Save();
      // Clearing the static reference makes Instance return null until GetInstance builds a new
      // window.
      instance = null;
    }

    #endregion Close Windows
  }

}
