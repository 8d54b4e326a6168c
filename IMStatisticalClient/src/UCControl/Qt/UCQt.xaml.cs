/*
 * Builds a grid of navigation buttons inside Dh from a list of captions and wires each button to a
 * handler chosen by its caption. Only one caption exists. Clicking its button fetches the current
 * user's password from the service and starts Internet Explorer on a page on the configured host.
 * The user number and password are passed as escaped query values.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Diagnostics;
using InfectionMonitor.UCControlLibrary;
using IMStatisticalClient.UCControl.UCPub;
using IMSsjcClient.PubControls;
using SysPub;
using System.Windows.Controls;
using Microsoft.Reporting.WinForms;
using System.Windows.Forms.Integration;
using IMServiceModel.IMService;

namespace IMStatisticalClient.UCControl.Qt
{
    /// <summary>
    /// UCQt.xaml 的交互逻辑
    /// </summary>
    public partial class UCQt : UserControl
    {
        public UCQt()
        {
            this.InitializeComponent();

            Init();
        }

        private void Init()
        {


            List<MainPageButton> buttonList = new List<MainPageButton>();
            MainPageButton _button = new MainPageButton();
            _button.Content = "医院基本信息";
            buttonList.Add(_button);

            // The grid always gets three columns, whatever the number of buttons.
            Dh.ColumnDefinitions.Add(new ColumnDefinition());
            Dh.ColumnDefinitions.Add(new ColumnDefinition());
            Dh.ColumnDefinitions.Add(new ColumnDefinition());

            int _count = buttonList.Count;
            int _remainder = 0;
            // The row count is the button count divided by two and rounded up; for one button,
            // DivRem gives 0 with remainder 1, so one 100-pixel row is added.
            int _row = Math.DivRem(_count, 2, out _remainder);
            if (_remainder > 0)
            {
                _row++;
            }

            for (int i = 0; i < _row; i++)
            {
                Dh.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(100) });
            }

            // Buttons are placed three per row using i / 3 and i % 3. With four buttons, for
            // example, they land at cells (0,0), (0,1), (0,2) and (1,0).
            for (int i = 0; i < buttonList.Count; i++)
            {
                Button _btn = new Button();
                _btn.Content = buttonList[i].Content;
                // GetEvent returns null for an unknown caption, and adding a null handler attaches
                // nothing, so such a button does nothing when clicked.
                _btn.Click += GetEvent(_btn.Content.ToString());
                Dh.Children.Add(_btn);
                Grid.SetRow(_btn, i / 3);
                Math.DivRem(i, 3, out _remainder);
                Grid.SetColumn(_btn, _remainder);
            }

        }
        private RoutedEventHandler GetEvent(string Content)
        {
            switch (Content)
            {
                case "医院基本信息":
                    return new RoutedEventHandler(Button_Click_1);
                default:
                    return null;
            }
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            string password =string.Empty;
            // The password arrives through the out parameter, looked up by the current user's
            // number.
            ClientPub.ImService.GetUserPasswordByCode(out password, ClientPub.lic,ClientPub.curUserInfo.Number);
            // Both query values are URI-escaped, and a null number or password is sent as an empty
            // string.
            string _url = "http://" + ConfigHelper.GetConfig("ip") + ":800/IMXTSZ/public/index.php/index/base/index?HospitalID=" + Uri.EscapeDataString(Convert.ToString(ClientPub.curUserInfo.Number) ?? string.Empty) + "&PassWord=" + Uri.EscapeDataString(password ?? string.Empty);
            Process.Start("iexplore", _url);
        }



    }
}
