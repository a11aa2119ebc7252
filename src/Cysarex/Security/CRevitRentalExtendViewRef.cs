/*
 * Bridges a native rental view and a managed rental extension dialog. InitializeData stores the
 * product, version, licence number, installation code and expired flag for the dialog's getters.
 * Open shows the dialog and maps its answer onto a rental view result. Purchase, request and
 * authorize go to the native view in m_pView, while cancel is answered here. SetView and
 * SetRentalExtendDialog must come before the calls that use them.
 */
using System;
using System.Runtime.InteropServices;

namespace Cysarex.Security
{
    public class CRevitRentalExtendViewRef : IDisposable
    {
        unsafe public CRevitRentalExtendViewRef()
        {
            // These defaults hold until InitializeData runs: a null view, zero codes and not
            // expired.
            m_pView = null;
            m_licenseNumber = 0;
            m_installationCode = 0;
            m_rentalExpired = false;
        }

        unsafe public void SetView(CRevitRentalView* pView)
        {
            m_pView = pView;
        }

        public void SetRentalExtendDialog(CRevitRentalExtendDlgRef pDlg)
        {
            m_rentalExtendDlgRef = pDlg;
        }

        public IRentalView.eRentalViewResult Open()
        {
            // The result is CANCEL unless the dialog returns true, which gives OK. Open never
            // yields the extend result.
            IRentalView.eRentalViewResult result = IRentalView.eRentalViewResult.RENTAL_VIEW_RESULT_CANCEL;
            if (m_rentalExtendDlgRef.OpenRentalExtendDialog(this))
            {
                result = IRentalView.eRentalViewResult.RENTAL_VIEW_RESULT_OK;
            }

            return result;
        }


        public void InitializeData(string strProductName, 
                                            string strVersion, 
                                            int licenseNumber, 
                                            int installationCode, [MarshalAs(UnmanagedType.I1)]bool rentalExpired)
        {
            m_productName = strProductName;
            m_version = strVersion;
            m_licenseNumber = licenseNumber;
            m_installationCode = installationCode;
            m_rentalExpired = rentalExpired;
        }
        public string GetProductName()
        {
            return m_productName;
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
        [return: MarshalAs(UnmanagedType.I1)]
        public bool GetRentalExpired()
        {
            return m_rentalExpired;
        }

        /// <summary>
        /// The dialog's buttons, answered by the native rental view.
        /// </summary>
        unsafe public void OnPurchase()
        {
            // Nothing is returned to the dialog; the native view acts on its own.
            Module1.PurchaseRental(m_pView);
        }

        [return: MarshalAs(UnmanagedType.I1)]
        unsafe public bool OnRequestAuth()
        {
            return Module1.RequestRentalAuth(m_pView);
        }

        [return: MarshalAs(UnmanagedType.I1)]
        unsafe public bool OnAuthorize(string authKey)
        {
            // The key is pinned only for the call, and a null key passes a null pointer.
            fixed (char* pKey = authKey)
            {
                return Module1.AuthorizeRental(m_pView, pKey);
            }
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool OnCancel()
        {
            // Always true, and unlike the other buttons it touches no native state.
            return true;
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
        /// Held, not owned: Dispose releases nothing.
        /// </summary>
        unsafe  CRevitRentalView* m_pView;
        CRevitRentalExtendDlgRef m_rentalExtendDlgRef;

        string m_productName;
        string m_version;
        int m_licenseNumber;
        int m_installationCode;
        bool m_rentalExpired;
    }
}
