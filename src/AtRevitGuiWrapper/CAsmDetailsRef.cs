/*
 * Wraps a native CAsmDetails pointer, which starts null with the data not ready, and a part count
 * read by GetNumberOfParts. Explicit disposal calls ReleaseNativeData and skips finalization.
 */
using AtRevitGuiNative;
using System;
using Ts.Vehicle;

namespace AtRevitGuiWrapper
{
	public partial class CAsmDetailsRef : IDisposable
	{
		private int m_numberOfParts;

		private bool m_isDataReady;

		private unsafe Cysarex.Vehicle.CAsmDetails* m_pAsmDetails;

		public unsafe CAsmDetailsRef()
		{
			this.m_pAsmDetails = null;
			this.m_isDataReady = false;
		}

		public int GetNumberOfParts()
		{
			return this.m_numberOfParts;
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
}
