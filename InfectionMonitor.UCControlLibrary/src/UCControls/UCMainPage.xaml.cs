/*
 * Home page of the client. InitData asks the service for the list of buttons, drops two of them
 * depending on Settings.City, lays the rest out in a three-column grid and wires each one to a
 * handler. The handler is chosen by matching the button's text to a ButtonEnum name. Handlers open
 * server web pages, start a local application, import an XML file, or open modal windows, some
 * only after the service checks the hospital's data. The constructor calls InitData at once, so
 * ClientPub.Init must have filled lic, curUserInfo and Settings first.
 */
using IMServiceModel.IMService;
using InfectionMonitor.UCControlLibrary.Model;
using InfectionMonitor.UCControlLibrary.PubControls;
using InfectionMonitor.UCControlLibrary.UCControls.CityBoroughSelector;
using InfectionMonitorDTO.Enum;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using IMSsjcClient;
using UCVACClient;
using MessageBoxEx = IMSsjcClient.PubControls.MessageBoxEx;

namespace InfectionMonitor.UCControlLibrary.UCControls
{
    public partial class UCMainPage : UserControl
    {
        /// <summary>
        /// One dialog instance is shared by every import click.
        /// </summary>
        OpenFileDialog ofd = new OpenFileDialog();
        string filetype = "xml文件(*.xml)|*.xml";
        public UCMainPage()
        {
            InitializeComponent();
            InitData();
        }
        private void SelectCurrentItem(object sender, MouseButtonEventArgs e)
        {
            (sender as ListBoxItem).IsSelected = true;
        }
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            // The server host comes from the "ip" config key, and the page receives the current
            // hospital ID as a query parameter.
            string url = "http://" + SysPub.ConfigHelper.GetConfig("ip") + ":8080/login.aspx?hospitalNumber=" + ClientPub.curUserInfo.HospitalID;
            Process p = new Process();
            // On the .NET Framework, UseShellExecute defaults to true, so handing a URL as
            // FileName makes the shell open it in the default browser.
            p.StartInfo.FileName = url;
            p.Start();
        }
        private void IcuKssb_Click_1(object sender, RoutedEventArgs e)
        {
            // EscapeDataString keeps characters such as & or spaces from breaking the query
            // string, and a null value becomes an empty parameter.
            string url = "http://" + SysPub.ConfigHelper.GetConfig("ip") + ":8001/QualitySurvey/Login.aspx?u=" + Uri.EscapeDataString(ClientPub.curUserInfo.HospitalID ?? "") + "&p=" + Uri.EscapeDataString(ClientPub.curUserInfo.Password ?? "");
            // This page is opened explicitly in iexplore rather than in the default browser.
            Process.Start("iexplore", url);
        }
        private void Ylfwdj_Click_1(object sender, RoutedEventArgs e)
        {
            string url = "http://" + SysPub.ConfigHelper.GetConfig("ip") + ":800/IMSBPT/public/index.php/index/base/index?HospitalID=" + Uri.EscapeDataString(ClientPub.curUserInfo.HospitalID ?? "");
            Process.Start("iexplore", url);
        }
        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            ProcessStartInfo info = new ProcessStartInfo();
            // The file is resolved next to the running program through the app domain base
            // directory and started through the shell.
            info.FileName = AppDomain.CurrentDomain.BaseDirectory + "InvestigatedThePR.application";
            Process.Start(info);
        }

        private void XHLSB_Click(object sender, RoutedEventArgs e)
        {
            ofd.RestoreDirectory = true;
            ofd.Filter = filetype;
            // The user confirms first and then picks a file; answering No or cancelling the dialog
            // does nothing.
            if (MessageBoxEx.ShowMsg("整个过程将持续2—3分钟，是否继续导入？", "提示", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                if (ofd.ShowDialog() == true)
                {
                    ValvozoUploadBatch LoadData = new ValvozoUploadBatch();
                    // LoadXML runs on the UI thread, so the main window is disabled while it runs
                    // and the user cannot start other work during the import; it is re-enabled
                    // afterwards.
                    ClientPub.mainWindow.IsEnabled = false;
                    string result = LoadData.LoadXML(ofd.FileName);
                    ClientPub.mainWindow.IsEnabled = true;
                    // "0" means success; any other string is shown as the error text.
                    if (result == "0")
                    {
                        MessageBoxEx.ShowMsg("导入成功!");
                    }
                    else
                    {
                        MessageBoxEx.ShowMsg(result, MessageBoxImage.Error);
                    }
                }

            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            SurveyMainWindow main = new SurveyMainWindow();
            main.ShowDialog();
        }

        private void yyzlglkzzb_Click_1(object sender, RoutedEventArgs e)
        {
            ReportQueryWindow main = new ReportQueryWindow();
            main.ShowDialog();
        }

        private void vaclr_Click(object sender, RoutedEventArgs e)
        {
            Window window = new FrmVacJcxxsb();
            // Setting the owner keeps the dialog above the main window and ties it to the main
            // window's lifetime.
            window.Owner = PubControls.Pub.mainWindow;
            window.ShowDialog();
        }

        private void jysqd_Click(object sender, RoutedEventArgs e)
        {
            FrmJysqd main = new FrmJysqd();
            main.ShowDialog();
        }

        private void sbzlzb_Click(object sender, RoutedEventArgs e)
        {
            UCSsxMainPage ss = new UCSsxMainPage();
            string HosptialId = ClientPub.curUserInfo.HospitalID;
            IMServiceModel.Pub.ImService.GetDateTime(ClientPub.lic);
            // The window opens only when Yzyyxx returns true and Sfxytcsj returns "0". Otherwise
            // the returned text, or a request to complete the hospital data, is shown.
            if (ClientPub.ImService.Yzyyxx(ClientPub.lic, HosptialId))
            {
                string strMsg = ClientPub.ImService.Sfxytcsj(ClientPub.lic, HosptialId);
                if (strMsg == "0")
                {
                    ss.ShowDialog();

                }
                else
                {
                    MessageBoxEx.ShowMsg(strMsg, MessageBoxImage.Warning);
                }
            }
            else
            {
                MessageBoxEx.ShowMsg("请在系统设置中完善医院资料！", MessageBoxImage.Warning);
            }

        }

        private void wkssbwjc_Click(object sender, RoutedEventArgs e)
        {
            // Both settings must be filled before the monitoring window opens.
            if (string.IsNullOrEmpty(ClientPub.Settings.HPNature) || string.IsNullOrEmpty(ClientPub.Settings.Yysjcws))
            {
                SysPub.MessageBoxEx.ShowMsg("请在系统设置中完善医院资料！", SysPub.MyMessageBoxImage.Warning);
                return;
            }
            SsjcMainWindow app = new SsjcMainWindow();
            // Only HPNature "15" sets IsFsyy; MonitorWards always receives Yysjcws.
            if (ClientPub.Settings.HPNature == "15")
            {
                app.IsFsyy = true;
            }
            app.MonitorWards = ClientPub.Settings.Yysjcws;
            app.ShowDialog();
        }
        #region 主页面按钮

        private void InitData()
        {
            List<MainPageButton> _list = new List<MainPageButton>();
            // The out parameter replaces the list created above with the service's reply.
            ClientPub.ImService.GetMainPageButton(out _list, ClientPub.lic);

            //动态创建按钮
            string HospitalID = ClientPub.curUserInfo.HospitalID;

            // The first button is kept only when City is "0245", and the second only when City is
            // "0244".
            if (ClientPub.Settings.City != "0245")
            {
                _list.RemoveAll(n => n.Content.Equals(ButtonEnum.自贡市医院质量管理与控制指标录入.ToString()));
            }

            if (ClientPub.Settings.City != "0244")
            {
                _list.RemoveAll(n => n.Content.Equals(ButtonEnum.四川省医疗机构消毒供应中心两规一标执行情况调查表.ToString()));
            }

            #region 创建一个3列的表格
            // A new ColumnDefinition defaults to a width of 1*, so the three columns share the
            // width equally.
            ButtonGrid.ColumnDefinitions.Add(new ColumnDefinition());
            ButtonGrid.ColumnDefinitions.Add(new ColumnDefinition());
            ButtonGrid.ColumnDefinitions.Add(new ColumnDefinition());
            #endregion


            int buttoncount = _list.Count;
            int remainder = 0;
            // Rows are the button count divided by 2, rounded up, and each is 100 high. For
            // example, 5 buttons give 2 remainder 1, so 3 rows.
            var num = Math.DivRem(buttoncount, 2, out remainder);
            if (remainder > 0)
            {
                num++;
            }
            for (int i = 0; i < num; i++)
            {
                ButtonGrid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(100.0) });
            }
            #region 创建按钮
            for (int i = 0; i < _list.Count; i++)
            {
                //创建按钮
                var btn = new Button();
                btn.Content = _list[i].Content;
                // GetEvent returns null for names without a case, and adding a null handler does
                // nothing, so such a button stays inert.
                btn.Click += GetEvent(btn.Content.ToString());
                ButtonGrid.Children.Add(btn);
                // Buttons fill the grid left to right: for example, i = 4 goes to row 4 / 3 = 1
                // and column 4 mod 3 = 1.
                Grid.SetRow(btn, i / 3);
                // Only the remainder is used here; the quotient is discarded.
                System.Math.DivRem(i, 3, out remainder);
                Grid.SetColumn(btn, remainder);
            }
            #endregion
        }
        /// <summary>
        /// 根据名称返回按钮事件
        /// </summary>
        private RoutedEventHandler GetEvent(string Content)
        {
            // Enum.Parse is case-sensitive and throws ArgumentException when Content is not a
            // ButtonEnum name. Every button text the service returns must therefore match an enum
            // name exactly, or building the page fails.
            var result = (ButtonEnum)Enum.Parse(typeof(ButtonEnum), Content);
            RoutedEventHandler handler = null;
            switch (result)
            {
                case ButtonEnum.医院基础信息: //添加事件 
                    {
                        handler = new RoutedEventHandler(this.Button_Click_1);
                    }
                    break;
                case ButtonEnum.医疗机构医院感染管理本底调查表: //添加事件 
                    {
                        handler = new RoutedEventHandler(this.Button_Click);
                    }
                    break;
                case ButtonEnum.医院现患率调查平台: //添加事件 
                    {
                        handler = new RoutedEventHandler(this.Button_Click_2);
                    }
                    break;
                case ButtonEnum.现患率上报省中心: //添加事件 
                    {
                        handler = new RoutedEventHandler(this.XHLSB_Click);
                    }
                    break;
                case ButtonEnum.自贡市医院质量管理与控制指标录入: //添加事件 
                    {
                        handler = new RoutedEventHandler(this.yyzlglkzzb_Click_1);
                    }
                    break;
                case ButtonEnum.VAC监测信息上报: //添加事件 
                    {
                        handler = new RoutedEventHandler(this.vaclr_Click);
                    }
                    break;
                case ButtonEnum.耐碳青霉烯类肠杆菌CRE耐药基因检测申请: //添加事件 
                    {
                        handler = new RoutedEventHandler(this.jysqd_Click);
                    }
                    break;
                case ButtonEnum.上报13项医院感染质量指标: //添加事件 
                    {
                        handler = new RoutedEventHandler(this.sbzlzb_Click);
                    }
                    break;
                case ButtonEnum.外科手术部位感染监测: //添加事件 
                    {
                        handler = new RoutedEventHandler(this.wkssbwjc_Click);
                    }
                    break;
                case ButtonEnum.四川省医疗机构消毒供应中心两规一标执行情况调查表: //添加事件 
                    {
                        handler = new RoutedEventHandler(this.IcuKssb_Click_1);
                    }
                    break;
                case ButtonEnum.医疗废物登记:
                    {
                        handler = new RoutedEventHandler(this.Ylfwdj_Click_1);
                    }
                    break;
            }
            return handler;
        }
        #endregion
    }
}
