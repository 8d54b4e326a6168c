/*
 * A modal picker that lists dictionary items for one row in one of two modes, diagnosis or spare
 * list, as chosen by the constructor argument. The constructor asks the shared view model to
 * prepare the list for that row and binds it. Search_Click filters the visible items by the search
 * text. Confirming writes the bound list, plus the extra text in diagnosis mode, back to the view
 * model and applies it to the row. Cancel closes without writing anything back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using IMSsjcContract;


namespace IMSsjcClient
{
    /// <summary>
    /// frmZdxz.xaml 的交互逻辑
    /// </summary>
    public partial class FrmZdxz : Window
    {
        UCWkssjclr_V_Data wkssjclr;
        UCWkssjclr_V wkssjc;
        DicKjyw_V _dickjyw;
        IMSsjcContract.KJYWBYT kjywbyt;
        public FrmZdxz()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(FrmZdxz_Loaded);
        }
        void FrmZdxz_Loaded(object sender, RoutedEventArgs e)
        {            
            // Runs the filter once with whatever FindVal holds, then binds the list for the
            // current mode again.
            Search_Click(sender, e);
            if (kjywbyt == KJYWBYT.科室诊断) this.DataList.ItemsSource = wkssjc.DicKjywList;
            if (kjywbyt == KJYWBYT.备用) this.DataList.ItemsSource = wkssjc.DicBytList;
        }

        /// <summary>
        /// Chaining to this() runs InitializeComponent and hooks Loaded before the fields below are
        /// set. The constructor body still finishes before Loaded fires, so the handler sees them.
        /// </summary>
        public FrmZdxz(UCWkssjclr_V_Data wkssjclr, UCWkssjclr_V wkssjc, IMSsjcContract.KJYWBYT kjywbyt):this()
        {
            this.wkssjclr = wkssjclr;
            this.wkssjc = wkssjc;
            this.kjywbyt = kjywbyt;
            this.DataList.ItemsSource = null;
            if (kjywbyt == KJYWBYT.科室诊断)
            {
                this.wkssjc.ClzdKjyw(this.wkssjclr);
                this.DataList.ItemsSource = wkssjc.DicKjywList;
                this.QTKJYW.Text = wkssjc.Qtkjyw;
                // The extra-text panel is shown only in diagnosis mode, prefilled from Qtkjyw.
                qt.Visibility = System.Windows.Visibility.Visible ;
            }
            if (kjywbyt == KJYWBYT.备用)
            {
                this.wkssjc.ClzdByt(this.wkssjclr);
                this.DataList.ItemsSource = wkssjc.DicBytList;
                qt.Visibility = System.Windows.Visibility.Collapsed;
            }
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void Qr_Click(object sender, RoutedEventArgs e)
        {
            if (kjywbyt == KJYWBYT.科室诊断)
            {
                // The as-cast gives null if ItemsSource is not a List of this item type; that null
                // is then stored in the view model.
                wkssjc.DicKjywList = this.DataList.ItemsSource as List<DicKjyw_V_Data>;
                wkssjc.Qtkjyw = this.QTKJYW.Text;
                wkssjc.CxzdKjyw(this.wkssjclr);
            }
            if (kjywbyt == KJYWBYT.备用)
            {
                wkssjc.DicBytList = this.DataList.ItemsSource as List<DicByt_V_Data>;
                wkssjc.CxzdByt(this.wkssjclr);
            }
            this.Close();
        }
        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Search_Click(object sender, RoutedEventArgs e)
        {
            string _txt = FindVal.Text;
            // Replaces any earlier filter each time. The predicate reads _txt, which is captured
            // here, so later typing has no effect until Search_Click runs again.
            this.DataList.Items.Filter = new Predicate<object>(n =>
            {
                
                if (kjywbyt == IMSsjcContract.KJYWBYT.科室诊断)
                {
                    DicKjyw_V_Data model = n as DicKjyw_V_Data;

                    // An item matches if any test holds: GetPym of its name contains the text,
                    // GetPym of the text contains the name, the trimmed name contains the text,
                    // the code contains the text, or the text contains the name. With empty search
                    // text, every item passes. Typing "A0" matches an item with code "A01".
                    if((!string.IsNullOrEmpty(model.Name) && SysPub.WelvaraStr.GetPym(model.Name).Contains(_txt)) ||
                        (model.Name != null && SysPub.WelvaraStr.GetPym(_txt).Contains(model.Name)) ||
                        (model.Name != null && model.Name.Trim().Contains(_txt)) ||
                        model.Code.Contains(_txt) ||
                        (model.Name != null && _txt.Contains(model.Name)))
                        return true;
                }
                        
                if (kjywbyt == IMSsjcContract.KJYWBYT.备用)
                {
                    DicByt_V_Data model = n as DicByt_V_Data;
                    if ((!string.IsNullOrEmpty(model.Name) && SysPub.WelvaraStr.GetPym(model.Name).Contains(_txt)) ||
                        (model.Name != null && SysPub.WelvaraStr.GetPym(_txt).Contains(model.Name)) ||
                        (model.Name != null && model.Name.Trim().Contains(_txt)) ||
                        model.Code.Contains(_txt) ||
                        (model.Name != null && _txt.Contains(model.Name)))
                        return true;
                }
                // Items matching neither mode's tests are hidden.
                return false;
            });
        }
    }
}
