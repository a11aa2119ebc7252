using System;
using Ts.Vehicle;

public partial class CPlanViewRef
{
	/// <summary>
	/// Frees the vehicle block and the vehicle data once.
	/// </summary>
	private unsafe void ReleaseNativeData()
	{
		if (this.m_pVehicleBlock != null)
		{
			Module1.DestroyElementBlock(this.m_pVehicleBlock);
			this.m_pVehicleBlock = null;
		}
		if (this.m_pVehicleData != null)
		{
			Module1.DestroyAsm(this.m_pVehicleData);
			this.m_pVehicleData = null;
		}
	}
}
