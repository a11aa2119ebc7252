/*
 * Carries data and button actions between a native authorization view and a managed dialog. The
 * expected order is SetView and SetAuthorizationDialog, then InitializeData, then Open. The dialog
 * reads the getters and answers its buttons through the On methods, and each of those forwards to
 * the native view in m_pView.
 */
using System;
using System.Runtime.InteropServices;

namespace Cysarex.Security
{
    public class CRevitAuthorizationViewRef : IDisposable
    {
        unsafe public CRevitAuthorizationViewRef()
        {
            // The view starts null and the On methods pass it on unchanged, so SetView must come
            // first.
            m_pView = null;
            m_licenseNumber = 0;
            m_installationCode = 0;
        }
        unsafe public void SetView(CRevitAuthorizationView* pView)
        {
            m_pView = pView;
        }
        unsafe public void SetAuthorizationDialog(CRevitAuthorizationDlgRef pDlg)
        {
            m_authorizationDlgRef = pDlg;
        }
        [return: MarshalAs(UnmanagedType.I1)]
        public bool Open()
        {
            // Throws NullReferenceException if no dialog has been set.
            return m_authorizationDlgRef.OpenAuthorizationDialog(this);
        }
        /// <summary>
        /// Only stores the values; nothing here validates them.
        /// </summary>
        public void InitializeData(string strProductName,
                                            string strPlatform, 
                                            string strVersion, 
                                            int licenseNumber, 
                                            int installationCode)
        {
            m_productName = strProductName;
            m_platform = strPlatform;
            m_version = strVersion;
            m_licenseNumber = licenseNumber;
            m_installationCode = installationCode;
        }
        public string GetProductName()
        {
            return m_productName;
        }
        public string GetPlatform()
        {
            return m_platform;
        }
        public string GetVersion()
        {
            return m_version;
        }
        public int GetLicenseNumber()
        {
            return m_licenseNumber;
        }
        public int GetInstallationCode()
        {
            return m_installationCode;
        }

        /// <summary>
        /// The dialog's buttons: each is answered by the native view, which sends the request,
        /// checks the key or records the choice.
        /// </summary>
        unsafe public int OnRequestAuth()
        {
            return Module1.RequestAuthorization(m_pView);
        }
        [return: MarshalAs(UnmanagedType.I1)]
        unsafe public bool OnAuthorize(string authKey)
        {
            // fixed pins the string and gives a pointer to its characters that is valid only
            // inside the block. A null key yields a null pointer.
            fixed (char* pKey = authKey)
            {
                return Module1.AuthorizeKey(m_pView, pKey);
            }
        }
        [return: MarshalAs(UnmanagedType.I1)]
        unsafe public bool OnBypassAuth()
        {
            return Module1.BypassAuthorization(m_pView);
        }
        unsafe public void OnCancel()
        {
            Module1.CancelAuthorization(m_pView);
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Held, not owned: Dispose releases neither the view nor the dialog.
        /// </summary>
        unsafe  CRevitAuthorizationView* m_pView;
        CRevitAuthorizationDlgRef m_authorizationDlgRef;

        string m_productName;
        string m_platform;
        string m_version;
        int m_licenseNumber;
        int m_installationCode;
    }
}
