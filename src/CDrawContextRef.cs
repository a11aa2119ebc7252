/*
 * Holds a native draw context pointer. Explicit disposal calls ReleaseNativeData and suppresses
 * finalization.
 */
using AtRevitGuiWrapper;
using System;

public partial class CDrawContextRef : IDisposable
{
	private unsafe CAtRevitDrawContext* m_pDrawContext;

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
