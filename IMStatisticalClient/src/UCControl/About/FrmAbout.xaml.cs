/*
 * About dialog owned by the main window. On load it shows the application icon and reads the
 * version from UpdateInfo.XML in the application base folder, and falls back to the "(未知版本)" text
 * when that file is absent. Clicking the text block or the button closes the dialog.
 */
namespace IMStatisticalClient.UCControl.About
{
    using InfectionMonitor.UCControlLibrary;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media.Imaging;
    using System.Xml.Linq;

    public partial class FrmAbout : Window
    {
        public FrmAbout()
        {
            this.InitializeComponent();
            this.Loaded += new RoutedEventHandler(this.FrmAbout_Loaded);
            // The owner is taken from the shared ClientPub.mainWindow, which must already be set
            // when the dialog is built. Setting it keeps the dialog in front of that window.
            base.Owner = InfectionMonitor.UCControlLibrary.ClientPub.mainWindow;
        }

        private void FrmAbout_Loaded(object sender, RoutedEventArgs e)
        {
            BitmapImage source = new BitmapImage(new Uri("/院感图标.png", UriKind.RelativeOrAbsolute));
            this.imgIco2.Source = source;
            string prefixStr = "Version:";
            string versionStr = "(未知版本)";
            string baseStr = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
            baseStr = System.IO.Path.Combine(baseStr, "UpdateInfo.XML");
            if (File.Exists(baseStr))
            {
                // Picks every ProgramVersion element whose FileName child reads "MainVersion". A
                // ProgramVersion element without a FileName child makes .Value throw.
                IEnumerable<XElement> query = XElement.Load(baseStr).Descendants("ProgramVersion").Where(target => target.Element("FileName").Value == "MainVersion");
                // When several elements match, each one overwrites versionStr, so the last match
                // wins; with no match the placeholder stays.
                foreach (XElement e2 in query)
                {
                    versionStr = e2.Element("FileVersion").Value.ToString() + "版";
                }
            }
            // With a FileVersion text of V, the block shows "Version:" followed by V and "版".
            this.tbVersion.Text = prefixStr + versionStr;
        }

        private void TextBlock_MouseDown_1(object sender, MouseButtonEventArgs e)
        {
            base.Close();
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            base.Close();
        }
    }
}
