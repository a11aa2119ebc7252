/*
 * Holds the geometry and text canvases, a native element block, a native assembly pointer, and two
 * unit indices for hover and selection. The getters and setters read and write those indices with
 * no range check. Explicit disposal calls ReleaseNativeData.
 */
using System;
using System.Windows.Controls;
using Ts.Vehicle;
using AtRevitGuiWrapper;

public partial class CPlanViewRef : IDisposable
{
	private Canvas m_pGeomView;

	private Canvas m_pTextView;

	private unsafe CGrElementBlock* m_pVehicleBlock;

	private int m_hoveredUnit;

	private int m_selectedUnit;

	private unsafe CAsm* m_pVehicleData;

	public int HoveredUnit()
	{
		return this.m_hoveredUnit;
	}

	public void SetHoveredUnit(int unit)
	{
		this.m_hoveredUnit = unit;
	}

	public int SelectedUnit()
	{
		return this.m_selectedUnit;
	}

	public void SetSelectedUnit(int unit)
	{
		this.m_selectedUnit = unit;
	}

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
