/*
 * Shows a reminder about map expiry. Once loaded, it fills the product name and expiry month into
 * the XAML text templates, then shows either the network or the standalone set of elements,
 * depending on the view reference. The caller must pass the view reference through SetViewRef
 * before the window loads, because every handler reads it. Both buttons defer to the view
 * reference and close the dialog with a true result only when it returns true; otherwise the
 * dialog stays open.
 */
using System;
using System.Windows;
using Autodesk.Revit;

using Cysarex.Security;

namespace CYSAREX
{
    public partial class MapReminderDialog : Window
    {
        public void SetViewRef(CRevitMapReminderViewRef viewRef)
        {
            m_viewRef = viewRef;
        }

        public MapReminderDialog()
        {
            // The icon is set only when application info is available; otherwise the window keeps
            // its default icon.
            if (ITsSecurityRevitAppInfo.AppInfo != null)
            {
                Uri uri = new Uri(ITsSecurityRevitAppInfo.AppInfo.GetProgramIconPath(), UriKind.RelativeOrAbsolute);
                this.Icon = System.Windows.Media.Imaging.BitmapFrame.Create(uri);
            }

            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Replace substitutes every occurrence, so a template that uses %1 twice gets the
            // product name in both places.
            string reminder1 = StandaloneReminder1.Text;

            // Need to do string substituion of the product name and map expiry date.
            reminder1 = reminder1.Replace("%1", m_viewRef.GetProductName());
            reminder1 = reminder1.Replace("%2", m_viewRef.GetExpiryMonth());
            StandaloneReminder1.Text = reminder1;

            string reminder2 = StandaloneReminder2.Text;
            reminder2 = reminder2.Replace("%1", m_viewRef.GetProductName());
            StandaloneReminder2.Text = reminder2;

            string reminderNetwork = NetworkReminder1.Text;
            reminderNetwork = reminderNetwork.Replace("%1", m_viewRef.GetProductName());
            NetworkReminder1.Text = reminderNetwork;

            // Network mode hides the standalone follow-up text, contact details, email and renewal
            // controls; standalone mode hides only the network text.
            if (m_viewRef.GetNetwork())
            {
                StandaloneReminder2.Visibility = Visibility.Collapsed;
                ContactInformation.Visibility = Visibility.Collapsed;
                Email.Visibility = Visibility.Collapsed;
                RenewMapGrid.Visibility = Visibility.Collapsed;
            }
            else
            {
                NetworkReminder1.Visibility = Visibility.Collapsed;
            }

        }

        private void OnOK(object sender, RoutedEventArgs e)
        {
            if (m_viewRef.OnOK())
            {
                DialogResult = true;
                Close();
            }
        }

        private void OnRenewMap(object sender, RoutedEventArgs e)
        {
            if (m_viewRef.OnRenewMAP())
            {
                DialogResult = true;
                Close();
            }
        }

        private CRevitMapReminderViewRef m_viewRef;
    }

}
