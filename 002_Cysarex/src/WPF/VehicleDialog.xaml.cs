/*
 * Lets the user pick the current vehicle from a vehicle database, listing vehicles grouped by
 * library, type, class, region or number of parts, or ungrouped. The constructor loads a
 * source-to-translation table from Resources.xml into m_data, builds both an SQL CE and an SQL
 * Server connection, and seeds the translation maps from the view's group lists. Checking a
 * grouping radio button fills listGroups; selecting a group runs UpdateVehicleGrid, which queries
 * the Assemblies table, adds metric sort columns and translates cells, then SetGridFocusToItem
 * selects the current vehicle's row. Picking a row copies its fields into the m_ fields,
 * SaveCurrentVehicle writes them out only while m_isDataChanged is set, and the thumbnail is
 * redrawn. One window is held in a static field that GetInstance sets and OnWindowClosing clears,
 * after saving placement and column order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlServerCe;
using AtRevitGuiWrapper;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.ComponentModel;
using System.Xml;
using System.Linq;
using Cysarex.Security;

namespace WPF
{
    /// <summary>
    /// Interaction logic for VehicleDialog.xaml.
    /// </summary>  
    public partial class VehicleDialog : System.Windows.Window
    {
        /// <summary>
        /// Holds the one dialog that callers reach through Instance; it is null before the first
        /// GetInstance call and again once the window has closed.
        /// </summary>
        private static VehicleDialog instance;
        /// <summary>
        /// Creates the instance.
        /// </summary>
        public static void GetInstance()
        {
            // Replaces any earlier instance without closing it, so callers should read the new
            // window through Instance after calling this.
            instance = new VehicleDialog();
        }
        #region MemberVariables
        /// <summary>
        /// Static, so the database path and password text read by the first constructor are reused
        /// by later dialogs in the same process; the view is asked only while this is still empty.
        /// </summary>
        private static String m_db = String.Empty;
        private static String m_passwordString = String.Empty;
        private static String m_defaultTableName = "Assemblies";
        /// <summary>
        /// Static initializers run in textual order, so m_defaultTableName must stay declared above
        /// this line or the command would be built from a null name.
        /// </summary>
        private static String m_defaultSqlCmd = "SELECT * FROM " + m_defaultTableName;
        /// <summary>
        /// Set in the constructor from the admin check: 0 hides Delete All, and 1 lets
        /// UpdateVehicleGrid's caller UpdateVehicleView show the delete-vehicle button for every
        /// vehicle.
        /// </summary>
        private int m_adminAccess = -1;
        private String m_vehicleName = String.Empty;
        private String m_libraryName = String.Empty;
        private String m_profileType = String.Empty;
        private String m_profileTypeFilename = String.Empty;
        private String m_vehicleClass = String.Empty;
        private String m_vehicleRegion = String.Empty;
        private int m_numberOfParts;
        private int m_creationUnitCode = -1;
        private int m_displayUnitCode = -1;
        private String m_displayUnitString = String.Empty;
        /// <summary>
        /// Grouping code: 0 library, 1 type, 2 class, 3 region, 4 number of parts, 5 no grouping.
        /// The delete and import handlers read it to rebuild the matching group list.
        /// </summary>
        private int m_selected = 0;
        private CAtRevitGuiViewRef m_view;
        private CSelectedVehicleRef m_selectedVehicle = new CSelectedVehicleRef();
        private CDocumentRef m_document = new CDocumentRef();
        /// <summary>
        /// Maps a stored type name to its displayed translation; lookups by value recover the
        /// stored name from text shown in the grid or list.
        /// </summary>
        private Dictionary<String, String> m_types = new Dictionary<String, String>();
        /// <summary>
        /// Keyed by stored name in the constructor, but TranslateAndUpdateRegionGroupList rebuilds
        /// it keyed by displayed text mapping back to the stored name, which is the form
        /// UpdateVehicleGrid reads.
        /// </summary>
        private Dictionary<String, String> m_regions = new Dictionary<String, String>();
        /// <summary>
        /// Same two forms as m_regions: stored-name keys after the constructor, displayed-text keys
        /// after TranslateAndUpdateClassGroupList.
        /// </summary>
        private Dictionary<String, String> m_classes = new Dictionary<String, String>();
        /// <summary>
        /// Any group or import value missing from the resource file is added as an identity pair,
        /// so the indexer lookups in UpdateVehicleGrid find a key for values seen earlier.
        /// </summary>
        private Dictionary<String, String> m_data = new Dictionary<String, String>();//source, translation in Resources.xml
        /// <summary>
        /// True when the last successful grid query returned no rows; the delete handler uses it to
        /// fall back to the default vehicle. A failed query leaves the previous value.
        /// </summary>
        private bool emptyGrid = false;
        /// <summary>
        /// Gates SaveCurrentVehicle. Grid selection changes and UseDemoVehicle set it, and a save
        /// clears it.
        /// </summary>
        private bool m_isDataChanged = false;
        /// <summary>
        /// The constructor appends the database path and then m_passwordString directly after this
        /// prefix, with no separator added between them.
        /// </summary>
        private String m_connectionStringCE = "Data Source=";
        private String m_connectionStringSQL = String.Empty;
        private const String STR_NAME = "Name";
        private const String STR_LIBRARY = "Library";
        private const String STR_TYPE = "DisplayType";
        private const String STR_CLASS = "Class";
        private const String STR_REGION = "Region";
        private const String STR_NUMPARTS = "NumParts";
        /// <summary>
        /// An empty grouping name makes filterColumn empty in UpdateVehicleGrid, so the query gets
        /// no WHERE clause and no parameter.
        /// </summary>
        private const String STR_NOGROUP = "";
        /// <summary>
        /// UpdateVehicleGrid sets this to the library column on every call, so rows are always
        /// ordered by library.
        /// </summary>
        private String m_orderName = "";
        /// <summary>
        /// Name of the grouping column; it is persisted through SetCurrentIndexName, read back by
        /// LoadCurrentVehicle, and placed straight into the WHERE clause.
        /// </summary>
        private String m_indexName = "";
        /// <summary>
        /// Text of the selected group as listGroups shows it, which for type, class and region is
        /// the translated text.
        /// </summary>
        private String m_indexValue = "";
        private CSettingsRef m_settings;
        /// <summary>
        /// Columns in collection order, captured by RestoreWindowSettings; entry i pairs with entry
        /// i of the saved VehicleGridColumnIndexList.
        /// </summary>
        private List<DataGridColumn> m_listColumn;
        /// <summary>
        /// Picks which connection UpdateVehicleGrid queries and OnWindowClosing closes; the
        /// constructor clears it only for the SQL Server Express setting.
        /// </summary>
        public bool m_isSqlCE = true;
        public SqlCeConnection m_conn;
        public SqlConnection m_connSql;
        #endregion
        #region Initialize
        /// <summary>
        /// Constructor.
        /// </summary>
        private VehicleDialog()
        {
            Uri iconUri = new Uri(RevitApp.m_imagePath + "ATicon.ico", UriKind.RelativeOrAbsolute);
            Icon = BitmapFrame.Create(iconUri);
            // Runs before any setting is read in this constructor or in RestoreWindowSettings.
            CYSAREX.Properties.Settings.Default.UpgradeOnce();
            // Must come before GenerateVehicleGridColumns and the button visibility changes below,
            // which use controls it creates.
            InitializeComponent();
            XmlDocument doc = new XmlDocument();
            CSettingsRef settings = new CSettingsRef();
            if (settings.DatabaseType() == (int)DatabaseType.SQL_SERVER_EXPRESS_DATABASE)
            {
                m_isSqlCE = false;
            }
            String dir = settings.ResourceDirectory();
            // The translation table sits in the resource directory named by the settings.
            doc.Load(dir + "//Resources.xml");
            foreach (XmlNode node in doc.DocumentElement.ChildNodes)
            {
                // Nodes without attributes, such as comments, are skipped. Every element must
                // carry both a source and a translation attribute, and each source may occur once,
                // or the lookups or Add throw.
                if (node.Attributes != null)
                {
                    String source = node.Attributes["source"].InnerText;
                    String translation = node.Attributes["translation"].InnerText;
                    m_data.Add(source, translation);
                }
            }
            // Starting arrangement; RestoreWindowSettings later overrides these display indexes
            // with saved ones.
            GenerateVehicleGridColumns(0);
            m_view = new CAtRevitGuiViewRef();
            // Asks the view for the path and password only on the first construction, because the
            // fields are static.
            if (m_db == String.Empty)
            {
                m_db = m_view.GetCurrentDbPath();
                m_passwordString = m_view.GetCurrentDbPassword();
            }
            // A result of 0 from the admin check hides Delete All for the life of this window.
            if (m_adminAccess == -1)
            {
                m_adminAccess = CRevitSecurityPresenterRef.CheckAdminAccess();
                if (m_adminAccess == 0)
                {
                    btnDeleteAll.Visibility = Visibility.Collapsed;
                }
            }
            // Hidden until UpdateVehicleView decides per vehicle whether it may be deleted.
            btnDeleteVeh.Visibility = Visibility.Collapsed;
            m_connectionStringCE = m_connectionStringCE + m_db + m_passwordString;
            m_conn = new SqlCeConnection(m_connectionStringCE);
            // The SQL Server form uses the same m_db value as the server name, with a fixed
            // database name.
            m_connectionStringSQL = "Data Source=" + m_db + "; Database=AutoTURNRevit1;Initial Catalog = AutoTURNRevit1;User Id=sa;Password=<password>;TrustServerCertificate=true;";
            // Both connections are built but never opened here; the data adapter's Fill opens a
            // closed connection and closes it again.
            m_connSql = new SqlConnection(m_connectionStringSQL);
            m_displayUnitCode = m_document.CurrentUnitType();
            m_displayUnitString = m_document.CurrentUnitTypeStr();
            CUnitConverter unitConverter = new CUnitConverter();
            int metersInt = (int)unitConverter.Meters();


            // Accepts only unit codes from the converter's inches code up to its centimeters code
            // inclusive; anything else warns and falls back to meters and the meters label.
            if (m_displayUnitCode < (int)unitConverter.Inches() || m_displayUnitCode > (int)unitConverter.CM())
            {
                MessageBox.Show(CYSAREX.Properties.Resources.UNIT_ERR, CYSAREX.Properties.Resources.SELECT_CURRENT_VEHICLE, MessageBoxButton.OK, MessageBoxImage.Warning);
                m_displayUnitCode = metersInt;
                m_displayUnitString = CYSAREX.Properties.Resources.UNIT_METERS;
            }

            // Stores the resulting display unit, including a meters fallback, in user settings and
            // saves at once.
            CYSAREX.Properties.Settings.Default.VehicleDialogDisplayUnit = m_displayUnitCode;
            CYSAREX.Properties.Settings.Default.VehicleDialogDisplayUnitString = m_displayUnitString;
            CYSAREX.Properties.Settings.Default.Save();



            // Each OnGroupBy call refills the view's GroupList, so every loop reads the list right
            // after its own call.
            m_view.OnGroupByClassChecked();
            for (int i = 0; i < m_view.GroupList.Count; i++)
            {
                string item = m_view.GroupList[i];
                if (m_data.ContainsKey(item))
                {
                    String value = m_data[item];
                    // m_classes is keyed by stored name here, and a stored name whose translation
                    // is already present is skipped. For example, if two stored classes both
                    // translate to one text, only the first is added.
                    if (!m_classes.ContainsValue(value))
                    {
                        m_classes.Add(item, value);
                    }
                }
                else
                {
                    // Untranslated names get an identity entry so later m_data lookups find them.
                    m_data.Add(item, item);
                    if (!m_classes.ContainsKey(item))
                    {
                        m_classes.Add(item, item);
                    }
                }
            }
            m_view.OnGroupByRegionChecked();
            for (int i = 0; i < m_view.GroupList.Count; i++)
            {
                string item = m_view.GroupList[i];
                if (m_data.ContainsKey(item))
                {
                    String value = m_data[item];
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

            // Library groups go straight into listGroups, translated where known. The library
            // radio handler replaces this list with untranslated names when it runs.
            m_view.OnGroupByLibraryChecked();
            for (int i = 0; i < m_view.GroupList.Count; i++)
            {
                string item = m_view.GroupList[i];
                if (m_data.ContainsKey(item))
                {
                    String value = m_data[item];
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
            // The count comes from DisplayTypeIdList while items come from DisplayTypeList, so
            // DisplayTypeList must have at least as many entries.
            for (int i = 0; i < m_view.DisplayTypeIdList.Count; i++)
            {
                string item = m_view.DisplayTypeList[i];
                if (m_data.ContainsKey(item))
                {
                    String value = m_data[item];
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


            // Used to switch the locale around each thumbnail drawing.
            m_settings = new CSettingsRef();
            // Runs last, after the grid columns exist, so saved column order wins over the
            // starting arrangement.
            RestoreWindowSettings();
        }
        /// <summary>
        /// Arranges the vehicle grid columns.
        /// </summary>
        /// <param name="index"></param>
        private void GenerateVehicleGridColumns(int index)
        {
            //if index == 0 starting arrangement
            //if index == 1 user chosen arrangement
            if (index == 0)
            {
                // Requires the grid to define at least ten columns; index 0 puts each column at
                // its own position and lets the user reorder.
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
                // The other arrangement leads with column 1, relabels it as the vehicle name,
                // hides columns 4, 6, 7, 8 and 9, and locks the order.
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
        #endregion Initialize

        #region window
        /// <summary>
        /// Gets instance of dialog.
        /// </summary>
        /// <value>The instance of the dialog.</value>
        public static VehicleDialog Instance
        {
            // Returns null before GetInstance runs and after the window closes.
            get { return instance; }
        }
        #endregion window
        #region configuration
        /// <summary>
        /// Loads current vehicle.
        /// </summary>
        private void LoadCurrentVehicle()
        {
            // Reads the persisted selection back from the selected-vehicle object into the fields
            // this dialog uses.
            m_vehicleName = m_selectedVehicle.CurrentVehicle();
            m_libraryName = m_selectedVehicle.CurrentLibrary();
            m_profileType = m_selectedVehicle.CurrentProfileType();
            m_profileTypeFilename = m_selectedVehicle.CurrentProfileTypeFilename();
            // Both type fields are replaced by their displayed translation when a stored-name key
            // exists. UpdateVehicleView later recovers the stored file name by a reverse lookup.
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
        /// Use demo vehicle.
        /// </summary>
        private void UseDemoVehicle()
        {
            // Sets m_isDataChanged only when the demo vehicle is not already current, so
            // SaveCurrentVehicle writes only then.
            if (m_vehicleName != "VEHICLE" || m_libraryName != "DEMO")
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
        /// Use this if the index is out of range
        /// </summary>
        private void SetDefaultVehicle()
        {
            // Does not set m_isDataChanged, so SaveCurrentVehicle here writes these defaults only
            // if a change was already pending; otherwise they live only in the fields.
            m_vehicleName = "A-BUS";
            m_libraryName = "AASHTO 2001 (US)";
            m_profileType = "Vehicle";
            m_profileTypeFilename = "Articulated Bus";
            m_vehicleClass = "Bus";
            m_vehicleRegion = "North America";
            m_numberOfParts = 2;
            SaveCurrentVehicle();
        }
        #endregion configuration

        /// <summary>
        /// Loaded event handler.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Routed event args.</param>
        private void VehicleDialog_Loaded(object sender, RoutedEventArgs e)
        {
            // Fields start empty on a new dialog, so this branch runs on first load;
            // LoadCurrentVehicle right after overwrites every field it sets from the
            // selected-vehicle object.
            if (m_vehicleName == String.Empty || m_libraryName == String.Empty)
            {
                SetDefaultVehicle();

            }
            LoadCurrentVehicle();
            // The creation unit is looked up by the name and library pair that LoadCurrentVehicle
            // just read.
            m_creationUnitCode = m_view.GetCreationUnitCode(m_vehicleName, m_libraryName);
            // Setting IsChecked fires the matching Checked handler, which fills listGroups and
            // selects the group. A button that is already checked is left alone, since setting it
            // again would not fire.
            if (m_indexName == STR_TYPE && radioType.IsChecked != true)
            {
                radioType.IsChecked = true;
            }
            else if (m_indexName == STR_CLASS && radioClass.IsChecked != true)
            {
                radioClass.IsChecked = true;
            }
            else if (m_indexName == STR_REGION && radioRegion.IsChecked != true)
            {
                radioRegion.IsChecked = true;
            }
            else if (m_indexName == STR_NUMPARTS && radioNumParts.IsChecked != true)
            {
                radioNumParts.IsChecked = true;
            }
            else
            {
                // Library, the no-group name and any unknown name all land here, so a saved
                // ungrouped choice reopens grouped by library.
                radioLibrary.IsChecked = true;
            }
            // Each icon is built with BeginInit and EndInit around the UriSource assignment, which
            // BitmapImage needs for property changes to take effect.
            BitmapImage iconInfo = new BitmapImage();
            Uri uriInfo = new Uri(RevitApp.m_imagePath + "info32.ico", UriKind.RelativeOrAbsolute);
            iconInfo.BeginInit();
            iconInfo.UriSource = uriInfo;
            iconInfo.EndInit();
            btnVehicleInfoImg.Source = iconInfo;
            BitmapImage iconDetails = new BitmapImage();
            Uri uriDetails = new Uri(RevitApp.m_imagePath + "VehicleView32.ico", UriKind.RelativeOrAbsolute);
            iconDetails.BeginInit();
            iconDetails.UriSource = uriDetails;
            iconDetails.EndInit();
            btnVehicleDetailsImg.Source = iconDetails;
            BitmapImage iconDelete = new BitmapImage();
            Uri uriDelete = new Uri(RevitApp.m_imagePath + "AT_DelVeh.ico", UriKind.RelativeOrAbsolute);
            iconDelete.BeginInit();
            iconDelete.UriSource = uriDelete;
            iconDelete.EndInit();
            btnVehicleDelImg.Source = iconDelete;
            BitmapImage iconImport = new BitmapImage();
            Uri uriImport = new Uri(RevitApp.m_imagePath + "VehicleImport.ico", UriKind.RelativeOrAbsolute);
            iconImport.BeginInit();
            iconImport.UriSource = uriImport;
            iconImport.EndInit();
            btnVehicleImportImg.Source = iconImport;
        }
        /// <summary>
        /// Unloaded event handler.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Routed event args.</param>
        private void VehicleDialog_Unloaded(object sender, RoutedEventArgs e)
        {
        }
        /// <summary>
        /// DataGrid vehicles loaded event handler.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Routed event args.</param>
        private void VehicleGrid_Loaded(object sender, RoutedEventArgs e)
        {
        }
        /// <summary>
        /// Changed vehicle in DataGrid event handler. 
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Selection Changed event args.</param>
        private void VehicleGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Every selection change, including those made by SetGridFocusToRow, marks the data as
            // changed so DataGridSelected saves the new row.
            m_isDataChanged = true;
            DataGridSelected();
        }

        /// <summary>
        /// Fills listGroups with groupList untranslated and in the view's order; used for the
        /// library and number-of-parts groupings.
        /// </summary>
        private void UpdateGroupList(List<String> groupList)
        {
            listGroups.Items.Clear();
            // The list keeps GroupList's order, which UpdateVehicleGrid indexes, so the sort of a
            // translated grouping is dropped.
            listGroups.Items.SortDescriptions.Clear();
            foreach (String groupName in groupList)
            {
                listGroups.Items.Add(groupName);
            }
        }

        /// <summary>
        /// Shows each group's translated text, skipping repeated texts, and adds identity entries
        /// to m_data for unknown names. m_types is not rebuilt here, so UpdateVehicleGrid's reverse
        /// lookup relies on the entries set in the constructor and on import.
        /// </summary>
        private void TranslateAndUpdateTypeGroupList(List<String> groupList)
        {
            listGroups.Items.Clear();
            foreach (String groupName in groupList)
            {
                if (m_data.ContainsKey(groupName))
                {
                    String value = m_data[groupName];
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
            // A SortDescription with no property name sorts the items themselves, so the strings
            // appear in ascending order.
            SortDescription sort = new SortDescription();
            sort.Direction = ListSortDirection.Ascending;
            listGroups.Items.SortDescriptions.Add(sort);
        }

        /// <summary>
        /// Rebuilds m_regions keyed by displayed text, mapping back to the stored name. For
        /// example, stored "Local" with translation "Lokal" gives the list item "Lokal" and
        /// m_regions["Lokal"] = "Local".
        /// </summary>
        private void TranslateAndUpdateRegionGroupList(List<String> groupList)
        {
            listGroups.Items.Clear();
            m_regions.Clear();
            foreach (String groupName in groupList)
            {
                if (m_data.ContainsKey(groupName))
                {
                    String value = m_data[groupName];
                    // When two stored regions share one translation, only the first is added to
                    // the list and to m_regions.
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
            SortDescription sort = new SortDescription();
            sort.Direction = ListSortDirection.Ascending;
            listGroups.Items.SortDescriptions.Add(sort);
        }

        /// <summary>
        /// Same scheme as the region list: m_classes becomes displayed text to stored class name,
        /// the first stored name wins for a repeated text, and the list is sorted ascending.
        /// </summary>
        private void TranslateAndUpdateClassGroupList(List<String> groupList)
        {
            listGroups.Items.Clear();
            m_classes.Clear();
            foreach (String groupName in groupList)
            {
                if (m_data.ContainsKey(groupName))
                {
                    String value = m_data[groupName];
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
            SortDescription sort = new SortDescription();
            sort.Direction = ListSortDirection.Ascending;
            listGroups.Items.SortDescriptions.Add(sort);
        }

        /// <summary>
        /// Changed vehicle thumbnail size event handler. 
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Size changed event args.</param>
        void OnBorderVehicleSizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Grows or shrinks both canvases by the border's change in size. For example, a border
            // going from 200 by 100 to 250 by 120 adds 50 to each canvas width and 20 to each
            // height.
            double widthChange = e.NewSize.Width - e.PreviousSize.Width;
            double heightChange = e.NewSize.Height - e.PreviousSize.Height;
            geomCanvas.Width += widthChange;
            geomCanvas.Height += heightChange;
            textCanvas.Width += widthChange;
            textCanvas.Height += heightChange;
            // Both canvases are cleared before redrawing so the old thumbnail does not stay under
            // the new one.
            geomCanvas.Children.Clear();
            textCanvas.Children.Clear();
            // The locale switch brackets only the drawing and is restored straight after it.
            m_settings.SetLocale();
            CDrawProfileRef thumbnail = new CDrawProfileRef(geomCanvas, textCanvas);
            thumbnail.Draw();
            m_settings.RestoreLocale();
        }
        /// <summary>
        /// Checked Library radio button event handler. 
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Routed event args.</param>
        private void RadioLibrary_Checked(object sender, RoutedEventArgs e)
        {
            // Persists the grouping name only when it changes.
            if (m_indexName != STR_LIBRARY)
            {
                m_indexName = STR_LIBRARY;
                m_selectedVehicle.SetCurrentIndexName(m_indexName);
            }
            // Refills GroupList for libraries before UpdateGroupList copies it.
            m_view.OnGroupByLibraryChecked();
            UpdateGroupList(m_view.GroupList);
            m_selected = 0;
            // Setting SelectedItem fires ListGroups_SelectionChanged, which queries the grid. If
            // the current library is not in the list, nothing is selected and the grid keeps its
            // previous rows.
            m_indexValue = m_libraryName;
            listGroups.SelectedItem = m_indexValue;
            listGroups.ScrollIntoView(m_indexValue);
            listGroups.Focus();
        }
        /// <summary>
        /// Checked Type radio button event handler. 
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Routed event args.</param>
        private void RadioType_Checked(object sender, RoutedEventArgs e)
        {
            if (m_indexName != STR_TYPE)
            {
                m_indexName = STR_TYPE;
                m_selectedVehicle.SetCurrentIndexName(m_indexName);
            }
            m_view.OnGroupByTypeChecked();
            TranslateAndUpdateTypeGroupList(m_view.GroupList);
            m_selected = 1;
            // Matches the translated list items because m_profileType holds the displayed type
            // text after LoadCurrentVehicle or DataGridSelected.
            m_indexValue = m_profileType;
            listGroups.SelectedItem = m_indexValue;
            listGroups.ScrollIntoView(m_indexValue);
            listGroups.Focus();
        }
        /// <summary>
        /// Checked Class radio button event handler. 
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Routed event args.</param>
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
            // The selection succeeds only when m_vehicleClass equals an item's displayed text;
            // rows read back from the grid carry translated text.
            m_indexValue = m_vehicleClass;
            listGroups.SelectedItem = m_indexValue;
            listGroups.ScrollIntoView(m_indexValue);
            listGroups.Focus();
        }
        /// <summary>
        /// Checked Region radio button event handler. 
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Routed event args.</param>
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
            // Like the class case, the region is found only if the field holds the displayed text
            // of a list item.
            m_indexValue = m_vehicleRegion;
            listGroups.SelectedItem = m_indexValue;
            listGroups.ScrollIntoView(m_indexValue);
            listGroups.Focus();
        }
        /// <summary>
        /// Checked Number of Parts radio button event handler. 
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Routed event args.</param>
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
            // The count is selected as text, so it matches only if GroupList holds the count in
            // the same string form.
            m_indexValue = m_numberOfParts.ToString();
            listGroups.SelectedItem = m_indexValue;
            listGroups.ScrollIntoView(m_indexValue);
            listGroups.Focus();
        }
        /// <summary>
        /// Checked No Group radio button event handler. 
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Routed event args.</param>
        private void RadioNoGroup_Checked(object sender, RoutedEventArgs e)
        {
            if (m_indexName != STR_NOGROUP)
            {
                m_indexName = STR_NOGROUP;
                m_selectedVehicle.SetCurrentIndexName(m_indexName);
            }
            // Clearing the list leaves no selection, so ListGroups_SelectionChanged returns early;
            // the grid is therefore queried directly, without a filter.
            listGroups.Items.Clear();
            m_selected = 5;
            UpdateVehicleGrid();
            SetGridFocusToItem(m_vehicleName, m_libraryName);
        }
        /// <summary>
        /// Changed ListBox selection event handler. 
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Selection Changed event args.</param>
        private void ListGroups_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

            // Items.Clear in the list update methods leaves no selection, so clearing never starts
            // a query.
            if (listGroups.SelectedItem == null)
            {
                return;
            }
            m_indexValue = listGroups.SelectedItem.ToString();
            UpdateVehicleGrid();
            // Re-selects the current vehicle in the new rows, or falls back to the first row.
            SetGridFocusToItem(m_vehicleName, m_libraryName);
        }
        /// <summary>
        /// Updates vehicle grid.
        /// </summary>
        private void UpdateVehicleGrid()
        {
            // Every call starts from the plain select on the Assemblies table and builds the
            // filter and order on top.
            String sqlString = m_defaultSqlCmd;
            m_orderName = STR_LIBRARY;
            String filterColumn = m_indexName;
            String filterValue;
            int index = listGroups.SelectedIndex;
            if (m_indexName == STR_TYPE)
            {
                // Reverse lookup from the displayed type to the first stored name that translates
                // to it. For example, with m_types["A"] = "B", a selected "B" filters on "A"; an
                // unmatched text gives null.
                filterValue = m_types.FirstOrDefault(x => x.Value == m_indexValue).Key;
            }
            else if(m_indexName == STR_REGION)
            {
                // m_regions is keyed by the displayed text and maps back to the stored value. A
                // group that TranslateAndUpdateRegionGroupList did not add gives null, as for types.
                m_regions.TryGetValue(m_indexValue, out filterValue);
            }
            else if (m_indexName == STR_CLASS)
            {
                // m_classes is keyed by the displayed text and maps back to the stored value. A
                // group that TranslateAndUpdateClassGroupList did not add gives null.
                m_classes.TryGetValue(m_indexValue, out filterValue);
            }
            else if (m_indexName == STR_NOGROUP)
            {
                // The empty name also leaves filterColumn empty, so this value is never sent.
                filterValue = STR_NOGROUP;
            }
            else
            {
                // Library and Number of Units groups are shown untranslated, so the list index
                // lines up with GroupList. This relies on listGroups not being sorted for these
                // groupings. With nothing selected the filter is null.
                filterValue = index >= 0 ? m_view.GroupList[index] : null;
            }
            // A null filter is sent as an empty string, so the parameter always has a value.
            object filterParameter = filterValue ?? String.Empty;
            // The column name comes from m_indexName, one of the grouping names, while the value
            // always goes through the @filterValue parameter.
            if (!String.IsNullOrEmpty(filterColumn))
            {
                // For number of parts the text is parsed so the parameter is an integer; "3"
                // becomes 3. A null or non-numeric value is sent as text instead.
                if (filterColumn == STR_NUMPARTS)
                {
                    sqlString += " WHERE ";
                    sqlString += filterColumn;
                    sqlString += " = @filterValue";
                    int parts;
                    if (Int32.TryParse(filterValue, out parts))
                    {
                        filterParameter = parts;
                    }
                }
                else
                {
                    sqlString += " WHERE ";
                    sqlString += filterColumn;
                    sqlString += " = @filterValue";
                }
            }
            // Ordering by library is appended after any WHERE clause.
            sqlString += " ORDER BY ";
            sqlString += m_orderName;
            try
            {
                DataSet vehicleSet = new DataSet();
                if (m_isSqlCE)
                {
                    SqlCeCommand vehicleCommand = new SqlCeCommand(sqlString, m_conn);
                    if (!String.IsNullOrEmpty(filterColumn))
                    {
                        // The parameter is added only when the text contains @filterValue.
                        vehicleCommand.Parameters.AddWithValue("@filterValue", filterParameter);
                    }
                    SqlCeDataAdapter vehicleAdapter = new SqlCeDataAdapter(vehicleCommand);
                    // The filled table is read below as Tables[0].
                    vehicleAdapter.Fill(vehicleSet, "MyDataBinding");
                }
                else
                {
                    SqlCommand vehicleCommand = new SqlCommand(sqlString, m_connSql);
                    if (!String.IsNullOrEmpty(filterColumn))
                    {
                        vehicleCommand.Parameters.AddWithValue("@filterValue", filterParameter);
                    }
                    SqlDataAdapter vehicleAdapter = new SqlDataAdapter(vehicleCommand);
                    vehicleAdapter.Fill(vehicleSet, "MyDataBinding");
                }
                //These are to allow us to sort properly
                DataColumn sortableLength = new DataColumn("SortableLength");
                // The three extra columns hold metric values so sorting compares rows created in
                // different units on one scale.
                sortableLength.DataType = System.Type.GetType("System.Double");
                vehicleSet.Tables[0].Columns.Add(sortableLength);
                DataColumn sortableTrailersLength = new DataColumn("SortableTrailerLen");
                sortableTrailersLength.DataType = System.Type.GetType("System.Double");
                vehicleSet.Tables[0].Columns.Add(sortableTrailersLength);
                DataColumn sortableWheelbase = new DataColumn("SortableWheelbase");
                sortableWheelbase.DataType = System.Type.GetType("System.Double");
                vehicleSet.Tables[0].Columns.Add(sortableWheelbase);
                CUnitConverter unitConverter = new CUnitConverter();
                // Zero rows marks the grid empty; any row resets the flag inside the loop.
                if (vehicleSet.Tables[0].Rows.Count == 0)
                {
                    emptyGrid = true;
                }
                for (Int32 rowCounter = 0; rowCounter <= vehicleSet.Tables[0].Rows.Count - 1; rowCounter++)
                {
                    emptyGrid = false;
                    // Each row is converted from its own creation units to meters, so a length
                    // stored in feet and one stored in meters end up comparable. A null or
                    // non-numeric cell makes the conversion throw an exception that the database
                    // catches below do not handle.
                    Int32 creationUnitCode = Convert.ToInt32(vehicleSet.Tables[0].Rows[rowCounter]["Units"].ToString());
                    Double length = Convert.ToDouble(vehicleSet.Tables[0].Rows[rowCounter]["Length"].ToString());
                    Double trailerLen = Convert.ToDouble(vehicleSet.Tables[0].Rows[rowCounter]["Trailer1BodyLength"].ToString());
                    Double tractorWheelBase = Convert.ToDouble(vehicleSet.Tables[0].Rows[rowCounter]["TractorWheelBase"].ToString()); 
                    Double lengthInMeters;
                    Double trailerLengthInMeters;
                    Double wheelbaseInMeters;

                    int meterCode = (int)unitConverter.Meters();

                    lengthInMeters = unitConverter.Convert(creationUnitCode, meterCode, length);

                    trailerLengthInMeters = unitConverter.Convert(creationUnitCode, meterCode, trailerLen);

                    wheelbaseInMeters = unitConverter.Convert(creationUnitCode, meterCode, tractorWheelBase);

                    vehicleSet.Tables[0].Rows[rowCounter]["SortableLength"] = lengthInMeters;
                    vehicleSet.Tables[0].Rows[rowCounter]["SortableTrailerLen"] = trailerLengthInMeters;
                    vehicleSet.Tables[0].Rows[rowCounter]["SortableWheelbase"] = wheelbaseInMeters;

                    // Replaces stored type, class and region with their translations. Each stored
                    // value must already be a key in m_data, or the indexer throws; the
                    // constructor, the translate methods and import add identity entries for the
                    // values they see.
                    String translatedType = m_data[vehicleSet.Tables[0].Rows[rowCounter][STR_TYPE].ToString()];
                    vehicleSet.Tables[0].Rows[rowCounter][STR_TYPE] = translatedType;
                    String translatedClass = m_data[vehicleSet.Tables[0].Rows[rowCounter][STR_CLASS].ToString()];
                    vehicleSet.Tables[0].Rows[rowCounter][STR_CLASS] = translatedClass;
                    String translatedRegion = m_data[vehicleSet.Tables[0].Rows[rowCounter][STR_REGION].ToString()];
                    vehicleSet.Tables[0].Rows[rowCounter][STR_REGION] = translatedRegion;
                }
                // The grid shows the translated cells, and these are what DataGridSelected and
                // SetGridFocusToItem read back.
                vehicleGrid.DataContext = vehicleSet;
                vehicleGrid.UpdateLayout();
            }
            catch (SqlCeException ex)
            {
                // Only database errors are reported here; any other exception leaves this method.
                MessageBox.Show(ex.Message, "Database Connection", MessageBoxButton.OK, MessageBoxImage.Error);
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "Database Connection", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
        /// <summary>
        /// Selected vehicle in DataGrid event handler.
        /// </summary>
        private void DataGridSelected()
        {
            try
            {
                // Reads the row under the current cell; a missing cell item or a non-row item is
                // ignored.
                DataRowView drv = vehicleGrid.CurrentCell.Item as DataRowView;
                if (drv != null)
                {
                    m_vehicleName = drv.Row[STR_NAME].ToString();
                    m_libraryName = drv.Row[STR_LIBRARY].ToString();
                    m_profileType = drv.Row[STR_TYPE].ToString();
                    // Recovers the stored type name from the translated cell; it is null when no
                    // translation matches.
                    m_profileTypeFilename = m_types.FirstOrDefault(x => x.Value == m_profileType).Key;
                    m_vehicleClass = drv.Row[STR_CLASS].ToString();
                    m_vehicleRegion = drv.Row[STR_REGION].ToString();
                    // A non-numeric part count throws here and is reported by the catch below.
                    m_numberOfParts = Int32.Parse(drv.Row[STR_NUMPARTS].ToString());
                    // Saves at once because the selection handler set m_isDataChanged before
                    // calling this method.
                    SaveCurrentVehicle();
                    UpdateVehicleView();
                }
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message, "Vehicle Selection", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
        /// <summary>
        /// Saves current vehicle.
        /// </summary>
        private void SaveCurrentVehicle()
        {
            // Writes all seven values to the selected-vehicle object only while a change is
            // pending, then clears the flag so repeated calls do nothing.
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
        /// <summary>
        /// Updates vehicle thumbnail.
        /// </summary>
        private void UpdateVehicleView()
        {
            // Clears both canvases so the new thumbnail is drawn on empty canvases.
            textCanvas.Children.Clear();
            geomCanvas.Children.Clear();
            // Recomputes the stored type name from the displayed type before drawing.
            m_profileTypeFilename = m_types.FirstOrDefault(x => x.Value == m_profileType).Key;
            m_settings.SetLocale();
            CDrawProfileRef thumbnail = new CDrawProfileRef(geomCanvas, textCanvas);
            thumbnail.Draw();
            m_settings.RestoreLocale();
            txtDisplayUnit.Text = m_displayUnitString;

            // The delete button shows when the vehicle's license number in the database is
            // non-zero or the user is an admin. For example, a vehicle with license number 0 seen
            // by a non-admin hides it.
            if (m_view.getLicenseNumberFromDB(m_vehicleName, m_libraryName) == 0 && m_adminAccess != 1)
            {
                btnDeleteVeh.Visibility = Visibility.Collapsed;
            }
            else
            {
                btnDeleteVeh.Visibility = Visibility.Visible;
            }
        }
        /// <summary>
        /// Clicked OK button event handler.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Routed event args.</param>
        private void ButtonOk_Click(object sender, RoutedEventArgs e)
        {
            Exit();
        }
        /// <summary>
        /// Exits dialog.
        /// </summary>
        private void Exit()
        {
            // Saves any pending selection before closing; Close raises the closing event that
            // OnWindowClosing handles.
            SaveCurrentVehicle();
            Close();
        }
        /// <summary>
        /// Gives other code the same save-then-close path as the OK button.
        /// </summary>
        public void ExitDialog()
        {
            Exit();
        }
        /// <summary>
        /// Clicked Cancel button event handler.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Routed event args.</param>
        private void ButtonCancel_Click(object sender, RoutedEventArgs e)
        {
            // Closes without a final SaveCurrentVehicle, though rows picked earlier were already
            // saved by DataGridSelected.
            Close();
        }
        /// <summary>
        /// Clicked Help button event handler.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Routed event args.</param>
        private void ButtonHelp_Click(object sender, RoutedEventArgs e)
        {
            // Turns the dialog key into a help topic id through the view and opens that topic.
            Int32 dialogId = m_view.GetDialogId("VEHI");
            HelpProvider.ShowHelpTopic((m_view.GetHelpTopicId(dialogId)).ToString());
        }

        /// <summary>
        /// Clicked Vehicle Info button event handler.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Routed event args.</param>
        private void ButtonVehicleInfo_Click(object sender, RoutedEventArgs e)
        {
            // Opens modally with this dialog as owner, for the vehicle currently named in the
            // fields.
            VehicleInfo vehicleInfo = new VehicleInfo(m_vehicleName, m_libraryName);
            vehicleInfo.Owner = this;
            vehicleInfo.ShowDialog();
        }


        /// <summary>
        /// Clicked the Delete Vehicle button event handler.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Routed event args.</param>
        private void ButtonDeleteVEH_Click(object sender, RoutedEventArgs e)
        {
            // The view returns true when the vehicle was deleted; only then is the grid refreshed.
            if (m_view.DeleteVEH(m_vehicleName, m_libraryName))
            {
                string caption = CYSAREX.Properties.Resources.ResourceManager.GetString("REVIT_NAME");
                MessageBox.Show(CYSAREX.Properties.Resources.ResourceManager.GetString("DELETE_VEH"), caption, MessageBoxButton.OK, MessageBoxImage.Warning);
                UpdateVehicleGrid();
                // When the current group has no vehicles left, falls back to the default vehicle
                // and rebuilds the current grouping's list, selecting the default vehicle's group.
                if (emptyGrid)
                {
                    SetDefaultVehicle();
                    UpdateVehicleView();
                    if (m_selected == 0)
                    {
                        m_view.OnGroupByLibraryChecked();
                        UpdateGroupList(m_view.GroupList);
                        m_indexValue = m_libraryName;
                        listGroups.SelectedItem = m_indexValue;
                    }
                    if (m_selected == 1)
                    {
                        m_view.OnGroupByTypeChecked();
                        TranslateAndUpdateTypeGroupList(m_view.GroupList);
                        // Type, class and region lists show translated text, so the translation is
                        // selected when one exists.
                        m_indexValue = m_data.ContainsKey(m_profileType) ? m_data[m_profileType] : m_profileType;
                        listGroups.SelectedItem = m_indexValue;
                    }
                    if (m_selected == 2)
                    {
                        m_view.OnGroupByClassChecked();
                        TranslateAndUpdateClassGroupList(m_view.GroupList);
                        m_indexValue = m_data.ContainsKey(m_vehicleClass) ? m_data[m_vehicleClass] : m_vehicleClass;
                        listGroups.SelectedItem = m_indexValue;
                    }
                    if (m_selected == 3)
                    {
                        m_view.OnGroupByRegionChecked();
                        TranslateAndUpdateRegionGroupList(m_view.GroupList);
                        m_indexValue = m_data.ContainsKey(m_vehicleRegion) ? m_data[m_vehicleRegion] : m_vehicleRegion;
                        listGroups.SelectedItem = m_indexValue;
                    }
                    if (m_selected == 4)
                    {
                        m_view.OnGroupByNumUnitsChecked();
                        UpdateGroupList(m_view.GroupList);
                        m_indexValue = m_numberOfParts.ToString();
                        listGroups.SelectedItem = m_indexValue;
                    }
                }
                // Queries again for whichever group is now selected, then selects the current
                // vehicle or the first row.
                UpdateVehicleGrid();
                SetGridFocusToItem(m_vehicleName, m_libraryName);
            }
            else
            {
                string caption = CYSAREX.Properties.Resources.ResourceManager.GetString("REVIT_NAME");
                // A failed delete only shows the error text; grid and lists stay as they were.
                MessageBox.Show(CYSAREX.Properties.Resources.ResourceManager.GetString("DELETE_ERR"), caption, MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }
        /// <summary>
        /// Clicked the Delete All button event handler.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Routed event args.</param>
        private void ButtonDeleteAll_Click(object sender, RoutedEventArgs e)
        {
            // Nothing is deleted unless the user answers Yes.
            if (MessageBox.Show(CYSAREX.Properties.Resources.ResourceManager.GetString("DELETE_ALL_CONFIRMATION"), "Delete Confirmation", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                if (m_view.DeleteAll())
                {
                    string caption = CYSAREX.Properties.Resources.ResourceManager.GetString("REVIT_NAME");
                    MessageBox.Show(CYSAREX.Properties.Resources.ResourceManager.GetString("DELETE_ALL"), caption, MessageBoxButton.OK, MessageBoxImage.Warning);
                    // Re-queries the grid for the current filter, then rebuilds the current
                    // grouping's list without selecting any group.
                    UpdateVehicleGrid();
                    if (m_selected == 0)
                    {
                        m_view.OnGroupByLibraryChecked();
                        UpdateGroupList(m_view.GroupList);
                    }
                    if (m_selected == 1)
                    {
                        m_view.OnGroupByTypeChecked();
                        TranslateAndUpdateTypeGroupList(m_view.GroupList);
                    }
                    if (m_selected == 2)
                    {
                        m_view.OnGroupByClassChecked();
                        TranslateAndUpdateClassGroupList(m_view.GroupList);
                    }
                    if (m_selected == 3)
                    {
                        m_view.OnGroupByRegionChecked();
                        TranslateAndUpdateRegionGroupList(m_view.GroupList);
                    }
                    if (m_selected == 4)
                    {
                        m_view.OnGroupByNumUnitsChecked();
                        UpdateGroupList(m_view.GroupList);
                    }
                }
                else
                {
                    string caption = CYSAREX.Properties.Resources.ResourceManager.GetString("REVIT_NAME");
                    MessageBox.Show(CYSAREX.Properties.Resources.ResourceManager.GetString("DELETE_ERR"), caption, MessageBoxButton.OK, MessageBoxImage.Warning);
                }
            }
        }

        /// <summary>
        /// Clicked Import VEH button event handler.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Routed event args.</param>
        private void ButtonImportVEH_Click(object sender, RoutedEventArgs e)
        {
            string fullPath = null;
            string profileTypeFilename = null;
            string libName = null;
            string vehName = null;
            string className = null;
            string regionName = null;
            string licenseNumber = null;

            // Several vehicle files can be picked and are imported one by one.
            System.Windows.Forms.OpenFileDialog fileDialog = new System.Windows.Forms.OpenFileDialog();
            fileDialog.Multiselect = true;
            fileDialog.Filter = "Vehicle Files (*.veh) | *.veh";

            String curlicenseNumber = null;
            // The license number of this installation, compared with each file's number below.
            curlicenseNumber = new CSettingsRef().LicenseNumber();

            if (fileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                foreach (String fileName in fileDialog.FileNames)//runs import code for all selected files
                {
                    fullPath = fileName;

                    // Reads each file's license, type, library, name, class and region through the
                    // view before importing.
                    licenseNumber = m_view.getLicenseNumber(fullPath).ToString();
                    profileTypeFilename = m_view.getVehType(fullPath);
                    libName = m_view.getLibName(fullPath);
                    vehName = m_view.getVehName(fullPath);
                    className = m_view.getClass(fullPath);
                    regionName = m_view.getRegion(fullPath);
                    string dir = System.IO.Path.GetDirectoryName(fullPath);
                    String programDir = new CSettingsRef().TypeDirectory();
                    // The type definition is looked for as a JSON file named after the type, in
                    // the same folder as the vehicle file.
                    string typeFile = dir + "\\" + profileTypeFilename + ".json";//path of the type file next to the vehicle file
                    
                    // A file is accepted when its license number matches this installation or is
                    // "0".
                    if (licenseNumber == curlicenseNumber || licenseNumber == "0")
                    {
                        bool canImport = false;
                        // The "<None>" type needs no type file; any other type needs the file
                        // beside the vehicle file or already in the type directory.
                        if (profileTypeFilename == "<None>")
                        {
                            canImport = true;
                        }
                        else
                        {
                            canImport = System.IO.File.Exists(typeFile) || System.IO.File.Exists(programDir + "\\" + System.IO.Path.GetFileName(typeFile));
                        }

                        if (canImport)
                        {
                            // Reports whether the view imported the file.
                            Boolean res = m_view.ImportVEH(fullPath);//uses import code and stores if it was successful 
                            if (res)
                            {
                                //copies the type file into the type directory if it is not there yet; "<None>" has none
                                if (profileTypeFilename != "<None>" && !System.IO.File.Exists(programDir + "\\" + System.IO.Path.GetFileName(typeFile)))
                                {
                                    // The copy overwrites, though it is reached only when the
                                    // target does not exist yet.
                                    System.IO.File.Copy(typeFile, programDir + "\\" + System.IO.Path.GetFileName(typeFile), true);
                                }
                                
                                //adds groups to group shortcuts if they were not already there
                                if (!m_types.ContainsKey(profileTypeFilename) && !m_types.ContainsValue(profileTypeFilename))
                                {
                                    // Adds an identity type entry unless the name is already a
                                    // stored name or a translation.
                                    m_types.Add(profileTypeFilename,profileTypeFilename);
                                }
                                // Seeds m_data with the new type, class and region so the indexer
                                // lookups in UpdateVehicleGrid find them.
                                if (!m_data.ContainsKey(profileTypeFilename))
                                {
                                    m_data.Add(profileTypeFilename, profileTypeFilename);
                                }
                                if (!m_data.ContainsKey(className))
                                {
                                    m_data.Add(className, className);
                                }
                                if (!m_data.ContainsKey(regionName))
                                {
                                    m_data.Add(regionName, regionName);
                                }
                            }
                            if (!res)//message prompts
                            {

                                string file = fullPath;//file is the veh file
                                string message = null;
                                // Inside the license check, a mismatch means the file's number is
                                // "0". For example, with the installation at "123" and a file at
                                // "0", a failed import shows the license error text.
                                if (licenseNumber != curlicenseNumber)
                                {
                                    message = CYSAREX.Properties.Resources.ResourceManager.GetString("IMPORT_DB_LICENSE_ERR");
                                }
                                else
                                {
                                    message = CYSAREX.Properties.Resources.ResourceManager.GetString("IMPORT_DB_VEHICLE_ERR");//message is the skipped vehicle
                                }
                                // The message text receives the vehicle file path as its first
                                // format argument.
                                String fullMessage = String.Format(message, file);
                                string caption = CYSAREX.Properties.Resources.ResourceManager.GetString("REVIT_NAME");
                                MessageBox.Show(fullMessage, caption, MessageBoxButton.OK, MessageBoxImage.Warning);

                            }
                        }

                        //No type file
                        if (!m_types.ContainsKey(profileTypeFilename) && !System.IO.File.Exists(programDir + "\\" + System.IO.Path.GetFileName(typeFile)))
                        {
                            // The error text receives the type name, the file path and the file's
                            // folder, in that order.
                            String message = String.Format(CYSAREX.Properties.Resources.ResourceManager.GetString("IMPORT_ERROR"), profileTypeFilename, fullPath, dir);
                            string caption = CYSAREX.Properties.Resources.ResourceManager.GetString("REVIT_NAME");

                            MessageBox.Show(message, caption, MessageBoxButton.OK, MessageBoxImage.Warning);

                        }

                        //these updates the group sections if they were open to whatever you were just on
                        if (m_selected == 0)
                        {
                            m_view.OnGroupByLibraryChecked();
                            UpdateGroupList(m_view.GroupList);
                            m_indexValue = libName;
                            listGroups.SelectedItem = m_indexValue;
                        }
                        if (m_selected == 1)
                        {
                            m_view.OnGroupByTypeChecked();
                            TranslateAndUpdateTypeGroupList(m_view.GroupList);
                            // The list shows translated names, so the type's translation is selected.
                            m_indexValue = m_data.ContainsKey(profileTypeFilename) ? m_data[profileTypeFilename] : profileTypeFilename;
                            listGroups.SelectedItem = m_indexValue;
                        }
                        if (m_selected == 2)
                        {
                            m_view.OnGroupByClassChecked();
                            TranslateAndUpdateClassGroupList(m_view.GroupList);
                            m_indexValue = m_data.ContainsKey(className) ? m_data[className] : className;
                            listGroups.SelectedItem = m_indexValue;
                        }
                        if (m_selected == 3)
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
                            // Selects the group for the current vehicle's part count.
                            m_indexValue = m_numberOfParts.ToString();
                            listGroups.SelectedItem = m_indexValue;
                        }
                        UpdateVehicleGrid(); //focuses on the imported item always
                        // Searches by the imported name and library; if the filtered grid lacks
                        // it, the first row becomes current. With several files, the last accepted
                        // file decides the final selection.
                        SetGridFocusToItem(vehName, libName);

                    }
                    else
                    {
                        // A license mismatch skips only this file; the loop goes on with the next.
                        string message = CYSAREX.Properties.Resources.ResourceManager.GetString("IMPORT_LICENSENUMBER_DB_ERR");
                        string caption = CYSAREX.Properties.Resources.ResourceManager.GetString("REVIT_NAME");
                        MessageBox.Show(message, caption, MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                }
            }
        }
        /// <summary>
        /// Clicked details button event handler.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Routed event args.</param>
        private void ButtonVehicleDetails_Click(object sender, RoutedEventArgs e)
        {
            // Opens modally with this dialog as owner, for the vehicle currently named in the
            // fields.
            VehicleDetails vehicleDetails = new VehicleDetails(m_vehicleName, m_libraryName);
            vehicleDetails.Owner = this;
            vehicleDetails.ShowDialog();
        }
        /// <summary>
        /// Scrolls and sets focus to specific row.
        /// </summary>
        /// <param name="vehicleName"></param>
        /// <param name="libraryName"></param>
        private void SetGridFocusToItem(string vehicleName, string libraryName)
        {
            // Snapshots the current vehicle as the fallback used when the grid has no rows.
            string savedVehicleName = m_vehicleName;
            string savedLibraryName = m_libraryName;
            string savedProfileType = m_profileType;
            string savedProfileTypeFilename = m_profileTypeFilename;
            string savedClassType = m_vehicleClass;
            string savedRegionType = m_vehicleRegion;
            Int32 savedNumberOfParts = m_numberOfParts;
            // Refreshes layout so the rows reflect the newly bound data before the search.
            vehicleGrid.UpdateLayout();
            for (int vehicleIndex = 0; vehicleIndex < vehicleGrid.Items.Count; vehicleIndex++)
            {
                DataRowView drv = (DataRowView)vehicleGrid.Items[vehicleIndex];
                if (drv != null)
                {
                    string name = drv.Row[STR_NAME].ToString();
                    string library = drv.Row[STR_LIBRARY].ToString();
                    // The first row's values replace the snapshot, so a missed search falls back
                    // to that row.
                    if (vehicleIndex == 0)
                    {
                        savedVehicleName = name;
                        savedLibraryName = library;
                        savedProfileType = drv.Row[STR_TYPE].ToString();
                        savedProfileTypeFilename = m_types.FirstOrDefault(x => x.Value == savedProfileType).Key;
                        savedClassType = drv.Row[STR_CLASS].ToString();
                        savedRegionType = drv.Row[STR_REGION].ToString();
                        savedNumberOfParts = Int32.Parse(drv.Row[STR_NUMPARTS].ToString());
                    }
                    // Rows match on the name and library pair, since a name alone may occur in
                    // several libraries.
                    if ((name == vehicleName) && (library == libraryName))
                    {
                        // Selecting the row fires the selection handler, which reads and saves
                        // that row.
                        SetGridFocusToRow(vehicleIndex);
                        UpdateVehicleView();
                        return;
                    }
                }
            }
            // Reached only when no row matches. The first row, if there is one, becomes the
            // current vehicle and is saved.
            if (vehicleGrid.Items.Count > 0)
            {
                // Selecting row 0 fires the selection handler, which sets m_isDataChanged and
                // saves that row; the assignments below then hold the same values.
                SetGridFocusToRow(0);
            }
            m_vehicleName = savedVehicleName;
            m_libraryName = savedLibraryName;
            m_profileType = savedProfileType;
            m_profileTypeFilename = savedProfileTypeFilename;
            m_vehicleClass = savedClassType;
            m_vehicleRegion = savedRegionType;
            m_numberOfParts = (Int32)savedNumberOfParts;
            // With an empty grid no selection fired, so this writes only if a change was already
            // pending.
            SaveCurrentVehicle();
            UpdateVehicleView();
        }
        /// <summary>
        /// Sets focus to specific row.
        /// </summary>
        /// <param name="rowIndex"></param>
        private void SetGridFocusToRow(int rowIndex)
        {
            // Selects and scrolls to the row, then refreshes layout so its container can be
            // generated.
            object item = vehicleGrid.Items[rowIndex];
            vehicleGrid.SelectedItem = item;
            vehicleGrid.ScrollIntoView(item);
            vehicleGrid.UpdateLayout();
            DataGridRow row = (DataGridRow)vehicleGrid.ItemContainerGenerator.
            ContainerFromIndex(rowIndex);
            // ContainerFromIndex gives null when no row container exists, so focus goes to the
            // grid as a whole.
            if (row == null)
            {
                vehicleGrid.Focus();
            }
            else
            {
                // Moves keyboard focus onto the row's next focusable element.
                row.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
            }
        }
        #region window
        /// <summary>
        /// Restores window settings to previously saved settings.
        /// </summary>
        private void RestoreWindowSettings()
        {
            // Reads the monitor count first, because edge clamping applies only to a single
            // screen.
            int screenCount = System.Windows.Forms.SystemInformation.MonitorCount;
            this.Top = CYSAREX.Properties.Settings.Default.VehicleDialogTop;
            this.Left = CYSAREX.Properties.Settings.Default.VehicleDialogLeft;
            this.Width = CYSAREX.Properties.Settings.Default.VehicleDialogWidth;
            this.Height = CYSAREX.Properties.Settings.Default.VehicleDialogHeight;
            this.WindowState = CYSAREX.Properties.Settings.Default.VehicleDialogState;
            if (this.WindowState == WindowState.Minimized)
            {
                // A saved minimized state reopens as normal so the dialog is visible.
                this.WindowState = WindowState.Normal;
            }

            if (screenCount == 1)
            {
                if (this.Top < 0)
                {
                    this.Top = 0;
                }
                // Keeps the window inside the work area. For example, a work area bottom of 1040
                // and a height of 600 give a maximum top of 440, so a saved top of 700 becomes
                // 440.
                double verticalMax = System.Windows.SystemParameters.WorkArea.Bottom - (double)this.Height;
                if (this.Top > verticalMax)
                {
                    this.Top = verticalMax;
                }
                if (this.Left < 0)
                {
                    this.Left = 0;
                }
                double horizontalMax = System.Windows.SystemParameters.WorkArea.Right - this.Width;
                if (this.Left > horizontalMax)
                {
                    this.Left = horizontalMax;
                }
            }

            m_listColumn = GetColumnInfo(vehicleGrid);
            // Saved display indexes are applied by column position; the saved list must not be
            // longer than the grid's column list.
            if (CYSAREX.Properties.Settings.Default.VehicleGridColumnIndexList.Count > 0)
            {
                for (int i = 0; i < CYSAREX.Properties.Settings.Default.VehicleGridColumnIndexList.Count; i++)
                {
                    // Each saved entry must parse as an integer, or int.Parse throws.
                    this.m_listColumn[i].DisplayIndex = int.Parse(CYSAREX.Properties.Settings.Default.VehicleGridColumnIndexList[i]);
                }
            }
        }

        /// <summary>
        /// Copies the grid's columns in collection order, which is not their display order, so each
        /// position stays tied to one column.
        /// </summary>
        private List<System.Windows.Controls.DataGridColumn> GetColumnInfo(System.Windows.Controls.DataGrid grid)
        {
            List<System.Windows.Controls.DataGridColumn> columns = new List<System.Windows.Controls.DataGridColumn>();
            foreach (System.Windows.Controls.DataGridColumn column in grid.Columns)
            {
                columns.Add(column);
            }

            return columns;
        }

        /// <summary>
        /// Window is closing event handler. Saves window state.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Cancelled event args.</param>
        private void OnWindowClosing(object sender, CancelEventArgs e)
        {
            // Closes only the connection that this dialog queried.
            if (m_isSqlCE)
            {
                m_conn.Close();
            }
            else
            {
                m_connSql.Close();
            }

            for (int i = 0; i < m_listColumn.Count; i++)
            {
                // Writes by index into the saved list, so that list must already hold at least as
                // many entries as the grid has columns.
                CYSAREX.Properties.Settings.Default.VehicleGridColumnIndexList[i] = m_listColumn[i].DisplayIndex.ToString();
            }
            //save window size and position
            CYSAREX.Properties.Settings.Default.VehicleDialogTop = this.Top;
            CYSAREX.Properties.Settings.Default.VehicleDialogLeft = this.Left;
            CYSAREX.Properties.Settings.Default.VehicleDialogWidth = this.Width;
            CYSAREX.Properties.Settings.Default.VehicleDialogHeight = this.Height;
            CYSAREX.Properties.Settings.Default.VehicleDialogState = this.WindowState;
            // Persists the column order, placement and window state together.
            CYSAREX.Properties.Settings.Default.Save();

            // After this Instance returns null, and the next GetInstance builds a new window.
            instance = null; //reset private window instance field (used in GetInstance method)
        }
        #endregion window
    }
}
