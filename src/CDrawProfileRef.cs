using System.Windows.Controls;

/// <summary>
/// Holds the geometry and text canvases that a profile drawing is rendered into; both are kept as
/// given.
/// </summary>
public class CDrawProfileRef
{
	private Canvas m_pGeomCanvas;

	private Canvas m_pTextCanvas;

	public CDrawProfileRef(Canvas pGeomCanvas, Canvas pTextCanvas)
	{
		m_pGeomCanvas = pGeomCanvas;
		m_pTextCanvas = pTextCanvas;
	}

	/// <summary>
	/// Draws the profile of the document's current vehicle on the canvases.
	/// </summary>
	public unsafe void Draw()
	{
		CGrElementBlock* profile = Module1.GenerateVehicleProfile(Module1.GetDrawContext());
		Module1.DrawElementBlock(profile, m_pGeomCanvas, m_pTextCanvas);
		Module1.DestroyElementBlock(profile);
	}
}
