/*
 * Edits a copy of the Antibiotic part of a VacDetailViewModel, so the caller's object changes only
 * when the user confirms. The constructor copies the original's values into a fresh
 * VacAntibioticViewModel and makes that copy the DataContext, so bindings write only to the copy.
 * Confirming, after a Yes answer, copies the values back into the original object and raises
 * FrmClose. Cancelling, after a Yes answer, only raises FrmClose and leaves the original as it
 * was. Closing the hosting window is left to whoever handles FrmClose.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using UCVACClient.ViewModel;

namespace UCVACClient
{
    /// <summary>
    /// UCIVac.xaml 的交互逻辑
    /// </summary>
    public partial class UCIVac : UserControl
    {
        //委托，当下面事件触发时可以传递回去
        public event EventHandler FrmClose;
        //页面需要给当前实例赋值的行的模型
        //页面编辑时间用的,编辑时修改的是这个模型,点击确认时将该模型数据复制到原引用cs文件的模型
        //这样就不影响点击取消时原模型传值无效
        VacAntibioticViewModel vm_kjyw;
        /// <summary>
        /// Holds the user's pending edits as the DataContext, while vm_kjyw keeps the caller's
        /// values until confirmation.
        /// </summary>
        VacAntibioticViewModel vm_kjyw_clon;

        public UCIVac(VacDetailViewModel model)
        {
            InitializeComponent();
            /***Clone一个值模型 start***/
            vm_kjyw_clon = new VacAntibioticViewModel();
            // This is a reference, not a copy, so later writes through vm_kjyw land directly in
            // model.Antibiotic.
            vm_kjyw = model.Antibiotic;
            // Copies the original into the clone, and the first argument is the one written to.
            // This relies on a new VacAntibioticViewModel already holding non-null VACKjywZb and
            // VACKjywMxList, because the helper writes into them rather than creating them.
            FValueModelToBValueModel(ref vm_kjyw_clon, ref vm_kjyw);
            this.DataContext = vm_kjyw_clon;
            /***Clone一个值模型 end***/
        }

        //选择当前行
        void SelectCurrentItem(object sender, MouseButtonEventArgs e)
        {
            (sender as ListBoxItem).IsSelected = true;
        }
        //确定
        private void qr_Click(object sender, RoutedEventArgs e)
        {
            // Only an explicit Yes proceeds, and No is also the box's default result.
            if (MessageBox.Show("确定要确认吗？确认后，编辑窗口将关闭！编辑完成后，请在主页点击保存！", string.Empty,
        MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes)
            {
                // This copy runs the other way, from the clone into the original. Because only
                // members are assigned, the caller sees the edits through its own model.Antibiotic
                // reference.
                FValueModelToBValueModel(ref vm_kjyw, ref vm_kjyw_clon);
                if (FrmClose != null)
                {
                    // The event carries a null sender and null arguments, so handlers cannot use
                    // them to tell confirm from cancel.
                    FrmClose(null, null);
                }
            }

        }
        //取消
        private void qx_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show("确定要取消吗？取消后，此次修改的内容无效，编辑窗口将关闭！", string.Empty,
        MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes)
            {
                // Cancel raises the same event without copying, so the edits stay in the clone and
                // are dropped with it.
                if (FrmClose != null)
                {
                    FrmClose(null, null);
                }
            }
        }

        /// <summary>
        /// 复制值模型
        /// </summary>
        /// <param name="bValue">被复制的值模型数据源</param>
        /// <param name="fValue">复制到的值模型数据源</param>
        private void FValueModelToBValueModel(ref VacAntibioticViewModel bValue, ref VacAntibioticViewModel fValue)
        {
            // Overwrites each listed field of the destination's existing VACKjywZb object in
            // place. That object itself is not replaced, so anything holding a reference to it
            // stays attached.
            bValue.VACKjywZb.Code = fValue.VACKjywZb.Code;
            bValue.VACKjywZb.H1IsXsy = fValue.VACKjywZb.H1IsXsy;
            bValue.VACKjywZb.h1rq = fValue.VACKjywZb.h1rq;
            bValue.VACKjywZb.h1ts = fValue.VACKjywZb.h1ts;
            bValue.VACKjywZb.H2IsXsy = fValue.VACKjywZb.H2IsXsy;
            bValue.VACKjywZb.h2rq = fValue.VACKjywZb.h2rq;
            bValue.VACKjywZb.h2ts = fValue.VACKjywZb.h2ts;
            bValue.VACKjywZb.H3IsXsy = fValue.VACKjywZb.H3IsXsy;
            bValue.VACKjywZb.h3rq = fValue.VACKjywZb.h3rq;
            bValue.VACKjywZb.h3ts = fValue.VACKjywZb.h3ts;
            bValue.VACKjywZb.H4IsXsy = fValue.VACKjywZb.H4IsXsy;
            bValue.VACKjywZb.h4rq = fValue.VACKjywZb.h4rq;
            bValue.VACKjywZb.h4ts = fValue.VACKjywZb.h4ts;
            bValue.VACKjywZb.H5IsXsy = fValue.VACKjywZb.H5IsXsy;
            bValue.VACKjywZb.h5rq = fValue.VACKjywZb.h5rq;
            bValue.VACKjywZb.h5ts = fValue.VACKjywZb.h5ts;
            bValue.VACKjywZb.H6IsXsy = fValue.VACKjywZb.H6IsXsy;
            bValue.VACKjywZb.h6rq = fValue.VACKjywZb.h6rq;
            bValue.VACKjywZb.h6ts = fValue.VACKjywZb.h6ts;
            bValue.VACKjywZb.H7IsXsy = fValue.VACKjywZb.H7IsXsy;
            bValue.VACKjywZb.h7rq = fValue.VACKjywZb.h7rq;
            bValue.VACKjywZb.h7ts = fValue.VACKjywZb.h7ts;
            bValue.VACKjywZb.H8IsXsy = fValue.VACKjywZb.H8IsXsy;
            bValue.VACKjywZb.h8rq = fValue.VACKjywZb.h8rq;
            bValue.VACKjywZb.h8ts = fValue.VACKjywZb.h8ts;
            bValue.VACKjywZb.HJ = fValue.VACKjywZb.HJ;
            bValue.VACKjywZb.HospitalID = fValue.VACKjywZb.HospitalID;
            bValue.VACKjywZb.ID = fValue.VACKjywZb.ID;
            bValue.VACKjywZb.IsXsy = fValue.VACKjywZb.IsXsy;
            bValue.VACKjywZb.MDSTATE = fValue.VACKjywZb.MDSTATE;
            bValue.VACKjywZb.Q1IsXsy = fValue.VACKjywZb.Q1IsXsy;
            bValue.VACKjywZb.q1rq = fValue.VACKjywZb.q1rq;
            bValue.VACKjywZb.q1ts = fValue.VACKjywZb.q1ts;
            bValue.VACKjywZb.Q2IsXsy = fValue.VACKjywZb.Q2IsXsy;
            bValue.VACKjywZb.q2rq = fValue.VACKjywZb.q2rq;
            bValue.VACKjywZb.q2ts = fValue.VACKjywZb.q2ts;
            bValue.VACKjywZb.q3rq = fValue.VACKjywZb.q3rq;
            bValue.VACKjywZb.q3ts = fValue.VACKjywZb.q3ts;
            bValue.VACKjywZb.q4rq = fValue.VACKjywZb.q4rq;
            bValue.VACKjywZb.q4ts = fValue.VACKjywZb.q4ts;
            bValue.VACKjywZb.Sjsj = fValue.VACKjywZb.Sjsj;
            bValue.VACKjywZb.VACDate = fValue.VACKjywZb.VACDate;
            bValue.VACKjywZb.vacrq = fValue.VACKjywZb.vacrq;
            bValue.VACKjywZb.vacts = fValue.VACKjywZb.vacts;
            bValue.VACKjywZb.ZbCode = fValue.VACKjywZb.ZbCode;
            // Rows are matched by index, and the loop runs over the source's count. Example: with
            // 3 source rows and 1 destination row, index 0 overwrites the existing row and indexes
            // 1 and 2 each append a new row first. With 3 source rows and 5 destination rows,
            // destination rows 3 and 4 are left untouched.
            for (int i = 0; i < fValue.VACKjywMxList.Count; i++)
            {
                if (bValue.VACKjywMxList.Count < i + 1)
                {
                    VVACKjywmxData data = new VVACKjywmxData();
                    // An appended row has its KjywMxEvent subscribed to the destination view
                    // model's SetKjywMxEvnet, so that handler also hears from rows created here.
                    data.KjywMxEvent += bValue.SetKjywMxEvnet;
                    bValue.VACKjywMxList.Add(data);
                }
                bValue.VACKjywMxList[i].Code = fValue.VACKjywMxList[i].Code;
                bValue.VACKjywMxList[i].VACDate = fValue.VACKjywMxList[i].VACDate;
                bValue.VACKjywMxList[i].Sjsj = fValue.VACKjywMxList[i].Sjsj;
                bValue.VACKjywMxList[i].H1IsSy = fValue.VACKjywMxList[i].H1IsSy;
                bValue.VACKjywMxList[i].H2IsSy = fValue.VACKjywMxList[i].H2IsSy;
                bValue.VACKjywMxList[i].H3IsSy = fValue.VACKjywMxList[i].H3IsSy;
                bValue.VACKjywMxList[i].H4IsSy = fValue.VACKjywMxList[i].H4IsSy;
                bValue.VACKjywMxList[i].H5IsSy = fValue.VACKjywMxList[i].H5IsSy;
                bValue.VACKjywMxList[i].H6IsSy = fValue.VACKjywMxList[i].H6IsSy;
                bValue.VACKjywMxList[i].H7IsSy = fValue.VACKjywMxList[i].H7IsSy;
                bValue.VACKjywMxList[i].H8IsSy = fValue.VACKjywMxList[i].H8IsSy;
                bValue.VACKjywMxList[i].HospitalID = fValue.VACKjywMxList[i].HospitalID;
                bValue.VACKjywMxList[i].ID = fValue.VACKjywMxList[i].ID;
                bValue.VACKjywMxList[i].IsNew = fValue.VACKjywMxList[i].IsNew;
                bValue.VACKjywMxList[i].KjywName = fValue.VACKjywMxList[i].KjywName;
                bValue.VACKjywMxList[i].Q1IsSy = fValue.VACKjywMxList[i].Q1IsSy;
                bValue.VACKjywMxList[i].Q2IsSy = fValue.VACKjywMxList[i].Q2IsSy;
                bValue.VACKjywMxList[i].Q3IsSy = fValue.VACKjywMxList[i].Q3IsSy;
                bValue.VACKjywMxList[i].Q4IsSy = fValue.VACKjywMxList[i].Q4IsSy;
                bValue.VACKjywMxList[i].VACIsSy = fValue.VACKjywMxList[i].VACIsSy;
                bValue.VACKjywMxList[i].ZbCode = fValue.VACKjywMxList[i].ZbCode;
                bValue.VACKjywMxList[i].MDSTATE = fValue.VACKjywMxList[i].MDSTATE;
            }
        }

    }
}
