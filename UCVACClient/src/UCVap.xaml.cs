/*
 * Applies a confirm-or-cancel editing pattern to the Vap object of a VacDetailViewModel. Edits are
 * bound to a fresh VVAPData copy. A Yes on confirm copies the copy's values back into model.Vap
 * and raises FrmClose, while a Yes on cancel only raises FrmClose.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using UCVACClient.ViewModel;

namespace UCVACClient
{
    /// <summary>
    /// UCVap.xaml 的交互逻辑
    /// </summary>
    public partial class UCVap : UserControl
    {
        //委托，当下面事件触发时可以传递回去
        public event EventHandler FrmClose;
        //页面需要给当前实例赋值的行的模型
        //页面编辑时间用的,编辑时修改的是这个模型,点击确认时将该模型数据复制到原引用cs文件的模型
        //这样就不影响点击取消时原模型传值无效
        VVAPData vm_vap;
        VVAPData vm_vap_clon;

        public UCVap(VacDetailViewModel model)
        {
            InitializeComponent();
            /***Clone一个值模型 start***/
            vm_vap = model.Vap;
            vm_vap_clon = new VVAPData();
            // Fills the new copy from the original, and the first argument is the one written to.
            FValueModelToBValueModel(ref vm_vap_clon, ref vm_vap);
            this.DataContext = vm_vap_clon;
            /***Clone一个值模型 end***/
        }

        //确定
        private void qr_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show("确定要确认吗？确认后，编辑窗口将关闭！编辑完成后，请在主页点击保存！", string.Empty,
        MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes)
            {
                // Writes the edited copy back into the same VVAPData instance held by model.Vap,
                // so the caller does not need to reassign anything.
                FValueModelToBValueModel(ref vm_vap, ref vm_vap_clon);
                if (FrmClose != null)
                {
                    // Raised with a null sender and null arguments, and closing the window is up
                    // to the handler.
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
                // Nothing is copied here, so the original keeps its values and the edits are
                // discarded with the copy.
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
        private void FValueModelToBValueModel(ref VVAPData bValue, ref VVAPData fValue)
        {
            // Copies each listed property from fValue onto bValue with one assignment each. The
            // instance itself is not replaced, so the caller's reference stays valid.
            bValue.BytmcBhx = fValue.BytmcBhx;
            bValue.BytmcFzz = fValue.BytmcFzz;
            bValue.BytmcFzzblx = fValue.BytmcFzzblx;
            bValue.BytmcHxdfmw = fValue.BytmcHxdfmw;
            bValue.BytmcJtj = fValue.BytmcJtj;
            bValue.BytmcQg = fValue.BytmcQg;
            bValue.BytmcT = fValue.BytmcT;
            bValue.BytmcXspy = fValue.BytmcXspy;
            bValue.BytmcZqg = fValue.BytmcZqg;
            bValue.Code = fValue.Code;
            bValue.ID = fValue.ID;
            bValue.IsVAP = fValue.IsVAP;
            bValue.IsYBhx = fValue.IsYBhx;
            bValue.IsYFzz = fValue.IsYFzz;
            bValue.IsYFzzblx = fValue.IsYFzzblx;
            bValue.IsYHxdfmw = fValue.IsYHxdfmw;
            bValue.IsYJtj = fValue.IsYJtj;
            bValue.IsYQg = fValue.IsYQg;
            bValue.IsYT = fValue.IsYT;
            bValue.IsYXspy = fValue.IsYXspy;
            bValue.IsYZqg = fValue.IsYZqg;
            bValue.MDSTATE = fValue.MDSTATE;
        }
    }
}
