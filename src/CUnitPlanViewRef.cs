/*
 * Holds geometry and text canvases plus native unit-block and assembly pointers. Explicit disposal
 * calls ReleaseNativeData and suppresses finalization.
 */
using System;
using System.Windows.Controls;
using Ts.Vehicle;

public partial class CUnitPlanViewRef : IDisposable
{
	private Canvas m_pGeomView;

	private Canvas m_pTextView;

	private unsafe CGrElementBlock* m_pUnitBlock;

	private unsafe CAsm* m_pVehicleData;

	protected virtual void Dispose(bool disposing)
	{
		if (disposing)
		{
			this.ReleaseNativeData();
		}
	}

	public void Dispose()
	{
		this.Dispose(true);
		GC.SuppressFinalize(this);
	}
}
