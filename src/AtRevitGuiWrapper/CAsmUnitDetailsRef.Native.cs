/*
 * Makes a managed copy of one native vehicle unit: strings and numbers move from the native struct
 * into this object's fields, and the readiness flag is set once everything is in.
 * CAtRevitGuiViewRef.RetrieveVehicleUnitData calls it only after the native lookup succeeds,
 * passing the address of a struct that lives only during that call.
 */
using System;

namespace AtRevitGuiWrapper
{
	public partial class CAsmUnitDetailsRef
	{
		/// <summary>
		/// Copies a unit as the vehicle library handed it over (see
		/// CAtRevitGuiViewRef.RetrieveVehicleUnitData); the data is ready from then on.
		/// </summary>
		internal unsafe void SetUnitData(Cysarex.Vehicle.CAsmUnitDetails* unit)
		{
			// new string(char*) copies characters up to the first null character, so no field
			// keeps a pointer into the native struct, which is gone once RetrieveVehicleUnitData
			// returns.
			this.m_tractorType = new string(unit->tractorType);
			this.m_tractorSteeringType = new string(unit->tractorSteeringType);
			this.m_trailerType = new string(unit->trailerType);
			this.m_trailerSteeringType = new string(unit->trailerSteeringType);
			this.m_IrsTrailerSteerType = new string(unit->IrsTrailerSteerType);
			this.m_bodyShapeType = new string(unit->bodyShapeType);
			// Numeric values are copied as they are, with no unit conversion. Lengths stay in
			// whatever unit the library stored.
			this.m_bodyFrontToPivot = unit->bodyFrontToPivot;
			this.m_bodyWidth = unit->bodyWidth;
			this.m_bodyLength = unit->bodyLength;
			this.m_bodyOverallLength = unit->bodyOverallLength;
			this.m_bodyWheelBase = unit->bodyWheelBase;
			this.m_bodyTailLength = unit->bodyTailLength;
			this.m_bodyTailWidth = unit->bodyTailWidth;
			this.m_bodyRearConnectorToPivot = unit->bodyRearConnectorToPivot;
			this.m_maxArticulationAngle = unit->maxArticulationAngle;
			this.m_towbarLength = unit->towbarLength;
			this.m_axleGroupNumber = unit->axleGroupNumber;
			this.m_maxTrackWidth = unit->maxTrackWidth;
			this.m_frontAxleNumber = unit->frontAxleNumber;
			this.m_frontTireNumber = unit->frontTireNumber;
			this.m_frontAxleType = new string(unit->frontAxleType);
			this.m_frontTireSpacing = unit->frontTireSpacing;
			this.m_frontTireDiameter = unit->frontTireDiameter;
			this.m_frontTireWidth = unit->frontTireWidth;
			this.m_frontAxleTrackWidth = unit->frontAxleTrackWidth;
			this.m_frontAxleSpacing = unit->frontAxleSpacing;
			this.m_distanceFrontAxleGroupCenterToPivot = unit->distanceFrontAxleGroupCenterToPivot;
			this.m_distanceFrontAxleGroupCenterToRearConnector = unit->distanceFrontAxleGroupCenterToRearConnector;
			this.m_rearAxleNumber = unit->rearAxleNumber;
			this.m_rearTireNumber = unit->rearTireNumber;
			this.m_rearAxleType = new string(unit->rearAxleType);
			this.m_rearTireSpacing = unit->rearTireSpacing;
			this.m_rearTireDiameter = unit->rearTireDiameter;
			this.m_rearTireWidth = unit->rearTireWidth;
			this.m_rearAxleTrackWidth = unit->rearAxleTrackWidth;
			this.m_rearAxleSpacing = unit->rearAxleSpacing;
			this.m_distanceRearAxleGroupCenterToPivot = unit->distanceRearAxleGroupCenterToPivot;
			this.m_distanceRearAxleGroupCenterToRearConnector = unit->distanceRearAxleGroupCenterToRearConnector;
			this.m_rearAxleStart = unit->rearAxleStart;
			this.m_rearAxleFixedNum = unit->rearAxleFixedNum;
			// Set only after every field is written. A second call overwrites the fields in place,
			// and the flag is already true from the first.
			this.m_isUnitDataReady = true;
		}
	}
}
