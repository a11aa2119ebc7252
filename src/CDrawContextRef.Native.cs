using System;

public partial class CDrawContextRef
{
	/// <summary>
	/// Set by CAtRevitGuiViewRef.GetDrawContext, read by the unit plan view; null until then.
	/// </summary>
	internal unsafe void SetDrawContext(CAtRevitDrawContext* drawContext)
	{
		this.m_pDrawContext = drawContext;
	}

	internal unsafe CAtRevitDrawContext* GetDrawContext()
	{
		return this.m_pDrawContext;
	}

	/// <summary>
	/// The draw context is the shared one of Module1.GetDrawContext and is not owned here: only
	/// the reference is dropped.
	/// </summary>
	private unsafe void ReleaseNativeData()
	{
		this.m_pDrawContext = null;
	}
}
