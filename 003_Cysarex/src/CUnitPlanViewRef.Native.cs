using System;
using Ts.Vehicle;

public partial class CUnitPlanViewRef
{
	/// <summary>
	/// Frees the unit block and the vehicle data once.
	/// </summary>
	private unsafe void ReleaseNativeData()
	{
		if (this.m_pUnitBlock != null)
		{
			Module1.DestroyElementBlock(this.m_pUnitBlock);
			this.m_pUnitBlock = null;
		}
		if (this.m_pVehicleData != null)
		{
			Module1.DestroyAsm(this.m_pVehicleData);
			this.m_pVehicleData = null;
		}
	}
}
