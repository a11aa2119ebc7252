using System;

public partial class CDrawContextRef
{
	/// <summary>
	/// The draw context is the shared one of Module1.GetDrawContext and is not owned here: only
	/// the reference is dropped.
	/// </summary>
	private unsafe void ReleaseNativeData()
	{
		this.m_pDrawContext = null;
	}
}
