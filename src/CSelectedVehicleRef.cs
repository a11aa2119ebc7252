using System;

/// <summary>
/// The current vehicle of the document (name, library, type, class, region, number of units) and
/// the grouping the vehicle editor shows it under. The native document keeps them, so every new
/// object sees what an earlier one stored.
/// </summary>
public class CSelectedVehicleRef
{
	/// <summary>
	/// The document of the shared draw context at construction, as in CDocumentRef.
	/// </summary>
	unsafe private CAtRevitDoc* m_pDoc = Module1.GetRevitDoc(Module1.GetDrawContext());

	unsafe public string CurrentVehicle() { return new string(Module1.GetCurrentVehicle(m_pDoc)); }
	unsafe public void SetCurrentVehicle(string val) { fixed (char* p = val) Module1.SetCurrentVehicle(m_pDoc, p); }
	unsafe public string CurrentLibrary() { return new string(Module1.GetCurrentLibrary(m_pDoc)); }
	unsafe public void SetCurrentLibrary(string val) { fixed (char* p = val) Module1.SetCurrentLibrary(m_pDoc, p); }
	unsafe public string CurrentProfileType() { return new string(Module1.GetCurrentProfileType(m_pDoc)); }
	unsafe public void SetCurrentProfileType(string val) { fixed (char* p = val) Module1.SetCurrentProfileType(m_pDoc, p); }
	unsafe public string CurrentProfileTypeFilename() { return new string(Module1.GetCurrentProfileTypeFilename(m_pDoc)); }
	unsafe public void SetCurrentProfileTypeFilename(string val) { fixed (char* p = val) Module1.SetCurrentProfileTypeFilename(m_pDoc, p); }
	unsafe public string CurrentVehicleClass() { return new string(Module1.GetCurrentVehicleClass(m_pDoc)); }
	unsafe public void SetCurrentClass(string val) { fixed (char* p = val) Module1.SetCurrentVehicleClass(m_pDoc, p); }
	unsafe public string CurrentVehicleRegion() { return new string(Module1.GetCurrentVehicleRegion(m_pDoc)); }
	unsafe public void SetCurrentRegion(string val) { fixed (char* p = val) Module1.SetCurrentVehicleRegion(m_pDoc, p); }
	unsafe public string CurrentIndexName() { return new string(Module1.GetCurrentIndexName(m_pDoc)); }
	unsafe public void SetCurrentIndexName(string val) { fixed (char* p = val) Module1.SetCurrentIndexName(m_pDoc, p); }
	unsafe public int CurrentNumberOfParts() { return Module1.GetCurrentNumberOfParts(m_pDoc); }
	unsafe public void SetCurrentNumberOfParts(int val) { Module1.SetCurrentNumberOfParts(m_pDoc, val); }
}
