/*
 * Modal name-entry dialog: ShowItem opens it, and after ShowDialog returns, the static _Name and
 * _isqd (reset by the constructor) carry the typed name and whether it was confirmed back to the
 * caller.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace InfectionMonitor.UCControlLibrary.UCControls.CityBoroughSelector
{
    public partial class ResultItem : Window
    {
        static string _Name = "";
        static bool _isqd = false;
        ResultItem()
        {
            InitializeComponent();
            _Name = "";
            _isqd = false;
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            string name = txt.Text.Trim();
            if (string.IsNullOrEmpty(name))
            {
                MessageBox.Show("不能添加空名称");
                return;
            }
            // Only a non-blank trimmed name is stored; closing any other way leaves _isqd false.
            _Name = name;
            _isqd = true;
            this.Close();
        }

        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            _isqd = false;
            this.Close();
        }

        public static bool ShowItem(out string name)
        {
            name = "";
            ResultItem window = new ResultItem();
            window.ShowDialog();
            name = _Name;
            return _isqd;
        }
    }
}
