/*
 * Exposes settings and licence state held in native code. The rental, evaluation and
 * automatic-update calls each go to the shared security presenter, while the locale calls act on
 * the settings object in m_pSettings. Dispose releases the native settings through
 * DestroySettings.
 */
using System;
using System.Runtime.InteropServices;

public partial class CSettingsRef : IDisposable
{
    [return: MarshalAs(UnmanagedType.I1)]
    unsafe public bool IsRental()
    {
        return Module1.GetClientFlag2(Module1.GetSecurityPresenter());
    }

    [return: MarshalAs(UnmanagedType.I1)]
    unsafe public bool IsEval()
    {
        return Module1.GetClientFlag1(Module1.GetSecurityPresenter());
    }

    unsafe public int DatabaseType()
    {
        // GetDrawContext is called for its effect before the database type is read; its return
        // value is not used.
        Module1.GetDrawContext();
        return Module1.GetDatabaseType();
    }

    [return: MarshalAs(UnmanagedType.I1)]
    unsafe public bool GetAutomaticLicenseUpdate()
    {
        return Module1.HasValidLicense(Module1.GetSecurityPresenter());
    }

    unsafe public void SetAutomaticLicenseUpdate([MarshalAs(UnmanagedType.I1)] bool val)
    {
        Module1.SetLicenseUpdate(Module1.GetSecurityPresenter(), val);
    }

    unsafe public int SetLocale()
    {
        return Module1.SetLocale(m_pSettings);
    }

    unsafe public int RestoreLocale()
    {
        return Module1.RestoreLocale(m_pSettings);
    }

    protected virtual void Dispose(bool disposing)
    {
        // Only the disposing path releases the settings, so Dispose(false) does nothing.
        if (disposing)
            DestroySettings();
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    unsafe private CAtRevitSettings* m_pSettings;
    unsafe private CAtRevitDrawContext* m_pDrawContext;
}
