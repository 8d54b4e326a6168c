/*
 * About dialog owned by the main window. When it loads, it shows an icon and a version string. The
 * version is read from UpdateInfo.XML in the application base directory. The close text and the
 * button both just close the window.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Xml.Linq;

namespace InfectionMonitor.UCControlLibrary.Pages.About
{
    /// <summary>
    /// FrmAbout.xaml 的交互逻辑
    /// </summary>
    public partial class FrmAbout : Window
    {
        public FrmAbout()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(FrmAbout_Loaded);
            Owner = ClientPub.mainWindow;
        }

        void FrmAbout_Loaded(object sender, RoutedEventArgs e)
        {
            // The relative URI is resolved against the application's resources, so this PNG name
            // must match the image's name in the project exactly.
            BitmapImage bi = new BitmapImage(new Uri("/院感图标.png", UriKind.RelativeOrAbsolute));
            imgIco2.Source = bi;



           // 版本
            string Version = "Version:";
            // The placeholder stays in place if the file is missing or no entry matches.
            string FileVersion = "(未知版本)";
            string UpdateServerPath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
            UpdateServerPath = Path.Combine(UpdateServerPath, "UpdateInfo.XML");

            if (File.Exists(UpdateServerPath))
            {
                // 取出版本并显示在界面上
                XElement element = XElement.Load(UpdateServerPath);

                // Only ProgramVersion entries whose FileName child is "MainVersion" are used. If
                // several match, the last one wins, because each pass overwrites FileVersion.
                foreach (XElement target in element.Descendants("ProgramVersion").Where(target => target.Element("FileName").Value == "MainVersion"))
                {
                    FileVersion = target.Element("FileVersion").Value.ToString() + "版";

                }
            }

          // Produces text such as "Version:(未知版本)" when no version was found.
          this.tbVersion.Text = Version + FileVersion;
        }

        private void TextBlock_MouseDown_1(object sender, MouseButtonEventArgs e)
        {
            this.Close();
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
