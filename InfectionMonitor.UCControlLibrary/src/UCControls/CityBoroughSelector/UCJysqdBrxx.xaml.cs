/*
 * Patient detail entry control for the report-card form. The constructor fills the city,
 * department, ethnicity and drug pickers once, from ClientPub dictionaries filtered to ProvId "23"
 * and from lists on v_model. Binding then loads a record into that same v_model instance, so those
 * ItemsSource references stay valid. Each selection button opens an FrmJysqdXzx dialog seeded with
 * the options and current text, then writes the dialog's result back to the matching v_model
 * property. Save sets an optional number and delegates to v_model.Save, while choosing a city
 * re-filters the borough list from the cached boroughList.
 */
using IMServiceModel;
using IMServiceModel.IMService;
using IMServiceModel.ViewModel;
using InfectionMonitor.UCControlLibrary.PubControls;
using InfectionMonitorDTO.Enum;
using System.Collections.Generic;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using SysPub;

namespace InfectionMonitor.UCControlLibrary.UCControls.CityBoroughSelector
{
    /// <summary>
    /// 接医院感染报告卡病人信息接收_续 病人信息
    /// </summary>
    public partial class UCJysqdBrxx : UserControl
    {

        /// <summary>
        /// Cache of boroughs for ProvId "23", filled once in InitCombox and filtered by CityId each
        /// time the city selection changes.
        /// </summary>
        List<DicBorough> boroughList = new List<DicBorough>();

        /// <summary>
        /// The single view model behind this control; Binding refills it rather than replacing it,
        /// and GetBind and Save both act on it.
        /// </summary>
        public VJysqdbrxq v_model = new VJysqdbrxq();

        public UCJysqdBrxx()
        {
            InitializeComponent();
            InitCombox();
        }

        /// <summary>
        /// Runs once from the constructor, before any Binding call, so it can only reference lists
        /// on the initial v_model instance.
        /// </summary>
        private void InitCombox()
        {
            cbDwsz1.ItemsSource = ClientPub.DicCitylist.FindAll(n => n.ProvId == "23");
            boroughList = ClientPub.DicBroList.FindAll(n => n.ProvId == "23");

            jcks.ItemsSource = v_model.DicCreKszdList;

            mz.ItemsSource = v_model.DicCreXzxList.FindAll(n => n.Lx == CreEnum.民族.ToString());

            // All eight antibiotic pickers share the same kjywList instance.
            Crejcqkjywmc1.DropDownList = v_model.kjywList;
            Crejcqkjywmc2.DropDownList = v_model.kjywList;
            Crejcqkjywmc3.DropDownList = v_model.kjywList;
            Crejcqkjywmc4.DropDownList = v_model.kjywList;

            Mqkjywmc1.DropDownList = v_model.kjywList;
            Mqkjywmc2.DropDownList = v_model.kjywList;
            Mqkjywmc3.DropDownList = v_model.kjywList;
            Mqkjywmc4.DropDownList = v_model.kjywList;


        }
        /// <summary>
        /// 视图赋值
        /// </summary>
        /// <param name="_model"></param>
        public void Binding(VYJysqdData _model)
        {
            v_model.VYJysqd = _model;
            v_model.SjNumber = _model.SjNumber;
            v_model.GetData();
            // WPF ignores assigning the same object to DataContext, so clearing it first forces
            // every binding to re-read v_model after GetData.
            this.DataContext = null;
            this.DataContext = v_model;
        }


        /// <summary>
        /// 诊断病史字典选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Jwbs_Click(object sender, RoutedEventArgs e)
        {
            // The dialog gets the option list plus the current text, and after ShowDialog returns,
            // Jwbs is replaced by whatever result holds.
            FrmJysqdXzx _frm = new FrmJysqdXzx(v_model.GetXzxByLx(CreEnum.既往病史.ToString()), v_model.Jwbs);
            _frm.ShowDialog();
            v_model.Jwbs = _frm.result;
        }
        /// <summary>
        /// ICU科室字典选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Icuks_Click(object sender, RoutedEventArgs e)
        {
            FrmJysqdXzx _frm = new FrmJysqdXzx(v_model.GetIcuks(), v_model.Icuks);
            _frm.ShowDialog();
            v_model.Icuks = _frm.result;
        }

        private void TextBox_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter moves focus to the next input through ClientPub.NextUIFocus rather than
            // inserting text.
            if (e.Key == Key.Return)
            {
                ClientPub.NextUIFocus();
            }
        }
        /// <summary>
        /// 获取视图模型
        /// </summary>
        /// <returns></returns>
        public VJysqdbrxq GetBind()
        {
            return v_model;
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        /// <returns></returns>
        public string Save(string sjnumber = "")
        {
            // A null or empty argument keeps the SjNumber already set by Binding.
            if (!string.IsNullOrEmpty(sjnumber))
            {
                v_model.SjNumber = sjnumber;
            }
            return v_model.Save();
        }
        /// <summary>
        /// 地区_市变化   根据市ID过滤出区县
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbDwsz1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // With a city selected, only boroughs whose CityId matches are listed. With none
            // selected, the saved record's Dwsz is used as the city id instead.
            if (cbDwsz1.SelectedItem != null)
            {
                DicCity _city = cbDwsz1.SelectedItem as DicCity;
                cbDwxq1.ItemsSource = boroughList.FindAll(n => n.CityId == _city.CityId);
            }
            else if (v_model != null && v_model.VYJysqd != null)
            {
                cbDwxq1.ItemsSource = boroughList.FindAll(n => n.CityId == v_model.VYJysqd.Dwsz);
            }
        }

        private void TextBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Typed text is rejected whenever CIntNull yields null for it, so only characters it
            // converts to an integer reach the box.
            int? _int = SysPub.WelvaraConvert.CIntNull(e.Text);
            if (_int == null)
                e.Handled = true;
        }

        private void qtbyt_Click(object sender, RoutedEventArgs e)
        {
            FrmJysqdXzx _frm = new FrmJysqdXzx(v_model.bytList, v_model.Qtbyt);
            _frm.ShowDialog();
            v_model.Qtbyt = _frm.result;
        }
        private void grzd_Click(object sender, RoutedEventArgs e)
        {
            // The diagnosis options are rebuilt on every click from dictInfectionDiagnose, copying
            // only CName into Name.
            List<DicSelect> _modelList = new List<DicSelect>();
            ClientPub.dictInfectionDiagnose.ForEach(k =>
            {
                _modelList.Add(new DicSelect()
                {
                    Name = k.CName
                });
            });
            FrmJysqdXzx _frm = new FrmJysqdXzx(_modelList, v_model.Grzd);
            _frm.ShowDialog();
            v_model.Grzd = _frm.result;
        }

        private void azzxjmzgqk_Click(object sender, RoutedEventArgs e)
        {
            FrmJysqdXzx _frm = new FrmJysqdXzx(v_model.GetXzxByLx(CreEnum.静脉置管.ToString()), v_model.Azzxjmzgqk);
            _frm.ShowDialog();
            v_model.Azzxjmzgqk = _frm.result;
        }

        private void qtyccz_Click(object sender, RoutedEventArgs e)
        {
            FrmJysqdXzx _frm = new FrmJysqdXzx(v_model.GetXzxByLx(CreEnum.有创操作.ToString()), v_model.Qtyccz);
            _frm.ShowDialog();
            v_model.Qtyccz = _frm.result;
        }

        private void myzczl_Click(object sender, RoutedEventArgs e)
        {
            FrmJysqdXzx _frm = new FrmJysqdXzx(v_model.GetXzxByLx(CreEnum.免疫支持.ToString()), v_model.Myzczl);
            _frm.ShowDialog();
            v_model.Myzczl = _frm.result;
        }

        private void RadioButton_Checked(object sender, RoutedEventArgs e)
        {
            // Only a checked radio button updates the value, and PPI takes its Content text.
            RadioButton rb = sender as RadioButton;
            if (rb != null)
            {
                v_model.PPI = rb.Content.ToString();
            }
        }
    }
}
