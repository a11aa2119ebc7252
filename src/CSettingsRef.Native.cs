/*
 * Wraps one native settings object. The constructor fetches the shared draw context and creates
 * settings for it, and every settings accessor forwards straight to that object through
 * m_pSettings. Setters change the native values at once, and SaveSettings then stores them. The
 * program, folder and licence texts are copied into new managed strings on each call, and the
 * licence ones come from the security presenter rather than from these settings.
 */
using System;
using System.Runtime.InteropServices;

public partial class CSettingsRef
{
	/// <summary>
	/// The settings are made for the shared draw context and belong to this object until Dispose.
	/// </summary>
	unsafe public CSettingsRef()
	{
		// The draw context must be fetched first because CreateRevitSettings builds the settings
		// for it.
		m_pDrawContext = Module1.GetDrawContext();
		// This object owns the native settings from here on. DestroySettings is what frees them.
		m_pSettings = Module1.CreateRevitSettings(m_pDrawContext);
	}

	/// <summary>
	/// Checking for null and clearing the pointer afterwards make a second call do nothing. Each
	/// accessor passes m_pSettings on unchanged, so after this they hand the native layer a null
	/// settings pointer.
	/// </summary>
	unsafe private void DestroySettings()
	{
		if (m_pSettings != null)
		{
			Module1.DestroyRevitSettings(m_pSettings);
			m_pSettings = null;
		}
	}

	// Driving options, simulation update and draw flags, clearances (metres) and the regenerate
	// choices: each reads or writes the native settings; SaveSettings stores them all.
	unsafe public double ROSteeringLockAngle() { return Module1.GetROSteeringLockAngle(m_pSettings); }
	/// <summary>
	/// Values go to the native side unchecked. Any range or clamping rule lives there.
	/// </summary>
	unsafe public void SetROSteeringLockAngle(double val) { Module1.SetROSteeringLockAngle(m_pSettings, val); }
	unsafe public double ROArticulatingAngle() { return Module1.GetROArticulatingAngle(m_pSettings); }
	unsafe public void SetROArticulatingAngle(double val) { Module1.SetROArticulatingAngle(m_pSettings, val); }
	/// <summary>
	/// I1 marshals the bool as a single byte wherever it crosses to native code. Each bool getter
	/// and setter below carries the same attribute.
	/// </summary>
	[return: MarshalAs(UnmanagedType.I1)]
	unsafe public bool AutoUpdate() { return Module1.GetAutoUpdate(m_pSettings); }
	unsafe public void SetAutoUpdate([MarshalAs(UnmanagedType.I1)] bool val) { Module1.SetAutoUpdate(m_pSettings, val); }
	[return: MarshalAs(UnmanagedType.I1)]
	unsafe public bool DrawVehicleAngles() { return Module1.GetDrawVehicleAngles(m_pSettings); }
	unsafe public void SetDrawVehicleAngles([MarshalAs(UnmanagedType.I1)] bool val) { Module1.SetDrawVehicleAngles(m_pSettings, val); }
	[return: MarshalAs(UnmanagedType.I1)]
	unsafe public bool DrawPath() { return Module1.GetDrawPath(m_pSettings); }
	unsafe public void SetDrawPath([MarshalAs(UnmanagedType.I1)] bool val) { Module1.SetDrawPath(m_pSettings, val); }
	[return: MarshalAs(UnmanagedType.I1)]
	unsafe public bool DrawPathIcons() { return Module1.GetDrawPathIcons(m_pSettings); }
	unsafe public void SetDrawPathIcons([MarshalAs(UnmanagedType.I1)] bool val) { Module1.SetDrawPathIcons(m_pSettings, val); }
	[return: MarshalAs(UnmanagedType.I1)]
	unsafe public bool DrawVehicleName() { return Module1.GetDrawVehicleName(m_pSettings); }
	unsafe public void SetDrawVehicleName([MarshalAs(UnmanagedType.I1)] bool val) { Module1.SetDrawVehicleName(m_pSettings, val); }
	[return: MarshalAs(UnmanagedType.I1)]
	unsafe public bool DrawVehicle() { return Module1.GetDrawVehicle(m_pSettings); }
	unsafe public void SetDrawVehicle([MarshalAs(UnmanagedType.I1)] bool val) { Module1.SetDrawVehicle(m_pSettings, val); }
	[return: MarshalAs(UnmanagedType.I1)]
	unsafe public bool DrawTires() { return Module1.GetDrawTires(m_pSettings); }
	unsafe public void SetDrawTires([MarshalAs(UnmanagedType.I1)] bool val) { Module1.SetDrawTires(m_pSettings, val); }
	[return: MarshalAs(UnmanagedType.I1)]
	unsafe public bool DrawTireTreads() { return Module1.GetDrawTireTreads(m_pSettings); }
	unsafe public void SetDrawTireTreads([MarshalAs(UnmanagedType.I1)] bool val) { Module1.SetDrawTireTreads(m_pSettings, val); }
	[return: MarshalAs(UnmanagedType.I1)]
	unsafe public bool DrawFrontTires() { return Module1.GetDrawFrontTires(m_pSettings); }
	unsafe public void SetDrawFrontTires([MarshalAs(UnmanagedType.I1)] bool val) { Module1.SetDrawFrontTires(m_pSettings, val); }
	[return: MarshalAs(UnmanagedType.I1)]
	unsafe public bool DrawRearTires() { return Module1.GetDrawRearTires(m_pSettings); }
	unsafe public void SetDrawRearTires([MarshalAs(UnmanagedType.I1)] bool val) { Module1.SetDrawRearTires(m_pSettings, val); }
	[return: MarshalAs(UnmanagedType.I1)]
	unsafe public bool DrawFrontClearance() { return Module1.GetDrawFrontClearance(m_pSettings); }
	unsafe public void SetDrawFrontClearance([MarshalAs(UnmanagedType.I1)] bool val) { Module1.SetDrawFrontClearance(m_pSettings, val); }
	[return: MarshalAs(UnmanagedType.I1)]
	unsafe public bool DrawRearClearance() { return Module1.GetDrawRearClearance(m_pSettings); }
	unsafe public void SetDrawRearClearance([MarshalAs(UnmanagedType.I1)] bool val) { Module1.SetDrawRearClearance(m_pSettings, val); }
	[return: MarshalAs(UnmanagedType.I1)]
	unsafe public bool DrawVehicleBody() { return Module1.GetDrawVehicleBody(m_pSettings); }
	unsafe public void SetDrawVehicleBody([MarshalAs(UnmanagedType.I1)] bool val) { Module1.SetDrawVehicleBody(m_pSettings, val); }
	[return: MarshalAs(UnmanagedType.I1)]
	unsafe public bool DrawBodyClearance() { return Module1.GetDrawBodyClearance(m_pSettings); }
	unsafe public void SetDrawBodyClearance([MarshalAs(UnmanagedType.I1)] bool val) { Module1.SetDrawBodyClearance(m_pSettings, val); }
	/// <summary>
	/// These three clearance values are plain doubles, and each is paired with its Draw flag above.
	/// The flag and the value are separate settings, so one can be set without the other.
	/// </summary>
	unsafe public double GetFrontClearance() { return Module1.GetFrontClearance(m_pSettings); }
	unsafe public void SetFrontClearance(double val) { Module1.SetFrontClearance(m_pSettings, val); }
	unsafe public double GetRearClearance() { return Module1.GetRearClearance(m_pSettings); }
	unsafe public void SetRearClearance(double val) { Module1.SetRearClearance(m_pSettings, val); }
	unsafe public double GetBodyClearance() { return Module1.GetBodyClearance(m_pSettings); }
	unsafe public void SetBodyClearance(double val) { Module1.SetBodyClearance(m_pSettings, val); }
	/// <summary>
	/// These two regenerate choices follow the same single-byte bool pattern as the draw flags.
	/// </summary>
	[return: MarshalAs(UnmanagedType.I1)]
	unsafe public bool UseCurrentSettings() { return Module1.GetUseCurrentSettings(m_pSettings); }
	unsafe public void SetUseCurrentSettings([MarshalAs(UnmanagedType.I1)] bool val) { Module1.SetUseCurrentSettings(m_pSettings, val); }
	[return: MarshalAs(UnmanagedType.I1)]
	unsafe public bool UseCurrentVehicle() { return Module1.GetUseCurrentVehicle(m_pSettings); }
	unsafe public void SetUseCurrentVehicle([MarshalAs(UnmanagedType.I1)] bool val) { Module1.SetUseCurrentVehicle(m_pSettings, val); }

	/// <summary>
	/// This writes the current native values as they stand, including any setter changes made since
	/// construction.
	/// </summary>
	unsafe public void SaveSettings()
	{
		Module1.SaveSettings(m_pSettings);
	}

	// The program and its folders, from the native settings.
	unsafe public string ProgramName() { return new string(Module1.GetProgramName(m_pSettings)); }
	/// <summary>
	/// Each call copies the native text up to its first null character. A returned string does not
	/// follow later changes on the native side.
	/// </summary>
	unsafe public string VersionNumber() { return new string(Module1.GetVersionNumber(m_pSettings)); }
	unsafe public string BuildDate() { return new string(Module1.GetBuildDate(m_pSettings)); }
	unsafe public string ResourceDirectory() { return new string(Module1.GetResourceDirectory(m_pSettings)); }
	unsafe public string TypeDirectory() { return new string(Module1.GetTypeDirectory(m_pSettings)); }

	// The licence as the licence presenter reports it, in the way of IsRental and IsEval.
	unsafe public string LicenseNumber() { return new string(Module1.GetLicenseNumberText(Module1.GetSecurityPresenter())); }
	/// <summary>
	/// These licence getters never touch m_pSettings. Their results do not depend on this object's
	/// settings or on DestroySettings having run.
	/// </summary>
	unsafe public string InstallationCode() { return new string(Module1.GetInstallationCodeText(Module1.GetSecurityPresenter())); }
	unsafe public string MapExpiration() { return new string(Module1.GetMapExpirationText(Module1.GetSecurityPresenter())); }
	unsafe public string RentalExpiration() { return new string(Module1.GetRentalExpirationText(Module1.GetSecurityPresenter())); }
	/// <summary>
	/// The user count comes back as text, just like the other licence values.
	/// </summary>
	unsafe public string NumUsers() { return new string(Module1.GetNumUsersText(Module1.GetSecurityPresenter())); }
}
