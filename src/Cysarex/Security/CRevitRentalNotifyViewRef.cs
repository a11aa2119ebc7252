/*
 * Bridges a native rental view and a managed rental notice dialog. InitializeData stores the
 * product name, day count and network flag for the getters, and Open shows the dialog and turns
 * its answers into a rental view result. Both button handlers return true without touching the
 * native view.
 */
using System;
using System.Runtime.InteropServices;

namespace Cysarex.Security
{
    public class CRevitRentalNotifyViewRef : IDisposable
    {
        unsafe public CRevitRentalNotifyViewRef()
        {
            m_pView = null;
            // m_network keeps its default false until InitializeData runs.
            m_numDays = 0;
        }

        unsafe public void SetView(CRevitRentalView* pView)
        {
            m_pView = pView;
        }

        public void SetRentalNotifyDialog(CRevitRentalNotifyDlgRef pDlg)
        {
            m_rentalNotifyDlgRef = pDlg;
        }

        public IRentalView.eRentalViewResult Open()
        {
            IRentalView.eRentalViewResult result = IRentalView.eRentalViewResult.RENTAL_VIEW_RESULT_CANCEL;
            // There are three outcomes: false gives CANCEL, and true gives OK, or EXTEND when
            // GetDoExtend also returns true. GetDoExtend is asked only after a true result.
            if (m_rentalNotifyDlgRef.OpenRentalNotifyDialog(this))
            {
                result = IRentalView.eRentalViewResult.RENTAL_VIEW_RESULT_OK;
                if (m_rentalNotifyDlgRef.GetDoExtend())
                {
                    result = IRentalView.eRentalViewResult.RENTAL_VIEW_RESULT_EXTEND;
                }
            }

            return result;
        }

        /// <summary>
        /// numDays is stored as given; no range is checked.
        /// </summary>
        public void InitializeData(string strProductName, int numDays, [MarshalAs(UnmanagedType.I1)]bool network)
        {
            m_productName = strProductName;
            m_numDays = numDays;
            m_network = network;
        }

        public string GetProductName()
        {
            return m_productName;
        }

        public int GetNumDays()
        {
            return m_numDays;
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool GetNetwork()
        {
            return m_network;
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool OnOK()
        {
            return true;
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool OnRentalExtend()
        {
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

        unsafe  CRevitRentalView* m_pView;
        CRevitRentalNotifyDlgRef m_rentalNotifyDlgRef;

        string m_productName;
        int m_numDays;
        bool m_network;
    }
}
