using System;

public partial class CSettingsRef
{
	/// <summary>
	/// The settings are made for the shared draw context and belong to this object until Dispose.
	/// </summary>
	unsafe public CSettingsRef()
	{
		m_pDrawContext = Module1.GetDrawContext();
		m_pSettings = Module1.CreateRevitSettings(m_pDrawContext);
	}

	unsafe private void DestroySettings()
	{
		if (m_pSettings != null)
		{
			Module1.DestroyRevitSettings(m_pSettings);
			m_pSettings = null;
		}
	}
}
