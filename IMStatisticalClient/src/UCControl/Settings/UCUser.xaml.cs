/*
 * Hosts a UCUserManager in cc_content and re-raises that manager's exitEvent as its own, so a host
 * only has to listen to this control.
 */
using System.Windows;
using System.Windows.Controls;

namespace IMStatisticalClient.UCControl.Settings
{
    /// <summary>
    /// UCUser.xaml 的交互逻辑
    /// </summary>
    public partial class UCUser : UserControl
    {
        public event RoutedEventHandler exitEvent;
        UCUserManager moduser;
        bool isload = false;
        public UCUser()
        {
            InitializeComponent();
            moduser = new UCUserManager();
            cc_content.Content = moduser;
            Loaded += new RoutedEventHandler(UCUser_Loaded);
        }

        void UCUser_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire each time the control re-enters the visual tree, and the flag keeps
            // the handler from being attached more than once.
            if (!isload)
            {
                moduser.exitEvent += new RoutedEventHandler(moduser_exitEvent);
                isload = true;
            }
        }

        void moduser_exitEvent(object sender, RoutedEventArgs e)
        {
            exitEvent(sender, e);
        }

    }
}
