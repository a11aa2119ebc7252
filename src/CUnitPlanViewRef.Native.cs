using System;
using System.Windows.Controls;
using Ts.Vehicle;

public partial class CUnitPlanViewRef
{
	/// <summary>
	/// The unit is drawn on the geometry canvas and its dimensions' text on the text canvas.
	/// </summary>
	public unsafe CUnitPlanViewRef(Canvas pGeomView, Canvas pTextView)
	{
		this.m_pGeomView = pGeomView;
		this.m_pTextView = pTextView;
		this.m_pUnitBlock = null;
		this.m_pVehicleData = null;
	}

	/// <summary>
	/// Loads the current vehicle of the document, dropping any vehicle and drawing held before.
	/// </summary>
	public unsafe void Init()
	{
		this.ReleaseNativeData();
		this.m_pVehicleData = Module1.CreateCurrentVehicle(Module1.GetDrawContext());
	}

	/// <summary>
	/// Makes the dimensioned plan drawing of one unit for the canvas size, its lengths in the
	/// given unit code; the draw context says which dimension to highlight (when dimHilight).
	/// </summary>
	public unsafe void GenerateUnit(int unitIndex, int unitCode, bool dimHilight, CDrawContextRef context)
	{
		if (this.m_pUnitBlock != null)
		{
			Module1.DestroyElementBlock(this.m_pUnitBlock);
			this.m_pUnitBlock = null;
		}
		this.m_pUnitBlock = Module1.GenerateUnitPlanView(this.m_pVehicleData, this.m_pGeomView.Width, this.m_pGeomView.Height, unitIndex, unitCode, dimHilight, context.GetDrawContext());
	}

	/// <summary>
	/// Draws the drawing that GenerateUnit made on the two canvases.
	/// </summary>
	public unsafe void Draw()
	{
		Module1.DrawElementBlock(this.m_pUnitBlock, this.m_pGeomView, this.m_pTextView);
	}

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
