/*
 * Asks the user to confirm or cancel an authorization request. The caller supplies the view
 * reference through SetViewRef before showing the dialog, and each button closes it only when the
 * matching view reference call returns true, with a true result for OK and false for cancel.
 */
using System;
using System.Windows;
using Autodesk.Revit;

using Cysarex.Security;

namespace CYSAREX
{
    /// <summary>
    /// Interaction logic for RequestAuthDialog.xaml
    /// </summary>
    public partial class RequestAuthDialog : System.Windows.Window
    {
        public RequestAuthDialog()
        {
            if (ITsSecurityRevitAppInfo.AppInfo != null)
            {
                Uri uri = new Uri(ITsSecurityRevitAppInfo.AppInfo.GetProgramIconPath(), UriKind.RelativeOrAbsolute);
                this.Icon = System.Windows.Media.Imaging.BitmapFrame.Create(uri);
            }

            InitializeComponent();
        }

        public void SetViewRef(CRevitRequestAuthViewRef viewRef)
        {
            m_viewRef = viewRef;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
        }

        private void ButtonCancel_Click(object sender, RoutedEventArgs e)
        {
            // A false result from OnCancel keeps the dialog open, so the view reference can refuse
            // the cancel.
            if (!m_viewRef.OnCancel())
            {
                return;
            }

            DialogResult = false;

            Close();
        }

        private void ButtonOK_Click(object sender, RoutedEventArgs e)
        {
            if (!m_viewRef.OnOK())
            {
                return;
            }

            DialogResult = true;

            Close();
        }

        private CRevitRequestAuthViewRef m_viewRef;
    }
}
