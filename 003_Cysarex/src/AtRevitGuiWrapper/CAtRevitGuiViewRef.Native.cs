using AtRevitGuiNative;
using System;

namespace AtRevitGuiWrapper
{
	/// <summary>
	/// The members of the view wrapper that forward to its native view.
	/// </summary>
	public partial class CAtRevitGuiViewRef
	{
		/// <summary>
		/// The help topic of a dialog id (see GetDialogId), as the native view keeps it.
		/// </summary>
		public unsafe ulong GetHelpTopicId(int dialogId)
		{
			return Module1.GetHelpTopicId(this.m_pView, dialogId);
		}

		/// <summary>
		/// Frees the native view once; later calls find it null.
		/// </summary>
		private unsafe void ReleaseNativeData()
		{
			if (this.m_pView != null)
			{
				Module1.DestroyGuiView(this.m_pView);
				this.m_pView = null;
			}
		}
	}
}
