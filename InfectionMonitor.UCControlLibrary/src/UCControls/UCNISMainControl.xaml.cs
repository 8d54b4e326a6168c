/*
 * Hosts a patient log control in a content area and routes the toolbar actions (add patient, save,
 * delete, print) to it. The log's myEvent is subscribed once, on the first Loaded, and re-raised
 * through this control's own myEvent. A successful save also raises myEvent, with false as the
 * sender. Save and delete first check the static UCPatientLog.isSelected flag and prompt the user
 * when no patient is selected.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using InfectionMonitor.UCControlLibrary.Pages.PatientLog;

namespace InfectionMonitor.UCControlLibrary.UCControls
{
    /// <summary>
    /// UCNISMainControl.xaml 的交互逻辑
    /// </summary>
    public partial class UCNISMainControl : UserControl
    {
        private UCPatientLog UCpatientlog;
        public UCNISMainControl()
        {
            InitializeComponent();
            // Created in the constructor so the instance exists before Loaded subscribes to its
            // event.
            UCpatientlog = new UCPatientLog(); //添加UC
            UCContentControl.Content = UCpatientlog;
            this.Loaded += UCNISMainControl_Load;
        }
        /// <summary>
        /// Loaded can fire again when the control re-enters the visual tree, and this flag stops
        /// the handler from subscribing twice and forwarding every event twice.
        /// </summary>
        private bool isloaded = false;
      
        private void UCNISMainControl_Load(object sender, RoutedEventArgs e)
        {
            if (!isloaded)
            {
                UCpatientlog.myEvent += UCpatientlog_myEvent;
                isloaded = true;
            }
        }

        public event EventHandler myEvent;
        private void UCpatientlog_myEvent(object sender, EventArgs e)
        {

            // Passes the original sender and arguments through unchanged.
            this.myEvent(sender, e);
        }

        private void AddPatient_Click(object sender, RoutedEventArgs e)
        {
            AddPatientInfo window = new AddPatientInfo();
            window.ShowDialog();
        }

        private void Save_Click(object sender, RoutedEventArgs e)
        {
            if (UCPatientLog.isSelected)
            {

                // The && short-circuits, so Save2 runs only when Save1 returns true, and the
                // success message appears only if both do.
                if (UCpatientlog.Save1()&&UCpatientlog.Save2())
                {
                    SysPub.MessageBoxEx.ShowMsg("保存成功!");
                    myEvent(false, e);
                }
            }
            else
            {
                SysPub.MessageBoxEx.ShowMsg("请选择需要添加院感信息的病人！", SysPub.MyMessageBoxImage.Information);
            }
        }

        private void Delete_Click(object sender, RoutedEventArgs e)
        {
            if (UCPatientLog.isSelected)
            {
                bool result = false;
                // The dialog defaults to No, so deleting needs an explicit Yes.
                if (SysPub.MessageBoxEx.ShowMsg("是否确认删除个案？删除无法恢复！", "提示", MessageBoxButton.YesNo, SysPub.MyMessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes)
                {
                    result = true;
                }
                else
                {
                    result = false;
                }

                // Stays "1" unless the user confirms. Delete returns "0" on success, and any other
                // string it returns is shown as the message.
                string strResult = "1";
                if (result)
                {
                    strResult = UCpatientlog.Delete();
                    if (strResult == "0")
                    {
                        SysPub.MessageBoxEx.ShowMsg("成功删除");
                    }
                    else
                    {
                        SysPub.MessageBoxEx.ShowMsg(strResult, SysPub.MyMessageBoxImage.Information);
                    }
                }
            }
            else
            {
                SysPub.MessageBoxEx.ShowMsg("请选择需要删除个案的病人！", SysPub.MyMessageBoxImage.Information);
            }
        }

        private void Print_Click(object sender, RoutedEventArgs e)
        {
            UCpatientlog.print(false);
        }

        private void PrintNull_Click(object sender, RoutedEventArgs e)
        {
            // The print flag is true only for this button and false for the normal Print button.
            UCpatientlog.print(true);
        }
    }
}
