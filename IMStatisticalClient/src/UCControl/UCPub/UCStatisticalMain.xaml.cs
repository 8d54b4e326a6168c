/*
 * Hosts a statistics view in a frame, with a condition panel on top, a result panel on the left
 * and the view in the centre. The constructor adapts this layout to the current user and the view.
 * When the user has no visible areas, the left pane is removed and three filters are disabled; ICU
 * views swap the period picker for DTYM. The view is placed into the centre only once the frame
 * has loaded.
 */
using IMServiceModel.IMService;
using InfectionMonitor.UCControlLibrary;
using System;
using System.Windows;

namespace IMStatisticalClient.UCControl.UCPub
{
    /// <summary>
    /// UCStatisticalMain.xaml 的交互逻辑
    /// </summary>
    public partial class UCStatisticalMain
    {

        /// <summary>
        /// 统计结果内容视图
        /// </summary>
        private CustomUserControl CenterContent
        {
            get;
            set;
        }

        public UCStatisticalMain(CustomUserControl Content)
        {
            InitializeComponent();
            // An empty area list, or one holding only a comma, counts as no visible areas. The
            // first column's width is set to zero so that the collapsed pane takes no space.
            if (ClientPub.curUserInfo.SeeAreas.Trim() == "" || ClientPub.curUserInfo.SeeAreas.Trim() == ",")
            {
                Left.Visibility = Visibility.Collapsed;
                MainGrid.ColumnDefinitions[0].Width = new GridLength(0);
                Content.LeftIsVisbliy = true;
            }

            ConditionResult resultContent = new ConditionResult();

            // The condition panel receives both the view and the result panel.
            Condition con = new Condition(Content, resultContent);
            con.DTYM.Visibility = Visibility.Collapsed;
            if (Content.IsICUSUM == "ICU")
            {
                con.cb_tjfs.Visibility = Visibility.Collapsed;
                con.lbltjfs.Visibility = Visibility.Collapsed;
                con.cc_timeSpan.Visibility = Visibility.Collapsed;
                con.DTYM.Visibility = Visibility.Visible;
                con.lblsj.Visibility = Visibility.Visible;
            }

            Top.Content = con;
            con.cb_HospitalClass.IsEnabled = !Content.LeftIsVisbliy;
            con.cb_tjfs.IsEnabled = !Content.LeftIsVisbliy;
            con.cb_HospitalLeve.IsEnabled = !Content.LeftIsVisbliy;
            Left.Content = resultContent;
            CenterContent = Content;
            Loaded += new RoutedEventHandler(UCStatisticalMain_Loaded);
        }

        void UCStatisticalMain_Loaded(object sender, RoutedEventArgs e)
        {
            content.Content = CenterContent;
        }
    }
}
