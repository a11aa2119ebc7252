using System;

namespace AtRevitGuiWrapper
{
	public partial class CAsmDetailsRef
	{
		/// <summary>
		/// Takes over the native details that the library handed out (see
		/// CAtRevitGuiViewRef.RetrieveVehicleData), freeing any held before; null leaves the data
		/// not ready.
		/// </summary>
		internal unsafe void SetAsmDetails(Cysarex.Vehicle.CAsmDetails* details)
		{
			this.ReleaseNativeData();
			this.m_pAsmDetails = details;
			this.m_isDataReady = details != null;
			this.m_numberOfParts = this.m_isDataReady ? Module1.GetAsmNumberOfParts(details) : 0;
		}

		/// <summary>
		/// The getters read the native details; before they are ready, strings are empty and
		/// numbers 0.
		/// </summary>
		public unsafe string GetName() { return this.m_isDataReady ? new string(Module1.GetAsmName(this.m_pAsmDetails)) : string.Empty; }
		public unsafe string GetLibrary() { return this.m_isDataReady ? new string(Module1.GetAsmLibrary(this.m_pAsmDetails)) : string.Empty; }
		public unsafe string GetRegion() { return this.m_isDataReady ? new string(Module1.GetAsmRegion(this.m_pAsmDetails)) : string.Empty; }
		public unsafe string GetClass() { return this.m_isDataReady ? new string(Module1.GetAsmClass(this.m_pAsmDetails)) : string.Empty; }
		public unsafe double GetLockToLockTime() { return this.m_isDataReady ? Module1.GetAsmLockToLockTime(this.m_pAsmDetails) : 0.0; }
		public unsafe double GetSteeringLockAngle() { return this.m_isDataReady ? Module1.GetAsmSteeringLockAngle(this.m_pAsmDetails) : 0.0; }

		/// <summary>
		/// The vehicle type as a string. It hides object.GetType, so a call on a CAsmDetailsRef
		/// variable gets the type text; object.GetType stays reachable through a cast to object.
		/// </summary>
		public new unsafe string GetType() { return this.m_isDataReady ? new string(Module1.GetAsmType(this.m_pAsmDetails)) : string.Empty; }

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
