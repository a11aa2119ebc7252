/*
 * Builds, for one unit of a vehicle assembly, the read-only object that the window's property grid
 * shows. TsVehicle's constructor reads raw values from the native unit and assembly wrappers. It
 * scales lengths by a meters-to-display-unit factor, rounds them, and turns them into strings with
 * 0, 1 or 2 decimals chosen by the document's unit code. Each property carries a localized
 * category and name key, an order number and ReadOnly, and most start hidden. The subclasses only
 * override properties to forward to the base and switch Browsable to true, so each layout that
 * CreateVehicle can pick shows just its own rows.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;

using LocalizationResources;
using System.ComponentModel;

namespace WPF
{
    public partial class VehicleDetails : System.Windows.Window
    {
        /// <summary>
        /// Holds every field of one unit as plain auto-properties, filled once by the constructor
        /// and never recomputed, so showing another unit needs a new instance; CreateVehicle builds
        /// one per selection. Without a subclass it shows only the non-virtual visible body rows
        /// plus lock-to-lock time, steering lock angle and articulation angle.
        /// </summary>
        public class TsVehicle
        {
	        #region Private Fields

            /// <summary>
            /// Read once in the constructor for the unit code that drives string formatting; this
            /// is separate from the displayUnit argument that sets the scale factor.
            /// </summary>
            AtRevitGuiWrapper.CDocumentRef m_document = new AtRevitGuiWrapper.CDocumentRef();
            /// <summary>
            /// Holds -1 only until the constructor reads the document's unit type; every formatting
            /// call passes the value read there.
            /// </summary>
            private int m_displayUnitCode = -1;
	        /// <summary>
	        /// Supplies the meters code, the conversion factor, the rounding precision and the MM,
	        /// CM and Inches codes compared in GetStringWithPrecision.
	        /// </summary>
	        AtRevitGuiWrapper.CUnitConverter m_converter = new AtRevitGuiWrapper.CUnitConverter();

	        #endregion

	        #region Constructor

            /// <summary>
            /// currentUnitIndex 0 is handled as the tractor and any other index as a towed unit.
            /// vehicleData gives assembly-wide values (lock-to-lock time, steering lock angle, part
            /// count) and unitData gives per-unit values. Times and angles are rounded to one
            /// decimal with no unit factor; lengths go through the factor, Math.Round to precision,
            /// then GetStringWithPrecision.
            /// </summary>
            public TsVehicle(AtRevitGuiWrapper.CAsmDetailsRef vehicleData, int currentUnitIndex,
                AtRevitGuiWrapper.CAsmUnitDetailsRef unitData, int displayUnit)
	        {
                // Set the desired unit: convert the meter values to the display unit
                int meters = (int)m_converter.Meters();
                // Converts a value of 1 from the meters code to displayUnit, giving the multiplier
                // applied to every raw length below; with a factor of 1000 and a raw body width of
                // 2.5, BodyWidth is 2500 before rounding.
                double conversion = m_converter.Convert(meters, displayUnit, 1);
                // Decimal places for Math.Round on lengths. The printed digits are then fixed by
                // the document unit code, so a value can be padded, as 12.3 printed with 2
                // decimals reads 12.30, or rounded again, as 12.34 printed with 0 decimals reads
                // 12.
                int precision = m_converter.GetDecimal(displayUnit);
				
				//Get the current Document's unit code
                m_displayUnitCode = m_document.CurrentUnitType();

		        // Rounded to one decimal, then formatted "0.0", so 3.96 becomes 4 and shows as
		        // 4.0; the same holds for the steering lock angle on the next line.
		        LockToLockTime = System.Math.Round(vehicleData.GetLockToLockTime(), 1).ToString("0.0");
		        SteeringLockAngle = System.Math.Round(vehicleData.GetSteeringLockAngle(), 1).ToString("0.0");
		        double articAngle = System.Math.Round(unitData.GetMaxArticulationAngle(), 1);
		        // The tractor at index 0 always shows 0.0, as does any unit with a negative angle.
		        // Otherwise 27.46 rounds to 27.5 and "#0.0" prints 27.5, while 0.04 rounds to 0
		        // and prints 0.0.
		        MaxArticulationAngle = ((currentUnitIndex == 0) || (articAngle < 0)) ? "0.0" : articAngle.ToString("#0.0");

                // Exactly one of the tractor pair and the trailer triple is filled from unitData.
                // The other side gets the NOT_APPLICABLE resource text, so every one of these five
                // strings is assigned on both paths.
                if (currentUnitIndex == 0) //tractor
                {
                    // Type strings are stored exactly as unitData returns them; nothing here maps
                    // or translates them.
                    TractorType = unitData.GetTractorType();
                    TractorSteeringType = unitData.GetTractorSteeringType();
			        TrailerType = CYSAREX.Properties.Resources.NOT_APPLICABLE;
			        TrailerSteeringType = CYSAREX.Properties.Resources.NOT_APPLICABLE;
			        TrailerSteerType = CYSAREX.Properties.Resources.NOT_APPLICABLE;
                }
                else //trailer or semi-trailer
                {
			        TractorType = CYSAREX.Properties.Resources.NOT_APPLICABLE;
			        TractorSteeringType = CYSAREX.Properties.Resources.NOT_APPLICABLE;
			        TrailerType = unitData.GetTrailerType();
			        TrailerSteeringType = unitData.GetTrailerSteeringType();
			        TrailerSteerType = unitData.GetTrailerSteerType();
                }

                // Used only to spot the last unit of the assembly when setting
                // RearAxleCenterToRearConnector.
                int numParts = vehicleData.GetNumberOfParts();

		        // Math.Abs drops the sign of the front-to-pivot distance before scaling, so a raw
		        // -1.2 with a factor of 1 and the two-decimal format shows 1.20.
		        BodyFrontToPivot = GetStringWithPrecision(System.Math.Round((conversion * System.Math.Abs(unitData.GetBodyFrontToPivot())), precision), m_displayUnitCode);
		        // Every length follows the same chain: raw value times conversion, Math.Round to
		        // precision, then GetStringWithPrecision with the document unit code.
		        BodyWidth = GetStringWithPrecision(System.Math.Round((conversion * unitData.GetBodyWidth()), precision), m_displayUnitCode);
		        BodyLength = GetStringWithPrecision(System.Math.Round((conversion * unitData.GetBodyLength()), precision), m_displayUnitCode);
		        BodyWheelBase = GetStringWithPrecision(System.Math.Round((conversion * unitData.GetBodyWheelBase()), precision), m_displayUnitCode);
		        TowbarLength = GetStringWithPrecision(System.Math.Round((conversion * unitData.GetTowbarLength()), precision), m_displayUnitCode);
		        // Counts and axle type strings are copied as returned, with no unit conversion.
		        AxleGroupNumber = unitData.GetAxleGroupNumber();
		        MaxTrackWidth = GetStringWithPrecision(System.Math.Round((conversion * unitData.GetMaxTrackWidth()), precision), m_displayUnitCode);
		        FrontAxleNumber = unitData.GetFrontAxleNumber();
		        FrontTireNumber = unitData.GetFrontTireNumber();
		        FrontAxleType = unitData.GetFrontAxleType();
		        FrontTireSpacing = GetStringWithPrecision(System.Math.Round((conversion * unitData.GetFrontTireSpacing()), precision),m_displayUnitCode);
		        FrontTireDiameter = GetStringWithPrecision(System.Math.Round((conversion * unitData.GetFrontTireDiameter()), precision), m_displayUnitCode);
		        FrontTireWidth = GetStringWithPrecision(System.Math.Round((conversion * unitData.GetFrontTireWidth()), precision), m_displayUnitCode);
		        FrontAxleTrackWidth = GetStringWithPrecision(System.Math.Round((conversion * unitData.GetFrontAxleTrackWidth()), precision), m_displayUnitCode);
		        FrontAxleSpacing = GetStringWithPrecision(System.Math.Round((conversion * unitData.GetFrontAxleSpacing()), precision), m_displayUnitCode);
		        // The front axle group centre-to-rear-connector distance keeps its sign, unlike
		        // the front-to-pivot and rear-connector distances, which pass through Math.Abs.
		        FrontAxleCenterToRearConnector = GetStringWithPrecision(System.Math.Round((conversion * unitData.GetDistanceFrontAxleGroupCenterToRearConnector()), precision), m_displayUnitCode);
		        RearAxleNumber = unitData.GetRearAxleNumber();
		        RearTireNumber = unitData.GetRearTireNumber();
		        RearAxleType = unitData.GetRearAxleType();
		        RearTireSpacing = GetStringWithPrecision(System.Math.Round((conversion * unitData.GetRearTireSpacing()), precision), m_displayUnitCode);
		        RearTireDiameter = GetStringWithPrecision(System.Math.Round((conversion * unitData.GetRearTireDiameter()), precision), m_displayUnitCode);
		        RearTireWidth = GetStringWithPrecision(System.Math.Round((conversion * unitData.GetRearTireWidth()), precision), m_displayUnitCode);
		        RearAxleTrackWidth = GetStringWithPrecision(System.Math.Round((conversion * unitData.GetRearAxleTrackWidth()), precision), m_displayUnitCode);
		        RearAxleSpacing = GetStringWithPrecision(System.Math.Round((conversion * unitData.GetRearAxleSpacing()), precision), m_displayUnitCode);
                
                // The last unit (index numParts - 1, e.g. index 2 of 3 parts) shows zero in its
                // unit's format ("0", "0.0" or "0.00") whatever unitData holds, and other units
                // show the scaled absolute distance. With a one-part assembly numParts is 1, so
                // the tractor at index 0 takes the zero branch.
                if (currentUnitIndex == (numParts - 1))
                    RearAxleCenterToRearConnector = GetStringWithPrecision(System.Math.Round(0.0, precision),m_displayUnitCode); 
                else
				    RearAxleCenterToRearConnector = GetStringWithPrecision(System.Math.Round((conversion * System.Math.Abs(unitData.GetDistanceRearAxleGroupCenterToRearConnector())), precision),m_displayUnitCode);
				
		        // Plain integers taken straight from unitData, with no conversion.
		        RearAxleStart = unitData.GetRearAxleStart();
		        RearAxleFixedNum = unitData.GetRearAxleFixedNum();
	        }

            //Sets decimal points based on the unit type.
            private string GetStringWithPrecision(Double val, int unitCode)
            {                
                // The value arrives already rounded; this step only fixes how many decimals print.
                // For 1234.567 it gives 1235 for the MM code, 1234.6 for CM or Inches, and 1234.57
                // for any other code. ToString uses the current culture, so the decimal separator
                // follows it.
                string unitVal;

                // MM is tested first. Any code matching none of MM, CM or Inches, including the
                // initial -1, falls through to two decimals.
                if (unitCode == m_converter.MM()) // Set 0 precision
                    unitVal = val.ToString("0");
                else if (unitCode == m_converter.CM() || unitCode == m_converter.Inches()) // Set 1 precision
                    unitVal = val.ToString("0.0");
                else // Set 2 precision
                    unitVal = val.ToString("0.00");

                return unitVal;
            }

	        #endregion

	        #region Properties

	        /// <summary>
	        /// All properties below follow one pattern. Category and display name are resource keys
	        /// looked up in the CYSAREX resources, ReadOnly(true) blocks editing in the grid,
	        /// PropertyOrder sorts rows (200s body data, 300s front axle group, 400s rear axle
	        /// group), and Browsable decides visibility. A virtual property marked Browsable(false)
	        /// stays hidden unless a subclass overrides it with Browsable(true).
	        /// </summary>
	        [CategoryLocalizedAttribute(typeof(CYSAREX.Properties.Resources), "BODY_DATA")]
	        [DisplayNameLocalizedAttribute(typeof(CYSAREX.Properties.Resources), "TRACTOR_TYPE")]
	        [ReadOnly(true)]
	        [Browsable(false)]
	        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(200)]
	        public virtual string TractorType { get; set; }

	        /// <summary>
	        /// Tractor-only text. TsTractorF11R11, and through it every tractor class, makes it
	        /// visible; for towed units it holds NOT_APPLICABLE and stays hidden.
	        /// </summary>
	        [CategoryLocalizedAttribute(typeof(CYSAREX.Properties.Resources), "BODY_DATA")]
	        [DisplayNameLocalizedAttribute(typeof(CYSAREX.Properties.Resources), "TRACTOR_STEERING_TYPE")]
	        [ReadOnly(true)]
	        [Browsable(false)]
	        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(204)]
            public virtual string TractorSteeringType { get; set; }

	        /// <summary>
	        /// Made visible by TsTrailerF00R11, and so by every trailer class, since they all
	        /// derive from it.
	        /// </summary>
	        [CategoryLocalizedAttribute(typeof(CYSAREX.Properties.Resources), "BODY_DATA")]
	        [DisplayNameLocalizedAttribute(typeof(CYSAREX.Properties.Resources), "TRAILER_TYPE")]
	        [ReadOnly(true)]
	        [Browsable(false)]
	        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(208)]
            public virtual string TrailerType { get; set; }

	        /// <summary>
	        /// Shown by the same trailer classes as TrailerType; on the tractor it holds
	        /// NOT_APPLICABLE.
	        /// </summary>
	        [CategoryLocalizedAttribute(typeof(CYSAREX.Properties.Resources), "BODY_DATA")]
	        [DisplayNameLocalizedAttribute(typeof(CYSAREX.Properties.Resources), "TRAILER_STEERING_TYPE")]
	        [ReadOnly(true)]
	        [Browsable(false)]
	        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(212)]
            public virtual string TrailerSteeringType { get; set; }

	        /// <summary>
	        /// Filled from GetTrailerSteerType for towed units and set to NOT_APPLICABLE for the
	        /// tractor.
	        /// </summary>
	        [CategoryLocalizedAttribute(typeof(CYSAREX.Properties.Resources), "BODY_DATA")]
	        [DisplayNameLocalizedAttribute(typeof(CYSAREX.Properties.Resources), "TRAILER_STEER_TYPE")]
	        [ReadOnly(true)]
	        [Browsable(false)]
	        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(216)]
            public virtual string TrailerSteerType { get; set; }

	        /// <summary>
	        /// Not virtual and marked Browsable(true), so this row, like body width, length and
	        /// wheelbase, appears for every unit and no subclass can change that.
	        /// </summary>
	        [CategoryLocalizedAttribute(typeof(CYSAREX.Properties.Resources), "BODY_DATA")]
	        [DisplayNameLocalizedAttribute(typeof(CYSAREX.Properties.Resources), "BODY_FRONT")]
	        [ReadOnly(true)]
	        [Browsable(true)]
	        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(224)]
            public string BodyFrontToPivot { get; set; }

	        [CategoryLocalizedAttribute(typeof(CYSAREX.Properties.Resources), "BODY_DATA")]
	        [DisplayNameLocalizedAttribute(typeof(CYSAREX.Properties.Resources), "BODY_WIDTH")]
	        [ReadOnly(true)]
	        [Browsable(true)]
	        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(228)]
            public string BodyWidth { get; set; }

	        [CategoryLocalizedAttribute(typeof(CYSAREX.Properties.Resources), "BODY_DATA")]
	        [DisplayNameLocalizedAttribute(typeof(CYSAREX.Properties.Resources), "BODY_LENGTH")]
	        [ReadOnly(true)]
	        [Browsable(true)]
	        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(232)]
            public string BodyLength { get; set; }

	        /// <summary>
	        /// Order 240 places the wheelbase after BodyLength at 232; the grid uses only the
	        /// relative order of these numbers.
	        /// </summary>
	        [CategoryLocalizedAttribute(typeof(CYSAREX.Properties.Resources), "BODY_DATA")]
	        [DisplayNameLocalizedAttribute(typeof(CYSAREX.Properties.Resources), "WHEELBASE")]
	        [ReadOnly(true)]
	        [Browsable(true)]
	        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(240)]
            public string BodyWheelBase { get; set; }

	        /// <summary>
	        /// Not virtual, so no subclass can override it, and its Browsable(false) applies to
	        /// every layout.
	        /// </summary>
	        [CategoryLocalizedAttribute(typeof(CYSAREX.Properties.Resources), "BODY_DATA")]
	        [DisplayNameLocalizedAttribute(typeof(CYSAREX.Properties.Resources), "TOWBAR_LENGTH")]
	        [ReadOnly(true)]
	        [Browsable(false)]
	        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(256)]
            public string TowbarLength { get; set; }

	        /// <summary>
	        /// Also not virtual; holds the raw axle group count with no conversion.
	        /// </summary>
	        [CategoryLocalizedAttribute(typeof(CYSAREX.Properties.Resources), "BODY_DATA")]
	        [DisplayNameLocalizedAttribute(typeof(CYSAREX.Properties.Resources), "NUMBER_OF_AXLE_GROUPS")]
	        [ReadOnly(true)]
	        [Browsable(false)]
	        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(260)]
            public int AxleGroupNumber { get; set; }

	        [CategoryLocalizedAttribute(typeof(CYSAREX.Properties.Resources), "BODY_DATA")]
	        [DisplayNameLocalizedAttribute(typeof(CYSAREX.Properties.Resources), "MAX_TRACK_WIDTH")]
	        [ReadOnly(true)]
	        [Browsable(false)]
	        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(264)]
            public string MaxTrackWidth { get; set; }

	        /// <summary>
	        /// Visible for every unit and taken from assembly-wide data, so every unit of one
	        /// vehicle shows the same value.
	        /// </summary>
	        [CategoryLocalizedAttribute(typeof(CYSAREX.Properties.Resources), "BODY_DATA")]
	        [DisplayNameLocalizedAttribute(typeof(CYSAREX.Properties.Resources), "LOCK_TO_LOCK_TIME")]
	        [ReadOnly(true)]
	        [Browsable(true)]
	        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(268)]
            public string LockToLockTime { get; set; }

	        /// <summary>
	        /// Assembly-wide like lock-to-lock time and rounded to one decimal.
	        /// </summary>
	        [CategoryLocalizedAttribute(typeof(CYSAREX.Properties.Resources), "BODY_DATA")]
	        [DisplayNameLocalizedAttribute(typeof(CYSAREX.Properties.Resources), "STEERING_LOCK_ANGLE")]
	        [ReadOnly(true)]
	        [Browsable(true)]
	        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(272)]
            public string SteeringLockAngle { get; set; }

	        /// <summary>
	        /// Per-unit value that reads 0.0 on the tractor, as set in the constructor.
	        /// </summary>
	        [CategoryLocalizedAttribute(typeof(CYSAREX.Properties.Resources), "BODY_DATA")]
	        [DisplayNameLocalizedAttribute(typeof(CYSAREX.Properties.Resources), "MAX_ARTIC_ANGLE")]
	        [ReadOnly(true)]
	        [Browsable(true)]
	        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(276)]
            public string MaxArticulationAngle { get; set; }

	        /// <summary>
	        /// The front axle group rows (orders 300 to 336) are all virtual and hidden here.
	        /// TsTractorF11R11 and TsTrailerF11R11 expose the counts, type, diameter, width, track
	        /// width and connector distance, and narrower subclasses add the spacing rows.
	        /// </summary>
	        [CategoryLocalizedAttribute(typeof(CYSAREX.Properties.Resources), "FRONT_AXLE_GROUP")]
	        [DisplayNameLocalizedAttribute(typeof(CYSAREX.Properties.Resources), "NUMBER_OF_FRONT_AXLES")]
	        [ReadOnly(true)]
	        [Browsable(false)]
	        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(300)]
            public virtual int FrontAxleNumber { get; set; }

	        /// <summary>
	        /// CreateVehicle compares this count with 2 to choose between classes that hide or show
	        /// FrontTireSpacing.
	        /// </summary>
	        [CategoryLocalizedAttribute(typeof(CYSAREX.Properties.Resources), "FRONT_AXLE_GROUP")]
	        [DisplayNameLocalizedAttribute(typeof(CYSAREX.Properties.Resources), "NUMBER_OF_FRONT_TIRES_PER_AXLE")]
	        [ReadOnly(true)]
	        [Browsable(false)]
	        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(304)]
            public virtual int FrontTireNumber { get; set; }

	        /// <summary>
	        /// Axle type text copied unchanged from unitData.
	        /// </summary>
	        [CategoryLocalizedAttribute(typeof(CYSAREX.Properties.Resources), "FRONT_AXLE_GROUP")]
	        [DisplayNameLocalizedAttribute(typeof(CYSAREX.Properties.Resources), "FRONT_AXLE_TYPE")]
	        [ReadOnly(true)]
	        [Browsable(false)]
	        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(308)]
            public virtual string FrontAxleType { get; set; }

	        /// <summary>
	        /// Shown only by the classes that CreateVehicle picks when the front tire count is
	        /// above 2.
	        /// </summary>
	        [CategoryLocalizedAttribute(typeof(CYSAREX.Properties.Resources), "FRONT_AXLE_GROUP")]
	        [DisplayNameLocalizedAttribute(typeof(CYSAREX.Properties.Resources), "FRONT_TIRE_SPACING")]
	        [ReadOnly(true)]
	        [Browsable(false)]
	        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(312)]
            public virtual string FrontTireSpacing { get; set; }

	        /// <summary>
	        /// Diameter, width and track width rows are visible in every class that exposes a front
	        /// group.
	        /// </summary>
	        [CategoryLocalizedAttribute(typeof(CYSAREX.Properties.Resources), "FRONT_AXLE_GROUP")]
	        [DisplayNameLocalizedAttribute(typeof(CYSAREX.Properties.Resources), "FRONT_TIRE_DIAMETER")]
	        [ReadOnly(true)]
	        [Browsable(false)]
	        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(316)]
            public virtual string FrontTireDiameter { get; set; }

	        [CategoryLocalizedAttribute(typeof(CYSAREX.Properties.Resources), "FRONT_AXLE_GROUP")]
	        [DisplayNameLocalizedAttribute(typeof(CYSAREX.Properties.Resources), "FRONT_TIRE_WIDTH")]
	        [ReadOnly(true)]
	        [Browsable(false)]
	        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(320)]
            public virtual string FrontTireWidth { get; set; }

	        [CategoryLocalizedAttribute(typeof(CYSAREX.Properties.Resources), "FRONT_AXLE_GROUP")]
	        [DisplayNameLocalizedAttribute(typeof(CYSAREX.Properties.Resources), "FRONT_TRACK_WIDTH")]
	        [ReadOnly(true)]
	        [Browsable(false)]
	        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(324)]
            public virtual string FrontAxleTrackWidth { get; set; }

	        /// <summary>
	        /// Shown only by the classes that CreateVehicle picks when the front axle count is
	        /// above 1.
	        /// </summary>
	        [CategoryLocalizedAttribute(typeof(CYSAREX.Properties.Resources), "FRONT_AXLE_GROUP")]
	        [DisplayNameLocalizedAttribute(typeof(CYSAREX.Properties.Resources), "FRONT_AXLE_SPACING")]
	        [ReadOnly(true)]
	        [Browsable(false)]
	        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(328)]
            public virtual string FrontAxleSpacing { get; set; }

	        /// <summary>
	        /// Keeps its signed value, unlike the rear connector distance.
	        /// </summary>
	        [CategoryLocalizedAttribute(typeof(CYSAREX.Properties.Resources), "FRONT_AXLE_GROUP")]
	        [DisplayNameLocalizedAttribute(typeof(CYSAREX.Properties.Resources), "FRONT_AXLE_GROUP_CENTER_TO_REAR_CONN")]
	        [ReadOnly(true)]
	        [Browsable(false)]
	        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(336)]
            public virtual string FrontAxleCenterToRearConnector { get; set; }

	        /// <summary>
	        /// The rear group rows run from order 400 to 444. TsTractorF11R11 and TsTrailerF00R11
	        /// expose the counts, type, diameter, width, track width and connector distance for
	        /// every layout.
	        /// </summary>
	        [CategoryLocalizedAttribute(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_GROUP")]
	        [DisplayNameLocalizedAttribute(typeof(CYSAREX.Properties.Resources), "NUMBER_OF_REAR_AXLES")]
	        [ReadOnly(true)]
	        [Browsable(false)]
	        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(400)]
            public virtual int RearAxleNumber { get; set; }

	        /// <summary>
	        /// CreateVehicle compares this count with 2 to decide whether RearTireSpacing is shown.
	        /// </summary>
	        [CategoryLocalizedAttribute(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_GROUP")]
	        [DisplayNameLocalizedAttribute(typeof(CYSAREX.Properties.Resources), "NUMBER_OF_REAR_TIRES_PER_AXLE")]
	        [ReadOnly(true)]
	        [Browsable(false)]
	        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(404)]
            public virtual int RearTireNumber { get; set; }

	        [CategoryLocalizedAttribute(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_GROUP")]
	        [DisplayNameLocalizedAttribute(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_TYPE")]
	        [ReadOnly(true)]
	        [Browsable(false)]
	        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(408)]
            public virtual string RearAxleType { get; set; }

	        /// <summary>
	        /// Shown only by the classes picked when the rear tire count is above 2.
	        /// </summary>
	        [CategoryLocalizedAttribute(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_GROUP")]
	        [DisplayNameLocalizedAttribute(typeof(CYSAREX.Properties.Resources), "REAR_TIRE_SPACING")]
	        [ReadOnly(true)]
	        [Browsable(false)]
	        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(412)]
            public virtual string RearTireSpacing { get; set; }

	        /// <summary>
	        /// Visible in every tractor and trailer class through the overrides in their base
	        /// classes.
	        /// </summary>
	        [CategoryLocalizedAttribute(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_GROUP")]
	        [DisplayNameLocalizedAttribute(typeof(CYSAREX.Properties.Resources), "REAR_TIRE_DIAMETER")]
	        [ReadOnly(true)]
	        [Browsable(false)]
	        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(416)]
            public virtual string RearTireDiameter { get; set; }

	        [CategoryLocalizedAttribute(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_GROUP")]
	        [DisplayNameLocalizedAttribute(typeof(CYSAREX.Properties.Resources), "REAR_TIRE_WIDTH")]
	        [ReadOnly(true)]
	        [Browsable(false)]
	        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(420)]
            public virtual string RearTireWidth { get; set; }

	        [CategoryLocalizedAttribute(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_GROUP")]
	        [DisplayNameLocalizedAttribute(typeof(CYSAREX.Properties.Resources), "REAR_TRACK_WIDTH")]
	        [ReadOnly(true)]
	        [Browsable(false)]
	        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(424)]
            public virtual string RearAxleTrackWidth { get; set; }

	        /// <summary>
	        /// Shown only by the classes picked when the rear axle count is above 1.
	        /// </summary>
	        [CategoryLocalizedAttribute(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_GROUP")]
	        [DisplayNameLocalizedAttribute(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_SPACING")]
	        [ReadOnly(true)]
	        [Browsable(false)]
	        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(428)]
            public virtual string RearAxleSpacing { get; set; }

	        /// <summary>
	        /// Reads zero, in the unit's format, for the last unit of the assembly.
	        /// </summary>
	        [CategoryLocalizedAttribute(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_GROUP")]
	        [DisplayNameLocalizedAttribute(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_GROUP_CENTER_TO_REAR_CONN")]
	        [ReadOnly(true)]
	        [Browsable(false)]
	        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(436)]
            public virtual string RearAxleCenterToRearConnector { get; set; }

	        /// <summary>
	        /// Integer copied from unitData with no conversion.
	        /// </summary>
	        [CategoryLocalizedAttribute(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_GROUP")]
	        [DisplayNameLocalizedAttribute(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_START")]
	        [ReadOnly(true)]
	        [Browsable(false)]
	        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(440)]
            public virtual int RearAxleStart { get; set; }

	        [CategoryLocalizedAttribute(typeof(CYSAREX.Properties.Resources), "REAR_AXLE_GROUP")]
	        [DisplayNameLocalizedAttribute(typeof(CYSAREX.Properties.Resources), "REAR_FIXED_NUMBER")]
	        [ReadOnly(true)]
	        [Browsable(false)]
	        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(444)]
            public virtual int RearAxleFixedNum { get; set; }

	        #endregion
        };//end class TsVehicle

        /// <summary>
        /// Base of all tractor classes. CreateVehicle picks it for unit 0 with one front axle of
        /// two tires and one rear axle of two tires. Each override only forwards to the base
        /// auto-property, so its one effect is its Browsable(true) attribute, which the grid reads
        /// in place of the base's Browsable(false). Category, name, order and ReadOnly still come
        /// from the base declaration. Spacing rows stay hidden in this class.
        /// </summary>
        public class TsTractorF11R11 : TsVehicle
        {
	        /// <summary>
	        /// This pattern repeats for every override below: get and set pass straight to the
	        /// base, so the value stored by the constructor is unchanged, and removing an override
	        /// hides the row again.
	        /// </summary>
	        [Browsable(true)]
	        public override string TractorType
	        {
		        set { base.TractorType = value; }
		        get { return base.TractorType; }
	        }

	        [Browsable(true)]
	        public override string TractorSteeringType
	        {
		        set { base.TractorSteeringType = value; }
		        get { return base.TractorSteeringType; }
	        }

	        [Browsable(true)]
	        public override int FrontAxleNumber
	        {
		        set { base.FrontAxleNumber = value; }
		        get { return base.FrontAxleNumber; }
	        }

	        [Browsable(true)]
	        public override int FrontTireNumber
	        {
		        set { base.FrontTireNumber = value; }
		        get { return base.FrontTireNumber; }
	        }

	        [Browsable(true)]
	        public override string FrontAxleType
	        {
		        set { base.FrontAxleType = value; }
		        get { return base.FrontAxleType; }
	        }

	        [Browsable(true)]
	        public override string FrontTireDiameter
	        {
		        set { base.FrontTireDiameter = value; }
		        get { return base.FrontTireDiameter; }
	        }

	        [Browsable(true)]
	        public override string FrontTireWidth
	        {
		        set { base.FrontTireWidth = value; }
		        get { return base.FrontTireWidth; }
	        }

	        [Browsable(true)]
	        public override string FrontAxleTrackWidth
	        {
		        set { base.FrontAxleTrackWidth = value; }
		        get { return base.FrontAxleTrackWidth; }
	        }

	        [Browsable(true)]
	        public override string FrontAxleCenterToRearConnector
	        {
		        set { base.FrontAxleCenterToRearConnector = value; }
		        get { return base.FrontAxleCenterToRearConnector; }
	        }

	        [Browsable(true)]
	        public override int RearAxleNumber
	        {
		        set { base.RearAxleNumber = value; }
		        get { return base.RearAxleNumber; }
	        }

	        [Browsable(true)]
	        public override int RearTireNumber
	        {
		        set { base.RearTireNumber = value; }
		        get { return base.RearTireNumber; }
	        }

	        [Browsable(true)]
	        public override string RearAxleType
	        {
		        set { base.RearAxleType = value; }
		        get { return base.RearAxleType; }
	        }

	        [Browsable(true)]
	        public override string RearTireDiameter
	        {
		        set { base.RearTireDiameter = value; }
		        get { return base.RearTireDiameter; }
	        }

	        [Browsable(true)]
	        public override string RearTireWidth
	        {
		        set { base.RearTireWidth = value; }
		        get { return base.RearTireWidth; }
	        }

	        [Browsable(true)]
	        public override string RearAxleTrackWidth
	        {
		        set { base.RearAxleTrackWidth = value; }
		        get { return base.RearAxleTrackWidth; }
	        }

	        [Browsable(true)]
	        public override string RearAxleCenterToRearConnector
	        {
		        set { base.RearAxleCenterToRearConnector = value; }
		        get { return base.RearAxleCenterToRearConnector; }
	        }

	        //CONSTRUCTOR
	        public TsTractorF11R11(AtRevitGuiWrapper.CAsmDetailsRef vehicleData, int currentUnitIndex,
                AtRevitGuiWrapper.CAsmUnitDetailsRef unitData, int displayUnit)  
		        : base(vehicleData, currentUnitIndex, unitData, displayUnit) { }
        };//end class

        /// <summary>
        /// Picked for unit 0 with one front axle of two tires and one rear axle of more than two
        /// tires; adds RearTireSpacing to TsTractorF11R11.
        /// </summary>
        public class TsTractorF11R12 : TsTractorF11R11
        {
	        [Browsable(true)]
	        public override string RearTireSpacing
	        {
		        set { base.RearTireSpacing = value; }
		        get { return base.RearTireSpacing; }
	        }
	        //CONSTRUCTOR
	        public TsTractorF11R12(AtRevitGuiWrapper.CAsmDetailsRef vehicleData, int currentUnitIndex,
                AtRevitGuiWrapper.CAsmUnitDetailsRef unitData, int displayUnit) 
		        : base(vehicleData, currentUnitIndex, unitData, displayUnit) { }
        };//end class

        /// <summary>
        /// Picked for one front axle of two tires and more than one rear axle of two tires; adds
        /// RearAxleSpacing.
        /// </summary>
        public class TsTractorF11R21 : TsTractorF11R11
        {
	        [Browsable(true)]
	        public override string RearAxleSpacing
	        {
		        set { base.RearAxleSpacing = value; }
		        get { return base.RearAxleSpacing; }
	        }
	        //CONSTRUCTOR
	        public TsTractorF11R21(AtRevitGuiWrapper.CAsmDetailsRef vehicleData, int currentUnitIndex,
                AtRevitGuiWrapper.CAsmUnitDetailsRef unitData, int displayUnit) 
		        : base(vehicleData, currentUnitIndex, unitData, displayUnit) { }
        };//end class

        /// <summary>
        /// Picked for one front axle of two tires and more than one rear axle of more than two
        /// tires, and shows both rear spacing rows. It derives straight from TsTractorF11R11, as
        /// every tractor class does, so each spacing override is repeated here rather than
        /// inherited.
        /// </summary>
        public class TsTractorF11R22 : TsTractorF11R11
        {
	        [Browsable(true)]
	        public override string RearAxleSpacing
	        {
		        set { base.RearAxleSpacing = value; }
		        get { return base.RearAxleSpacing; }
	        }
	        [Browsable(true)]
	        public override string RearTireSpacing
	        {
		        set { base.RearTireSpacing = value; }
		        get { return base.RearTireSpacing; }
	        }

	        //CONSTRUCTOR
	        public TsTractorF11R22(AtRevitGuiWrapper.CAsmDetailsRef vehicleData, int currentUnitIndex,
                AtRevitGuiWrapper.CAsmUnitDetailsRef unitData, int displayUnit) 
		        : base(vehicleData, currentUnitIndex, unitData, displayUnit) { }
        };//end class

        /// <summary>
        /// CreateVehicle picks this class when there is one front axle with more than two tyres, so
        /// it exposes FrontTireSpacing, as TsTrailerF12R11 does for the same layout.
        /// </summary>
        public class TsTractorF12R11 : TsTractorF11R11
        {
	        /// <summary>
	        /// The rear side matches TsTractorF11R11: one rear axle with two tires and no rear
	        /// spacing rows.
	        /// </summary>
	        [Browsable(true)]
	        public override string FrontTireSpacing
	        {
		        set { base.FrontTireSpacing = value; }
		        get { return base.FrontTireSpacing; }
	        }
	        //CONSTRUCTOR
	        public TsTractorF12R11(AtRevitGuiWrapper.CAsmDetailsRef vehicleData, int currentUnitIndex,
                AtRevitGuiWrapper.CAsmUnitDetailsRef unitData, int displayUnit) 
		        : base(vehicleData, currentUnitIndex, unitData, displayUnit) { }
        };//end class

        /// <summary>
        /// Picked for one front axle of more than two tires and one rear axle of more than two
        /// tires; shows both tire spacing rows.
        /// </summary>
        public class TsTractorF12R12 : TsTractorF11R11
        {
	        [Browsable(true)]
	        public override string RearTireSpacing
	        {
		        set { base.RearTireSpacing = value; }
		        get { return base.RearTireSpacing; }
	        }
	        [Browsable(true)]
	        public override string FrontTireSpacing
	        {
		        set { base.FrontTireSpacing = value; }
		        get { return base.FrontTireSpacing; }
	        }
	        //CONSTRUCTOR
	        public TsTractorF12R12(AtRevitGuiWrapper.CAsmDetailsRef vehicleData, int currentUnitIndex,
                AtRevitGuiWrapper.CAsmUnitDetailsRef unitData, int displayUnit) 
		        : base(vehicleData, currentUnitIndex, unitData, displayUnit) { }
        };//end class

        /// <summary>
        /// Picked for one front axle of more than two tires and more than one rear axle of two
        /// tires; shows front tire spacing plus rear axle spacing.
        /// </summary>
        public class TsTractorF12R21 : TsTractorF11R11
        {
	        [Browsable(true)]
	        public override string FrontTireSpacing
	        {
		        set { base.FrontTireSpacing = value; }
		        get { return base.FrontTireSpacing; }
	        }
	        [Browsable(true)]
	        public override string RearAxleSpacing
	        {
		        set { base.RearAxleSpacing = value; }
		        get { return base.RearAxleSpacing; }
	        }
	        //CONSTRUCTOR
	        public TsTractorF12R21(AtRevitGuiWrapper.CAsmDetailsRef vehicleData, int currentUnitIndex,
                AtRevitGuiWrapper.CAsmUnitDetailsRef unitData, int displayUnit) 
		        : base(vehicleData, currentUnitIndex, unitData, displayUnit) { }
        };//end class

        /// <summary>
        /// Picked for one front axle of more than two tires and more than one rear axle of more
        /// than two tires; shows front tire spacing plus both rear spacing rows.
        /// </summary>
        public class TsTractorF12R22 : TsTractorF11R11
        {
	        [Browsable(true)]
	        public override string FrontTireSpacing
	        {
		        set { base.FrontTireSpacing = value; }
		        get { return base.FrontTireSpacing; }
	        }
	        [Browsable(true)]
	        public override string RearAxleSpacing
	        {
		        set { base.RearAxleSpacing = value; }
		        get { return base.RearAxleSpacing; }
	        }
	        [Browsable(true)]
	        public override string RearTireSpacing
	        {
		        set { base.RearTireSpacing = value; }
		        get { return base.RearTireSpacing; }
	        }

	        //CONSTRUCTOR
	        public TsTractorF12R22(AtRevitGuiWrapper.CAsmDetailsRef vehicleData, int currentUnitIndex,
                AtRevitGuiWrapper.CAsmUnitDetailsRef unitData, int displayUnit) 
		        : base(vehicleData, currentUnitIndex, unitData, displayUnit) { }
        };//end class

        /// <summary>
        /// Picked for unit 0 with more than one front axle of two tires and one rear axle of two
        /// tires; adds only FrontAxleSpacing.
        /// </summary>
        public class TsTractorF21R11 : TsTractorF11R11
        {
	        [Browsable(true)]
	        public override string FrontAxleSpacing
	        {
		        set { base.FrontAxleSpacing = value; }
		        get { return base.FrontAxleSpacing; }
	        }
	        //CONSTRUCTOR
	        public TsTractorF21R11(AtRevitGuiWrapper.CAsmDetailsRef vehicleData, int currentUnitIndex,
                AtRevitGuiWrapper.CAsmUnitDetailsRef unitData, int displayUnit) 
		        : base(vehicleData, currentUnitIndex, unitData, displayUnit) { }
        };//end class

        /// <summary>
        /// Several front axles with two tires and one rear axle of more than two tires; shows front
        /// axle spacing plus rear tire spacing.
        /// </summary>
        public class TsTractorF21R12 : TsTractorF11R11
        {
	        [Browsable(true)]
	        public override string FrontAxleSpacing
	        {
		        set { base.FrontAxleSpacing = value; }
		        get { return base.FrontAxleSpacing; }
	        }

	        [Browsable(true)]
	        public override string RearTireSpacing
	        {
		        set { base.RearTireSpacing = value; }
		        get { return base.RearTireSpacing; }
	        }
	        //CONSTRUCTOR
	        public TsTractorF21R12(AtRevitGuiWrapper.CAsmDetailsRef vehicleData, int currentUnitIndex,
                AtRevitGuiWrapper.CAsmUnitDetailsRef unitData, int displayUnit) 
		        : base(vehicleData, currentUnitIndex, unitData, displayUnit) { }
        };//end class

        /// <summary>
        /// Several front axles with two tires and several rear axles with two tires; shows front
        /// axle spacing plus rear axle spacing.
        /// </summary>
        public class TsTractorF21R21 : TsTractorF11R11
        {
	        [Browsable(true)]
	        public override string FrontAxleSpacing
	        {
		        set { base.FrontAxleSpacing = value; }
		        get { return base.FrontAxleSpacing; }
	        }
	        [Browsable(true)]
	        public override string RearAxleSpacing
	        {
		        set { base.RearAxleSpacing = value; }
		        get { return base.RearAxleSpacing; }
	        }
	        //CONSTRUCTOR
	        public TsTractorF21R21(AtRevitGuiWrapper.CAsmDetailsRef vehicleData, int currentUnitIndex,
                AtRevitGuiWrapper.CAsmUnitDetailsRef unitData, int displayUnit) 
		        : base(vehicleData, currentUnitIndex, unitData, displayUnit) { }
        };//end class

        /// <summary>
        /// Several front axles with two tires and several rear axles with more than two tires;
        /// shows front axle spacing plus both rear spacing rows.
        /// </summary>
        public class TsTractorF21R22 : TsTractorF11R11
        {
	        [Browsable(true)]
	        public override string FrontAxleSpacing
	        {
		        set { base.FrontAxleSpacing = value; }
		        get { return base.FrontAxleSpacing; }
	        }
	        [Browsable(true)]
	        public override string RearAxleSpacing
	        {
		        set { base.RearAxleSpacing = value; }
		        get { return base.RearAxleSpacing; }
	        }
	        [Browsable(true)]
	        public override string RearTireSpacing
	        {
		        set { base.RearTireSpacing = value; }
		        get { return base.RearTireSpacing; }
	        }

	        //CONSTRUCTOR
	        public TsTractorF21R22(AtRevitGuiWrapper.CAsmDetailsRef vehicleData, int currentUnitIndex,
                AtRevitGuiWrapper.CAsmUnitDetailsRef unitData, int displayUnit)
		        : base(vehicleData, currentUnitIndex, unitData, displayUnit) { }
        };//end class

        /// <summary>
        /// More than one front axle with more than two tires and one rear axle of two tires; shows
        /// both front spacing rows and no rear spacing.
        /// </summary>
        public class TsTractorF22R11 : TsTractorF11R11
        {
	        [Browsable(true)]
	        public override string FrontAxleSpacing
	        {
		        set { base.FrontAxleSpacing = value; }
		        get { return base.FrontAxleSpacing; }
	        }
	        [Browsable(true)]
	        public override string FrontTireSpacing
	        {
		        set { base.FrontTireSpacing = value; }
		        get { return base.FrontTireSpacing; }
	        }
	        //CONSTRUCTOR
	        public TsTractorF22R11(AtRevitGuiWrapper.CAsmDetailsRef vehicleData, int currentUnitIndex,
                AtRevitGuiWrapper.CAsmUnitDetailsRef unitData, int displayUnit)
		        : base(vehicleData, currentUnitIndex, unitData, displayUnit) { }
        };//end class

        /// <summary>
        /// Shows both front spacing rows plus rear tire spacing, for one rear axle of more than two
        /// tires.
        /// </summary>
        public class TsTractorF22R12 : TsTractorF11R11
        {
	        [Browsable(true)]
	        public override string FrontAxleSpacing
	        {
		        set { base.FrontAxleSpacing = value; }
		        get { return base.FrontAxleSpacing; }
	        }
	        [Browsable(true)]
	        public override string FrontTireSpacing
	        {
		        set { base.FrontTireSpacing = value; }
		        get { return base.FrontTireSpacing; }
	        }
	        [Browsable(true)]
	        public override string RearTireSpacing
	        {
		        set { base.RearTireSpacing = value; }
		        get { return base.RearTireSpacing; }
	        }
	        //CONSTRUCTOR
	        public TsTractorF22R12(AtRevitGuiWrapper.CAsmDetailsRef vehicleData, int currentUnitIndex,
                AtRevitGuiWrapper.CAsmUnitDetailsRef unitData, int displayUnit)
		        : base(vehicleData, currentUnitIndex, unitData, displayUnit) { }
        };//end class

        /// <summary>
        /// Shows both front spacing rows plus rear axle spacing, for several rear axles of two
        /// tires.
        /// </summary>
        public class TsTractorF22R21 : TsTractorF11R11
        {
	        [Browsable(true)]
	        public override string FrontAxleSpacing
	        {
		        set { base.FrontAxleSpacing = value; }
		        get { return base.FrontAxleSpacing; }
	        }
	        [Browsable(true)]
	        public override string FrontTireSpacing
	        {
		        set { base.FrontTireSpacing = value; }
		        get { return base.FrontTireSpacing; }
	        }
	        [Browsable(true)]
	        public override string RearAxleSpacing
	        {
		        set { base.RearAxleSpacing = value; }
		        get { return base.RearAxleSpacing; }
	        }
	        //CONSTRUCTOR
	        public TsTractorF22R21(AtRevitGuiWrapper.CAsmDetailsRef vehicleData, int currentUnitIndex,
                AtRevitGuiWrapper.CAsmUnitDetailsRef unitData, int displayUnit) 
		        : base(vehicleData, currentUnitIndex, unitData, displayUnit) { }
        };//end class

        /// <summary>
        /// Shows all four spacing rows; picked when both axle groups have more than one axle and
        /// more than two tires.
        /// </summary>
        public class TsTractorF22R22 : TsTractorF11R11
        {
	        [Browsable(true)]
	        public override string FrontAxleSpacing
	        {
		        set { base.FrontAxleSpacing = value; }
		        get { return base.FrontAxleSpacing; }
	        }
	        [Browsable(true)]
	        public override string FrontTireSpacing
	        {
		        set { base.FrontTireSpacing = value; }
		        get { return base.FrontTireSpacing; }
	        }
	        [Browsable(true)]
	        public override string RearAxleSpacing
	        {
		        set { base.RearAxleSpacing = value; }
		        get { return base.RearAxleSpacing; }
	        }
	        [Browsable(true)]
	        public override string RearTireSpacing
	        {
		        set { base.RearTireSpacing = value; }
		        get { return base.RearTireSpacing; }
	        }

	        //CONSTRUCTOR
	        public TsTractorF22R22(AtRevitGuiWrapper.CAsmDetailsRef vehicleData, int currentUnitIndex,
                AtRevitGuiWrapper.CAsmUnitDetailsRef unitData, int displayUnit)
		        : base(vehicleData, currentUnitIndex, unitData, displayUnit) { }
        };//end class

        /// <summary>
        /// Base of all trailer classes. CreateVehicle picks it for any unit after index 0 that has
        /// a front axle count of 0 and one rear axle with two tires. It exposes trailer type,
        /// trailer steering type and the rear rows common to every layout. Front rows stay hidden,
        /// as does TractorType, which holds NOT_APPLICABLE here.
        /// </summary>
        public class TsTrailerF00R11 : TsVehicle
        {
	        /// <summary>
	        /// Same pass-through pattern as the tractor overrides; only the Browsable(true) differs
	        /// from the base.
	        /// </summary>
	        [Browsable(true)]
	        public override string TrailerType
	        {
		        set { base.TrailerType = value; }
		        get { return base.TrailerType; }
	        }

	        [Browsable(true)]
	        public override string TrailerSteeringType
	        {
		        set { base.TrailerSteeringType = value; }
		        get { return base.TrailerSteeringType; }
	        }

	        [Browsable(true)]
	        public override int RearAxleNumber
	        {
		        set { base.RearAxleNumber = value; }
		        get { return base.RearAxleNumber; }
	        }

	        [Browsable(true)]
	        public override int RearTireNumber
	        {
		        set { base.RearTireNumber = value; }
		        get { return base.RearTireNumber; }
	        }

	        [Browsable(true)]
	        public override string RearAxleType
	        {
		        set { base.RearAxleType = value; }
		        get { return base.RearAxleType; }
	        }

	        [Browsable(true)]
	        public override string RearTireDiameter
	        {
		        set { base.RearTireDiameter = value; }
		        get { return base.RearTireDiameter; }
	        }

	        [Browsable(true)]
	        public override string RearTireWidth
	        {
		        set { base.RearTireWidth = value; }
		        get { return base.RearTireWidth; }
	        }

	        [Browsable(true)]
	        public override string RearAxleTrackWidth
	        {
		        set { base.RearAxleTrackWidth = value; }
		        get { return base.RearAxleTrackWidth; }
	        }

	        [Browsable(true)]
	        public override string RearAxleCenterToRearConnector
	        {
		        set { base.RearAxleCenterToRearConnector = value; }
		        get { return base.RearAxleCenterToRearConnector; }
	        }

	        //CONSTRUCTOR
	        public TsTrailerF00R11(AtRevitGuiWrapper.CAsmDetailsRef vehicleData, int currentUnitIndex,
                AtRevitGuiWrapper.CAsmUnitDetailsRef unitData, int displayUnit)
		        : base(vehicleData, currentUnitIndex, unitData, displayUnit) { }
        };//end class

        /// <summary>
        /// Front axle count 0 and one rear axle of more than two tires; adds RearTireSpacing.
        /// </summary>
        public class TsTrailerF00R12 : TsTrailerF00R11
        {
	        //ATTRIBUTE
	        [Browsable(true)]
	        public override string RearTireSpacing
	        {
		        set { base.RearTireSpacing = value; }
		        get { return base.RearTireSpacing; }
	        }
	        //CONSTRUCTOR
            public TsTrailerF00R12(AtRevitGuiWrapper.CAsmDetailsRef vehicleData, int currentUnitIndex,
                AtRevitGuiWrapper.CAsmUnitDetailsRef unitData, int displayUnit)
		        : base(vehicleData, currentUnitIndex, unitData, displayUnit) { }
        };//end class

        /// <summary>
        /// Front axle count 0 and more than one rear axle of two tires; adds RearAxleSpacing.
        /// </summary>
        public class TsTrailerF00R21 : TsTrailerF00R11
        {
	        [Browsable(true)]
	        public override string RearAxleSpacing
	        {
		        set { base.RearAxleSpacing = value; }
		        get { return base.RearAxleSpacing; }
	        }
	        //CONSTRUCTOR
	        public TsTrailerF00R21(AtRevitGuiWrapper.CAsmDetailsRef vehicleData, int currentUnitIndex,
                AtRevitGuiWrapper.CAsmUnitDetailsRef unitData, int displayUnit)
		        : base(vehicleData, currentUnitIndex, unitData, displayUnit) { }
        };//end class

        /// <summary>
        /// Front axle count 0 and more than one rear axle of more than two tires; adds both rear
        /// spacing rows.
        /// </summary>
        public class TsTrailerF00R22 : TsTrailerF00R11
        {
	        [Browsable(true)]
	        public override string RearAxleSpacing
	        {
		        set { base.RearAxleSpacing = value; }
		        get { return base.RearAxleSpacing; }
	        }
	        [Browsable(true)]
	        public override string RearTireSpacing
	        {
		        set { base.RearTireSpacing = value; }
		        get { return base.RearTireSpacing; }
	        }
	        //CONSTRUCTOR
	        public TsTrailerF00R22(AtRevitGuiWrapper.CAsmDetailsRef vehicleData, int currentUnitIndex,
                AtRevitGuiWrapper.CAsmUnitDetailsRef unitData, int displayUnit)
		        : base(vehicleData, currentUnitIndex, unitData, displayUnit) { }
        };//end class

        /// <summary>
        /// Picked for a towed unit with one front axle of two tires and one rear axle of two tires.
        /// Because it derives from TsTrailerF00R11, the trailer and rear rows stay visible, and it
        /// adds the front rows shared by every front layout. Every trailer class with a front group
        /// chains back to this one.
        /// </summary>
        public class TsTrailerF11R11 : TsTrailerF00R11
        {
	        [Browsable(true)]
	        public override int FrontAxleNumber
	        {
		        set { base.FrontAxleNumber = value; }
		        get { return base.FrontAxleNumber; }
	        }

	        [Browsable(true)]
	        public override int FrontTireNumber
	        {
		        set { base.FrontTireNumber = value; }
		        get { return base.FrontTireNumber; }
	        }

	        [Browsable(true)]
	        public override string FrontAxleType
	        {
		        set { base.FrontAxleType = value; }
		        get { return base.FrontAxleType; }
	        }

	        [Browsable(true)]
	        public override string FrontTireDiameter
	        {
		        set { base.FrontTireDiameter = value; }
		        get { return base.FrontTireDiameter; }
	        }

	        [Browsable(true)]
	        public override string FrontTireWidth
	        {
		        set { base.FrontTireWidth = value; }
		        get { return base.FrontTireWidth; }
	        }

	        [Browsable(true)]
	        public override string FrontAxleTrackWidth
	        {
		        set { base.FrontAxleTrackWidth = value; }
		        get { return base.FrontAxleTrackWidth; }
	        }

	        [Browsable(true)]
	        public override string FrontAxleCenterToRearConnector
	        {
		        set { base.FrontAxleCenterToRearConnector = value; }
		        get { return base.FrontAxleCenterToRearConnector; }
	        }

	        //CONSTRUCTOR
	        public TsTrailerF11R11(AtRevitGuiWrapper.CAsmDetailsRef vehicleData, int currentUnitIndex,
                AtRevitGuiWrapper.CAsmUnitDetailsRef unitData, int displayUnit)
		        : base(vehicleData, currentUnitIndex, unitData, displayUnit) { }
        };//end class

        /// <summary>
        /// Adds RearTireSpacing; TsTrailerF12R12 and TsTrailerF21R12 inherit it from here.
        /// </summary>
        public class TsTrailerF11R12 : TsTrailerF11R11
        {
	        [Browsable(true)]
	        public override string RearTireSpacing
	        {
		        set { base.RearTireSpacing = value; }
		        get { return base.RearTireSpacing; }
	        }
	        //CONSTRUCTOR
	        public TsTrailerF11R12(AtRevitGuiWrapper.CAsmDetailsRef vehicleData, int currentUnitIndex,
                AtRevitGuiWrapper.CAsmUnitDetailsRef unitData, int displayUnit)
		        : base(vehicleData, currentUnitIndex, unitData, displayUnit) { }
        };//end class

        /// <summary>
        /// Adds RearAxleSpacing; TsTrailerF12R21 and TsTrailerF21R21 inherit it from here.
        /// </summary>
        public class TsTrailerF11R21 : TsTrailerF11R11
        {
	        [Browsable(true)]
	        public override string RearAxleSpacing
	        {
		        set { base.RearAxleSpacing = value; }
		        get { return base.RearAxleSpacing; }
	        }
	        //CONSTRUCTOR
	        public TsTrailerF11R21(AtRevitGuiWrapper.CAsmDetailsRef vehicleData, int currentUnitIndex,
                AtRevitGuiWrapper.CAsmUnitDetailsRef unitData, int displayUnit)
		        : base(vehicleData, currentUnitIndex, unitData, displayUnit) { }
        };//end class

        /// <summary>
        /// Adds both rear spacing rows; TsTrailerF12R22 and TsTrailerF21R22 inherit them from here.
        /// </summary>
        public class TsTrailerF11R22 : TsTrailerF11R11
        {
	        [Browsable(true)]
	        public override string RearAxleSpacing
	        {
		        set { base.RearAxleSpacing = value; }
		        get { return base.RearAxleSpacing; }
	        }
	
	        [Browsable(true)]
	        public override string RearTireSpacing
	        {
		        set { base.RearTireSpacing = value; }
		        get { return base.RearTireSpacing; }
	        }

	        //CONSTRUCTOR
	        public TsTrailerF11R22(AtRevitGuiWrapper.CAsmDetailsRef vehicleData, int currentUnitIndex,
                AtRevitGuiWrapper.CAsmUnitDetailsRef unitData, int displayUnit)
		        : base(vehicleData, currentUnitIndex, unitData, displayUnit) { }
        };//end class

        /// <summary>
        /// One front axle of more than two tires and one rear axle of two tires; adds
        /// FrontTireSpacing to TsTrailerF11R11.
        /// </summary>
        public class TsTrailerF12R11 : TsTrailerF11R11
        {
	        [Browsable(true)]
	        public override string FrontTireSpacing
	        {
		        set { base.FrontTireSpacing = value; }
		        get { return base.FrontTireSpacing; }
	        }
	        //CONSTRUCTOR
	        public TsTrailerF12R11(AtRevitGuiWrapper.CAsmDetailsRef vehicleData, int currentUnitIndex,
                AtRevitGuiWrapper.CAsmUnitDetailsRef unitData, int displayUnit)
		        : base(vehicleData, currentUnitIndex, unitData, displayUnit) { }
        };//end class

        /// <summary>
        /// Unlike the tractor classes, the trailer classes chain their parents, so this one gets
        /// RearTireSpacing from TsTrailerF11R12 and adds only FrontTireSpacing.
        /// </summary>
        public class TsTrailerF12R12 : TsTrailerF11R12
        {
	        [Browsable(true)]
	        public override string FrontTireSpacing
	        {
		        set { base.FrontTireSpacing = value; }
		        get { return base.FrontTireSpacing; }
	        }
	        //CONSTRUCTOR
	        public TsTrailerF12R12(AtRevitGuiWrapper.CAsmDetailsRef vehicleData, int currentUnitIndex,
                AtRevitGuiWrapper.CAsmUnitDetailsRef unitData, int displayUnit)  
		        : base(vehicleData, currentUnitIndex, unitData, displayUnit) { }
        };//end class

        /// <summary>
        /// Inherits RearAxleSpacing from TsTrailerF11R21 and adds FrontTireSpacing.
        /// </summary>
        public class TsTrailerF12R21 : TsTrailerF11R21
        {
	        [Browsable(true)]
	        public override string FrontTireSpacing
	        {
		        set { base.FrontTireSpacing = value; }
		        get { return base.FrontTireSpacing; }
	        }
	        //CONSTRUCTOR
	        public TsTrailerF12R21(AtRevitGuiWrapper.CAsmDetailsRef vehicleData, int currentUnitIndex,
                AtRevitGuiWrapper.CAsmUnitDetailsRef unitData, int displayUnit)
		        : base(vehicleData, currentUnitIndex, unitData, displayUnit) { }
        };//end class

        /// <summary>
        /// Inherits both rear spacing rows from TsTrailerF11R22 and adds FrontTireSpacing.
        /// </summary>
        public class TsTrailerF12R22 : TsTrailerF11R22
        {
	        [Browsable(true)]
	        public override string FrontTireSpacing
	        {
		        set { base.FrontTireSpacing = value; }
		        get { return base.FrontTireSpacing; }
	        }
	        //CONSTRUCTOR
	        public TsTrailerF12R22(AtRevitGuiWrapper.CAsmDetailsRef vehicleData, int currentUnitIndex,
                AtRevitGuiWrapper.CAsmUnitDetailsRef unitData, int displayUnit)
		        : base(vehicleData, currentUnitIndex, unitData, displayUnit) { }
        };//end class

        /// <summary>
        /// More than one front axle of two tires and one rear axle of two tires; adds
        /// FrontAxleSpacing to TsTrailerF11R11.
        /// </summary>
        public class TsTrailerF21R11 : TsTrailerF11R11
        {
	        [Browsable(true)]
	        public override string FrontAxleSpacing
	        {
		        set { base.FrontAxleSpacing = value; }
		        get { return base.FrontAxleSpacing; }
	        }
	        //CONSTRUCTOR
	        public TsTrailerF21R11(AtRevitGuiWrapper.CAsmDetailsRef vehicleData, int currentUnitIndex,
                AtRevitGuiWrapper.CAsmUnitDetailsRef unitData, int displayUnit)
		        : base(vehicleData, currentUnitIndex, unitData, displayUnit) { }
        };//end class

        /// <summary>
        /// Inherits RearTireSpacing from TsTrailerF11R12 and adds FrontAxleSpacing.
        /// </summary>
        public class TsTrailerF21R12 : TsTrailerF11R12
        {
	        [Browsable(true)]
	        public override string FrontAxleSpacing
	        {
		        set { base.FrontAxleSpacing = value; }
		        get { return base.FrontAxleSpacing; }
	        }
	        //CONSTRUCTOR
	        public TsTrailerF21R12(AtRevitGuiWrapper.CAsmDetailsRef vehicleData, int currentUnitIndex,
                AtRevitGuiWrapper.CAsmUnitDetailsRef unitData, int displayUnit)
		        : base(vehicleData, currentUnitIndex, unitData, displayUnit) { }
        };//end class

        /// <summary>
        /// Inherits RearAxleSpacing from TsTrailerF11R21 and adds FrontAxleSpacing.
        /// </summary>
        public class TsTrailerF21R21 : TsTrailerF11R21
        {
	        [Browsable(true)]
	        public override string FrontAxleSpacing
	        {
		        set { base.FrontAxleSpacing = value; }
		        get { return base.FrontAxleSpacing; }
	        }
	        //CONSTRUCTOR
	        public TsTrailerF21R21(AtRevitGuiWrapper.CAsmDetailsRef vehicleData, int currentUnitIndex,
                AtRevitGuiWrapper.CAsmUnitDetailsRef unitData, int displayUnit)  
		        : base(vehicleData, currentUnitIndex, unitData, displayUnit) { }
        };//end class

        /// <summary>
        /// Inherits both rear spacing rows from TsTrailerF11R22 and adds FrontAxleSpacing.
        /// </summary>
        public class TsTrailerF21R22 : TsTrailerF11R22
        {
	        [Browsable(true)]
	        public override string FrontAxleSpacing
	        {
		        set { base.FrontAxleSpacing = value; }
		        get { return base.FrontAxleSpacing; }
	        }
	        //CONSTRUCTOR
	        public TsTrailerF21R22(AtRevitGuiWrapper.CAsmDetailsRef vehicleData, int currentUnitIndex,
                AtRevitGuiWrapper.CAsmUnitDetailsRef unitData, int displayUnit) 
		        : base(vehicleData, currentUnitIndex, unitData, displayUnit) { }
        };//end class

        /// <summary>
        /// Gets FrontAxleSpacing from TsTrailerF21R11 and adds FrontTireSpacing, giving both front
        /// rows and no rear spacing.
        /// </summary>
        public class TsTrailerF22R11 : TsTrailerF21R11
        {
	        [Browsable(true)]
	        public override string FrontTireSpacing
	        {
		        set { base.FrontTireSpacing = value; }
		        get { return base.FrontTireSpacing; }
	        }
	        //CONSTRUCTOR
	        public TsTrailerF22R11(AtRevitGuiWrapper.CAsmDetailsRef vehicleData, int currentUnitIndex,
                AtRevitGuiWrapper.CAsmUnitDetailsRef unitData, int displayUnit) 
		        : base(vehicleData, currentUnitIndex, unitData, displayUnit) { }
        };//end class

        /// <summary>
        /// Front axle spacing and rear tire spacing come through TsTrailerF21R12; this class adds
        /// front tire spacing.
        /// </summary>
        public class TsTrailerF22R12 : TsTrailerF21R12
        {
	        [Browsable(true)]
	        public override string FrontTireSpacing
	        {
		        set { base.FrontTireSpacing = value; }
		        get { return base.FrontTireSpacing; }
	        }
	        //CONSTRUCTOR
	        public TsTrailerF22R12(AtRevitGuiWrapper.CAsmDetailsRef vehicleData, int currentUnitIndex,
                AtRevitGuiWrapper.CAsmUnitDetailsRef unitData, int displayUnit) 
		        : base(vehicleData, currentUnitIndex, unitData, displayUnit) { }
        };//end class

        /// <summary>
        /// Front axle spacing and rear axle spacing come through TsTrailerF21R21; this class adds
        /// front tire spacing.
        /// </summary>
        public class TsTrailerF22R21 : TsTrailerF21R21
        {
	        [Browsable(true)]
	        public override string FrontTireSpacing
	        {
		        set { base.FrontTireSpacing = value; }
		        get { return base.FrontTireSpacing; }
	        }
	        //CONSTRUCTOR
	        public TsTrailerF22R21(AtRevitGuiWrapper.CAsmDetailsRef vehicleData, int currentUnitIndex,
                AtRevitGuiWrapper.CAsmUnitDetailsRef unitData, int displayUnit)
		        : base(vehicleData, currentUnitIndex, unitData, displayUnit) { }
        };//end class

        /// <summary>
        /// Shows all four spacing rows: three inherited through TsTrailerF21R22 and
        /// FrontTireSpacing added here.
        /// </summary>
        public class TsTrailerF22R22 : TsTrailerF21R22
        {
	        [Browsable(true)]
	        public override string FrontTireSpacing
	        {
		        set { base.FrontTireSpacing = value; }
		        get { return base.FrontTireSpacing; }
	        }
	        //CONSTRUCTOR
	        public TsTrailerF22R22(AtRevitGuiWrapper.CAsmDetailsRef vehicleData, int currentUnitIndex,
                AtRevitGuiWrapper.CAsmUnitDetailsRef unitData, int displayUnit) 
		        : base(vehicleData, currentUnitIndex, unitData, displayUnit) { }
        };//end class

    }//end class VehicleDetails
}
