/*
 * Bridges a native map renewal view and a managed reminder dialog. InitializeData stores the
 * product name, expiry month and network flag for the dialog to read. Open shows the dialog and
 * maps its bool onto a renewal view result, and OnRenewMAP hands the renewal to the native view.
 * SetView and SetMapReminderDialog must be called before the methods that use them.
 */
using System;
using System.Runtime.InteropServices;

namespace Cysarex.Security
{
    public class CRevitMapReminderViewRef : IDisposable
    {
        unsafe public CRevitMapReminderViewRef()
        {
            m_pView = null;
            m_network = false;
        }

        unsafe public void SetView(CRevitMapRenewalView* pView)
        {
            m_pView = pView;
        }

        public void SetMapReminderDialog(CRevitMapReminderDlgRef pDlg)
        {
            m_mapReminderDlgRef = pDlg;
        }

        public IMapRenewalView.eMapRenewalViewResult Open()
        {
            // Cancel is the default: false from the dialog gives CANCEL and true gives OK. No
            // other result is produced here.
            IMapRenewalView.eMapRenewalViewResult result = IMapRenewalView.eMapRenewalViewResult.MAP_RENEWAL_VIEW_RESULT_CANCEL;
            if (m_mapReminderDlgRef.OpenMapReminderDialog(this))
            {
                result = IMapRenewalView.eMapRenewalViewResult.MAP_RENEWAL_VIEW_RESULT_OK;
            }

            return result;
        }

        /// <summary>
        /// The flag crosses the native boundary as a one-byte bool.
        /// </summary>
        public void InitializeData(string strProductName, string expiryMonth, [MarshalAs(UnmanagedType.I1)]bool netowork)
        {
            m_productName = strProductName;
            m_expiryMonth = expiryMonth;
            m_network = netowork;
        }

        public string GetProductName()
        {
            return m_productName;
        }

        public string GetExpiryMonth()
        {
            return m_expiryMonth;
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool GetNetwork()
        {
            return m_network;
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool OnOK()
        {
            // Always true; OK needs no native call.
            return true;
        }

        /// <summary>
        /// Renewing the map is done by the native renewal view.
        /// </summary>
        [return: MarshalAs(UnmanagedType.I1)]
        unsafe public bool OnRenewMAP()
        {
            return Module1.RenewMap(m_pView);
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
        /// Only held here and never freed.
        /// </summary>
        unsafe  CRevitMapRenewalView* m_pView;
        CRevitMapReminderDlgRef m_mapReminderDlgRef;

        string m_productName;
        string m_expiryMonth;
        bool m_network;
    }
}
