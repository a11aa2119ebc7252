/*
 * Bridges a native request view and a managed request form. OpenRequestAuth shows the form, each
 * field getter forwards to the form, and OK and cancel go to the native view. The getters read the
 * form live and return whatever it holds when called, so SetRequestAuthDialog must come before any
 * of them or OpenRequestAuth.
 */
using System;
using System.Runtime.InteropServices;

namespace Cysarex.Security
{
    public class CRevitRequestAuthViewRef : IDisposable
    {
        unsafe public CRevitRequestAuthViewRef()
        {
            // Null until SetView runs; OnOK and OnCancel pass it on unchanged.
            m_pView = null;
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool OpenRequestAuth()
        {
            // Returns the form's bool unchanged.
            return m_requestAuthDlgRef.OpenRequestAuthDialog(this);
        }
        unsafe public void SetView(CRevitRequestAuthView* pView)
        {
            m_pView = pView;
        }

        public void SetRequestAuthDialog(CRevitRequestAuthDlgRef pDlg)
        {
            m_requestAuthDlgRef = pDlg;
        }

        public string GetRegisteredEmail()
        {
            // Each getter throws NullReferenceException when no form has been set.
            return  m_requestAuthDlgRef.GetRegisteredEmail();
        }

        public string GetName()
        {
            return m_requestAuthDlgRef.GetName();
        }

        public string GetEmail()
        {
            return m_requestAuthDlgRef.GetEmail();
        }

        public string GetPhone()
        {
            return m_requestAuthDlgRef.GetPhone();
        }

        public string GetAddress()
        {
            return m_requestAuthDlgRef.GetAddress();
        }

        public string GetCity()
        {
            return m_requestAuthDlgRef.GetCity();
        }

        public string GetState()
        {
            return m_requestAuthDlgRef.GetState();
        }

        public string GetCountry()
        {
            return m_requestAuthDlgRef.GetCountry();
        }

        /// <summary>
        /// The native view reads the form through the getters above and sends the request on OK.
        /// </summary>
        [return: MarshalAs(UnmanagedType.I1)]
        unsafe public bool OnOK()
        {
            return Module1.SendRequestAuth(m_pView);
        }

        [return: MarshalAs(UnmanagedType.I1)]
        unsafe public bool OnCancel()
        {
            return Module1.CancelRequestAuth(m_pView);
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        unsafe CRevitRequestAuthView* m_pView;
        /// <summary>
        /// Held only; Dispose releases neither the form nor the view.
        /// </summary>
        CRevitRequestAuthDlgRef m_requestAuthDlgRef; 
    }
}
