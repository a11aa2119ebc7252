using System;

namespace AtRevitGuiWrapper
{
	public partial class CAsmDetailsRef
	{
		/// <summary>
		/// Frees the native details once and marks the data as not ready.
		/// </summary>
		private unsafe void ReleaseNativeData()
		{
			if (this.m_pAsmDetails != null)
			{
				Module1.DestroyAsmDetails(this.m_pAsmDetails);
				this.m_pAsmDetails = null;
			}
			this.m_isDataReady = false;
		}
	}
}
