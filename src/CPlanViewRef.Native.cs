using System;
using System.Windows.Controls;
using Ts.Vehicle;

public partial class CPlanViewRef
{
	/// <summary>
	/// The vehicle is drawn on the geometry canvas and its text on the text canvas. No unit is
	/// hovered and the first (the tractor) is selected.
	/// </summary>
	public unsafe CPlanViewRef(Canvas pGeomView, Canvas pTextView)
	{
		this.m_pGeomView = pGeomView;
		this.m_pTextView = pTextView;
		this.m_pVehicleBlock = null;
		this.m_pVehicleData = null;
		this.m_hoveredUnit = -1;
		this.m_selectedUnit = 0;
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
	/// Makes the plan drawing of the vehicle for the canvas size, articulated or straight, with the
	/// selected unit marked. pos is the cursor's x on the canvas (negative: no cursor); the unit
	/// under it becomes the hovered unit (-1 for none).
	/// </summary>
	public unsafe void GenerateVehicle(double pos, bool isArticulated)
	{
		if (this.m_pVehicleBlock != null)
		{
			Module1.DestroyElementBlock(this.m_pVehicleBlock);
			this.m_pVehicleBlock = null;
		}
		int hovered = -1;
		this.m_pVehicleBlock = Module1.GeneratePlanView(this.m_pVehicleData, this.m_pGeomView.Width, this.m_pGeomView.Height, pos, isArticulated, this.m_selectedUnit, &hovered);
		this.m_hoveredUnit = hovered;
	}

	/// <summary>
	/// Draws the drawing that GenerateVehicle made on the two canvases.
	/// </summary>
	public unsafe void Draw()
	{
		Module1.DrawElementBlock(this.m_pVehicleBlock, this.m_pGeomView, this.m_pTextView);
	}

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
