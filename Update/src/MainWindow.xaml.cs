using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows;

namespace Update
{
    /// <summary>
    /// The updater's window: updates Pub.ProName through PubFunc.UpdateProgram, then starts
    /// Pub.ExeName and ends the updater.
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(MainWindow_Loaded);
        }

        /// <summary>
        /// Only the window that is shown loads, so App.window1 never runs an update.
        /// </summary>
        void MainWindow_Loaded(object sender, RoutedEventArgs e)
        {
            tbInfo.Text = "正在升级" + Pub.ProName + "，请稍候……";
            Thread thread = new Thread(() =>
            {
                string res;
                try
                {
                    res = PubFunc.UpdateProgram(PubFunc.USC, Pub.ProName);
                }
                catch (Exception ex)
                {
                    res = ex.Message;
                }
                Dispatcher.Invoke(new Action(() => Finish(res)));
            });
            thread.Start();
        }

        /// <summary>
        /// A failed update is shown; the program still starts with the files it has.
        /// </summary>
        void Finish(string res)
        {
            if (res != "0")
            {
                MessageBox.Show(res, this.Title);
            }
            if (!string.IsNullOrEmpty(Pub.ExeName))
            {
                Process.Start(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Pub.ExeName));
            }
            // App.window1 stays open unseen, so closing this window alone would not end the process.
            Application.Current.Shutdown();
        }
    }
}
