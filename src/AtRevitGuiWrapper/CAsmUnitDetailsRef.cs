/*
 * Holds the type strings, dimensions and counts of one vehicle unit as plain managed fields, each
 * returned unchanged by its own getter. The values fall into body dimensions, a front axle group
 * and a rear axle group, with lengths and angles as doubles and axle and tire counts as integers.
 * The constructor gives every string an empty value and every number zero, so a getter returns ""
 * or 0 rather than null until its field is assigned. No field holds native memory, so disposal has
 * nothing to free and only suppresses finalization.
 */
using AtRevitGuiNative;
using System;
using Ts.Vehicle;

namespace AtRevitGuiWrapper
{
	public partial class CAsmUnitDetailsRef : IDisposable
	{
		private bool m_isUnitDataReady;

		private string m_tractorType;

		private string m_tractorSteeringType;

		private string m_trailerType;

		private string m_trailerSteeringType;

		/// <summary>
		/// Separate from m_trailerSteeringType. GetTrailerSteerType returns this field, while
		/// GetTrailerSteeringType returns the other one, so the two getters can give different
		/// strings.
		/// </summary>
		private string m_IrsTrailerSteerType;

		private string m_bodyShapeType;

		private double m_bodyFrontToPivot;

		private double m_bodyWidth;

		private double m_bodyLength;

		private double m_bodyOverallLength;

		private double m_bodyWheelBase;

		private double m_bodyTailLength;

		private double m_bodyTailWidth;

		private double m_bodyRearConnectorToPivot;

		private double m_maxArticulationAngle;

		private double m_towbarLength;

		/// <summary>
		/// Integer count kept apart from the double-valued dimensions. Like the other counts it is
		/// zero after construction.
		/// </summary>
		private int m_axleGroupNumber;

		private double m_maxTrackWidth;

		private int m_frontAxleNumber;

		private int m_frontTireNumber;

		private string m_frontAxleType;

		private double m_frontTireSpacing;

		private double m_frontTireDiameter;

		private double m_frontTireWidth;

		private double m_frontAxleTrackWidth;

		private double m_frontAxleSpacing;

		private double m_distanceFrontAxleGroupCenterToPivot;

		private double m_distanceFrontAxleGroupCenterToRearConnector;

		private int m_rearAxleNumber;

		private int m_rearTireNumber;

		private string m_rearAxleType;

		private double m_rearTireSpacing;

		private double m_rearTireDiameter;

		private double m_rearTireWidth;

		private double m_rearAxleTrackWidth;

		private double m_rearAxleSpacing;

		private double m_distanceRearAxleGroupCenterToPivot;

		private double m_distanceRearAxleGroupCenterToRearConnector;

		/// <summary>
		/// Rear-group integers with no front-group counterpart. They are returned by
		/// GetRearAxleStart and GetRearAxleFixedNum.
		/// </summary>
		private int m_rearAxleStart;

		private int m_rearAxleFixedNum;

		/// <summary>
		/// Assigns every field explicitly. Strings become "" rather than null, so callers can
		/// compare or concatenate the type strings without a null check. All dimensions and counts
		/// become zero.
		/// </summary>
		public CAsmUnitDetailsRef()
		{
			this.m_isUnitDataReady = false;
			this.m_tractorType = "";
			this.m_tractorSteeringType = "";
			this.m_trailerType = "";
			this.m_trailerSteeringType = "";
			this.m_IrsTrailerSteerType = "";
			this.m_bodyShapeType = "";
			this.m_bodyFrontToPivot = 0.0;
			this.m_bodyWidth = 0.0;
			this.m_bodyLength = 0.0;
			this.m_bodyOverallLength = 0.0;
			this.m_bodyWheelBase = 0.0;
			this.m_bodyTailLength = 0.0;
			this.m_bodyTailWidth = 0.0;
			this.m_bodyRearConnectorToPivot = 0.0;
			this.m_maxArticulationAngle = 0.0;
			this.m_towbarLength = 0.0;
			this.m_axleGroupNumber = 0;
			this.m_maxTrackWidth = 0.0;
			this.m_frontAxleNumber = 0;
			this.m_frontTireNumber = 0;
			this.m_frontAxleType = "";
			this.m_frontTireSpacing = 0.0;
			this.m_frontTireDiameter = 0.0;
			this.m_frontTireWidth = 0.0;
			this.m_frontAxleTrackWidth = 0.0;
			this.m_frontAxleSpacing = 0.0;
			this.m_distanceFrontAxleGroupCenterToPivot = 0.0;
			this.m_distanceFrontAxleGroupCenterToRearConnector = 0.0;
			this.m_rearAxleNumber = 0;
			this.m_rearTireNumber = 0;
			this.m_rearAxleType = "";
			this.m_rearTireSpacing = 0.0;
			this.m_rearTireDiameter = 0.0;
			this.m_rearTireWidth = 0.0;
			this.m_rearAxleTrackWidth = 0.0;
			this.m_rearAxleSpacing = 0.0;
			this.m_distanceRearAxleGroupCenterToPivot = 0.0;
			this.m_distanceRearAxleGroupCenterToRearConnector = 0.0;
			this.m_rearAxleStart = 0;
			this.m_rearAxleFixedNum = 0;
		}

		public string GetTractorSteeringType()
		{
			return this.m_tractorSteeringType;
		}

		public string GetTractorType()
		{
			return this.m_tractorType;
		}

		public string GetBodyShapeType()
		{
			return this.m_bodyShapeType;
		}

		/// <summary>
		/// Body values are returned exactly as stored, with no unit conversion applied here.
		/// CUnitConverter in this wrapper can rescale them between length unit codes.
		/// </summary>
		public double GetBodyFrontToPivot()
		{
			return this.m_bodyFrontToPivot;
		}

		public double GetBodyLength()
		{
			return this.m_bodyLength;
		}

		public double GetBodyOverallLength()
		{
			return this.m_bodyOverallLength;
		}

		public double GetBodyRearConnectorToPivot()
		{
			return this.m_bodyRearConnectorToPivot;
		}

		public double GetBodyTailLength()
		{
			return this.m_bodyTailLength;
		}

		public double GetBodyTailWidth()
		{
			return this.m_bodyTailWidth;
		}

		public double GetBodyWheelBase()
		{
			return this.m_bodyWheelBase;
		}

		public double GetBodyWidth()
		{
			return this.m_bodyWidth;
		}

		public int GetAxleGroupNumber()
		{
			return this.m_axleGroupNumber;
		}

		public double GetMaxTrackWidth()
		{
			return this.m_maxTrackWidth;
		}

		/// <summary>
		/// Front-group getters each return one field. They parallel the rear-group getters further
		/// down, except that the front group has no start or fixed-number value.
		/// </summary>
		public int GetFrontAxleNumber()
		{
			return this.m_frontAxleNumber;
		}

		public double GetDistanceFrontAxleGroupCenterToPivot()
		{
			return this.m_distanceFrontAxleGroupCenterToPivot;
		}

		public double GetDistanceFrontAxleGroupCenterToRearConnector()
		{
			return this.m_distanceFrontAxleGroupCenterToRearConnector;
		}

		public int GetFrontTireNumber()
		{
			return this.m_frontTireNumber;
		}

		public string GetFrontAxleType()
		{
			return this.m_frontAxleType;
		}

		public double GetFrontTireSpacing()
		{
			return this.m_frontTireSpacing;
		}

		public double GetFrontTireDiameter()
		{
			return this.m_frontTireDiameter;
		}

		public double GetFrontTireWidth()
		{
			return this.m_frontTireWidth;
		}

		public double GetFrontAxleTrackWidth()
		{
			return this.m_frontAxleTrackWidth;
		}

		public double GetFrontAxleSpacing()
		{
			return this.m_frontAxleSpacing;
		}

		/// <summary>
		/// Rear-group getters. GetRearAxleStart and GetRearAxleFixedNum appear only on this side.
		/// </summary>
		public int GetRearAxleFixedNum()
		{
			return this.m_rearAxleFixedNum;
		}

		public int GetRearAxleNumber()
		{
			return this.m_rearAxleNumber;
		}

		public double GetDistanceRearAxleGroupCenterToPivot()
		{
			return this.m_distanceRearAxleGroupCenterToPivot;
		}

		public double GetDistanceRearAxleGroupCenterToRearConnector()
		{
			return this.m_distanceRearAxleGroupCenterToRearConnector;
		}

		public int GetRearAxleStart()
		{
			return this.m_rearAxleStart;
		}

		public int GetRearTireNumber()
		{
			return this.m_rearTireNumber;
		}

		public string GetRearAxleType()
		{
			return this.m_rearAxleType;
		}

		public double GetRearTireSpacing()
		{
			return this.m_rearTireSpacing;
		}

		public double GetRearTireDiameter()
		{
			return this.m_rearTireDiameter;
		}

		public double GetRearTireWidth()
		{
			return this.m_rearTireWidth;
		}

		public double GetRearAxleTrackWidth()
		{
			return this.m_rearAxleTrackWidth;
		}

		public double GetRearAxleSpacing()
		{
			return this.m_rearAxleSpacing;
		}

		public double GetMaxArticulationAngle()
		{
			return this.m_maxArticulationAngle;
		}

		public double GetTowbarLength()
		{
			return this.m_towbarLength;
		}

		public string GetTrailerSteeringType()
		{
			return this.m_trailerSteeringType;
		}

		public string GetTrailerType()
		{
			return this.m_trailerType;
		}

		/// <summary>
		/// Returns m_IrsTrailerSteerType, not m_trailerSteeringType. Code that wants the latter
		/// must call GetTrailerSteeringType.
		/// </summary>
		public string GetTrailerSteerType()
		{
			return this.m_IrsTrailerSteerType;
		}

		/// <summary>
		/// Empty because the class owns only managed strings and numbers. It stays virtual so a
		/// subclass can add its own cleanup.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
		}

		/// <summary>
		/// Runs the virtual overload with disposing set to true, then stops the finalizer. A second
		/// call repeats the same empty work.
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
