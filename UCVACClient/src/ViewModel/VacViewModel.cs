/*
 * Holds one ventilator record for the screen: a main record in VACJcZb and dated detail rows in
 * VACJcMxList, loaded from and written back to a DVAC. Loading or adding rows hooks each row's
 * VACEvent to a rescan that runs SetVAC on every row, and its GetSjsjEvent to GetSjsj, while the
 * main record's SjsjEvent recomputes ventilator days and antibiotic start times. SetVAC reads the
 * three days before a row and the day after it, and marks the day before it as VAC, IVAC or blank.
 * Deleting keeps stored rows in the list marked DEL, and CheckData gathers every validation
 * message into one string.
 */
using SysPub;
using SysPub.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using VACDTO.DTO;

namespace UCVACClient.ViewModel
{
    /// <summary>
    /// 住院
    /// </summary>
    public class VacViewModel : NotifyPropertyChangedBase
    {
        /// <summary>
        /// 是否保存过
        /// </summary>
        internal bool isSave
        {
            // Anything not in NONE state counts as saved. A record in NONE state counts as saved
            // only once at least one detail row reports isSave.
            get
            {
                //新增不包含保存单击
                if (VACJcZb.MDSTATE != ModelState.NONE)
                {
                    return true;
                }
                //编辑不保存单击再保存
                if (VACJcMxList.ToList().Find(n=>n.isSave) == null)
                {
                    return false;
                }
                return true;
            }
        }
        /// <summary>
        /// 指标
        /// </summary>
        public VacMainViewModel VACJcZb { get; set; }
        /// <summary>
        /// 明细列表
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<VacDetailViewModel> VACJcMxList { get; set; }
        /// <summary>
        ///是在按钮点击出其他页面时查询
        /// </summary>
        public bool iscx = true;
        /// <summary>
        /// 重新实例化
        /// </summary>
        public VacViewModel()
        {
            // Both parts exist from construction, so isSave and the conversions can read them
            // before any data is loaded.
            VACJcZb = new VacMainViewModel();
            VACJcMxList = new System.Collections.ObjectModel.ObservableCollection<VacDetailViewModel>();
        }

        /// <summary>
        /// DTO转ViewModel
        /// </summary>
        internal void DTOtoViewmodel(DVAC model)
        {
            // The main record is loaded first, so its Sjsj is ready when each row is built below.
            VACJcZb.DTOToViewModel(model.VACJcZb);
            VACJcZb.SjsjEvent += new VacMainViewModel.SjsjDelegate(SjsjEvent);
            // Rows from an earlier load are dropped, so loading replaces the list rather than
            // adding to it.
            VACJcMxList.Clear();
            model.VACJcMxList.ForEach(n =>
            {
                var item = new VacDetailViewModel();
                item.DTOToViewModel(n,VACJcZb.Sjsj);
                item.VACEvent += new VacDetailViewModel.VACDelegate(SetVACEvnet);
                item.GetSjsjEvent+=new VacDetailViewModel.GetSjsjDelegate(GetSjsj);
                VACJcMxList.Add(item);
            });
            // The wrapper's own state is reset after loading, so a freshly loaded record starts as
            // unchanged.
            MDSTATE = ModelState.NONE;
        }
        /// <summary>
        /// Viewmodel转DTO
        /// </summary>
        internal DVAC ViewmodeltoDto()
        {
            var _model = new DVAC();
            _model.VACJcZb = VACJcZb.ViewModelToDTO();
            // Rows marked DEL are still in the list, so they go out with the rest and the deletion
            // reaches saving.
            VACJcMxList.ToList().ForEach(n =>
            {
                _model.VACJcMxList.Add(n.ViewModelToDTO());
            });
            return _model;
        }
        /// <summary>
        /// 病人上机时间
        /// </summary>
        private DateTime GetSjsj()
        {
            // The delegate returns a plain DateTime, so a missing start time is passed to rows as
            // DateTime.MinValue.
            if (!VACJcZb.Sjsj.HasValue)
            {
                return DateTime.MinValue;
            }
            return VACJcZb.Sjsj.Value;
        }
        /// <summary>
        /// 上机时间改变更新上机天数
        /// </summary>
        private void SjsjEvent(DateTime sjsj)
        {
            VACJcMxList.ToList().ForEach(n =>
            {
                if (n.InDate.HasValue)
                {
                    // TimeSpan.Days drops the part of a day, so the count depends on the time of
                    // day. Example: start 1 Mar 08:00 and row 3 Mar 00:00 differ by 1 day 16
                    // hours, giving 1 + 1 = 2 days.
                    n.VentilatorDays = (n.InDate.Value - sjsj).Days + 1;
                }
                if(n.Antibiotic!= null)
                {
                    // The new start time is also pushed to the row's antibiotic main record.
                    n.Antibiotic.VACKjywZb.Sjsj = sjsj;
                }
            });
        }
        /// <summary>
        /// 重新设置EVAC
        /// </summary>
        private void SetVACEvnet()
        {
            // SetVAC writes VacType, and its 14-day check reads VacType of earlier rows, so
            // results from earlier iterations feed later ones and list order matters.
            for (int i = 0; i < VACJcMxList.Count; i++)
            {
                SetVAC(VACJcMxList[i]);
            }
        }
        /// <summary>
        /// 带入当天和前三天的数据
        /// </summary>
        private void SetVAC(VacDetailViewModel model)
        {
            // An undated row changes nothing. Dates are matched by their yyyyMMdd text, so the
            // time of day is ignored: for a row on day D, before1 is D-3, before2 is D-2, before3
            // is D-1 and after is D+1.
            if (model.InDate.HasValue)
            {
                var before1 = VACJcMxList.ToList().Find(n =>
                   n.InDate.HasValue && n.InDate.Value.ToString("yyyyMMdd") == model.InDate.Value.AddDays(-3).ToString("yyyyMMdd"));
                var before2 = VACJcMxList.ToList().Find(n =>
                   n.InDate.HasValue && n.InDate.Value.ToString("yyyyMMdd") == model.InDate.Value.AddDays(-2).ToString("yyyyMMdd"));
                var before3 = VACJcMxList.ToList().Find(n =>
                   n.InDate.HasValue && n.InDate.Value.ToString("yyyyMMdd") == model.InDate.Value.AddDays(-1).ToString("yyyyMMdd"));
                var current = model;
                var after = VACJcMxList.ToList().Find(n =>
                  n.InDate.HasValue && n.InDate.Value.ToString("yyyyMMdd") == model.InDate.Value.AddDays(1).ToString("yyyyMMdd"));
                // Only before3, the day before the given row, gets a VacType. If any of the three
                // earlier days is missing, its existing VacType is left as it is.
                if (before1 != null && before2 != null && before3 != null)
                {
                    // M is the second row's date; the two earliest days count toward the abnormal
                    // flags below only when dated after M.
                    DateTime M = VACJcMxList[1].InDate.Value;
                    bool flag = true;
                    // Rows dated strictly between 14 days before before3 and before3 itself; any
                    // of them with a VacType blocks a new event. Rows without a date fail the
                    // nullable comparison and are left out.
                    var vaelist = VACJcMxList.ToList().FindAll(n => n.InDate < before3.InDate && n.InDate >before3.InDate.Value.AddDays(-14));
                    for (int i = 0; i < vaelist.Count; i++)
                    {
                        if (!string.IsNullOrEmpty(vaelist[i].VacType))
                        {
                            flag = false;
                            break; 
                        }
                    }
                    
                    //VAC标准：基线期前2天PEEP或FiO2稳定或下降，之后连续2天PEEP升高大于等于3或FiO2升高大于等于20
                    var ab = (before2.MinPeep - before1.MinPeep) <= 0 && (before3.MinPeep - before2.MinPeep) >= 3 && (model.MinPeep - before2.MinPeep) >= 3;
                    //PEEP升高
                    var ab2 = (before2.MinFio2 - before1.MinFio2) <= 0 && (before3.MinFio2 - before2.MinFio2) >= 20 && (model.MinFio2 - before2.MinFio2) >= 20;
                    //FiO2升高
                    if (flag && (ab || ab2))
                    {
                        // This starts as false and becomes true only for an antibiotic that is not
                        // marked DEL and whose main record has HJ above 3.
                        before3.IsAntibioticCriteriaMet = false;
                        if (before3.Antibiotic != null && before3.Antibiotic.VACKjywZb.MDSTATE != ModelState.DEL)
                        {
                            if (before3.Antibiotic.VACKjywZb.HJ > 3)
                            {
                                before3.IsAntibioticCriteriaMet = true;
                            }
                        }
                        //白细胞或体温异常
                        var maxBxb = (before1.MaxBxb && before1.InDate > M) || (before2.MaxBxb && before2.InDate > M)
                            || before3.MaxBxb || current.MaxBxb || (after != null && after.MaxBxb);
                        var minBxb = (before1.MinBxb && before1.InDate > M) || (before2.MinBxb && before2.InDate > M)
                            || before3.MinBxb || current.MinBxb || (after != null && after.MinBxb);
                        var maxTw = (before1.MaxTw && before1.InDate > M) || (before2.MaxTw && before2.InDate > M)
                            || before3.MaxTw || current.MaxTw || (after != null && after.MaxTw);
                        var minTw = (before1.MinTw && before1.InDate > M) || (before2.MinTw && before2.InDate > M)
                            || before3.MinTw || current.MinTw || (after != null && after.MinTw);
                        // The window runs from D-3 to D+1: any one abnormal flag in it is enough,
                        // and a missing D+1 row simply adds nothing.
                        var isAbnormal = maxBxb || minBxb || maxTw || minTw;
                        if (before3.IsAntibioticCriteriaMet && isAbnormal)
                        {
                            // This needs both the antibiotic rule and an abnormal value. A Vap
                            // record is created if the day has none.
                            before3.VacType = "IVAC";
                            if (before3.Vap == null)
                            {
                                before3.Vap = new VVAPData();
                            }
                        }
                        else
                        {
                            // Every other match, including a met antibiotic rule with normal
                            // values, is marked VAC, and an antibiotic record dated to that day is
                            // added if there is none.
                            before3.VacType = "VAC";
                            if (before3.Antibiotic == null)
                            {
                                before3.Antibiotic = new VacAntibioticViewModel();
                                before3.AddAntibiotic(before3.InDate);
                            }
                        }
                    }
                    else
                    {
                        // No PEEP or FiO2 pattern, or an earlier event within 14 days, clears the
                        // type.
                        before3.VacType = "";
                    }
                }
            }
        }
        /// <summary>
        /// 检测保存数据的合法性
        /// </summary>
        /// <returns></returns>
        internal string CheckData()
        {
            // Each message goes on its own line, so an empty result means the data passed.
            StringBuilder _sb = new StringBuilder();
            if (string.IsNullOrEmpty(VACJcZb.DeptName))
            {
                _sb.AppendLine("ICU名称不能为空");
            }
            if (string.IsNullOrEmpty(VACJcZb.CardNO))
            {
                _sb.AppendLine("病人住院号不能为空");
            }
            if (string.IsNullOrEmpty(VACJcZb.HxjBH))
            {
                _sb.AppendLine("呼吸机编号不能为空");
            }
            if (!VACJcZb.Sjsj.HasValue)
            {
                _sb.AppendLine("上机时间不能为空");
            }
            if (!VACJcZb.CreateDate.HasValue)
            {
                // A missing creation date is filled with the server time here rather than reported
                // as an error.
                VACJcZb.CreateDate = Pub.ServerDateTime;
            }
            // Each row runs its own check, and any message it returns is added.
            VACJcMxList.ToList().ForEach(n =>
            {
                var bda = n.CheckData();
                if (!string.IsNullOrEmpty(bda))
                {
                    _sb.AppendLine(bda);
                }
            });
            if (!string.IsNullOrEmpty(_sb.ToString()))
            {
                // The card number header is put in front only when at least one message exists.
                var header = string.Format("\n住院号={0}：\n",VACJcZb.CardNO);
                _sb.Insert(0, header);
            }
            return _sb.ToString();
        }

        /// <summary>
        /// 新增
        /// </summary>
        public void ADDVAC()
        {
            // Sets up a new record: the start time becomes editable, the creation date is stamped,
            // and start time changes are passed on to the rows.
            VACJcZb.IsEnableSjsj = true;
            VACJcZb.CreateDate = Pub.ServerDateTime;
            VACJcZb.SjsjEvent += new VacMainViewModel.SjsjDelegate(SjsjEvent);
        }
        /// <summary>
        /// 添加前十天的数据
        /// </summary>
        public void AddTop10jCMX()
        {
            // Runs only on an empty list. With a start time, row i is dated start + i days with i
            // + 1 ventilator days; without one, the ten rows have no date.
            if (VACJcMxList.Count == 0)
            {
                for (int i = 0; i < 10; i++)
                {
                    var item = new VacDetailViewModel();
                    if (VACJcZb.Sjsj.HasValue)
                    {
                        item.InDate = VACJcZb.Sjsj.Value.AddDays(i);
                        item.VentilatorDays = i + 1;
                    }
                    item.VACEvent += new VacDetailViewModel.VACDelegate(SetVACEvnet);
                    item.GetSjsjEvent += new VacDetailViewModel.GetSjsjDelegate(GetSjsj);
                    VACJcMxList.Add(item);
                }
            }
        }
        /// <summary>
        /// 单击添加
        /// </summary>
        public void ADDVACMx()
        {
            var item = new VacDetailViewModel();
            // The service gives the sheet's code and hospital only to the rows of a new sheet, so
            // a row added to a stored sheet takes them here.
            item.Code = VACJcZb.Code;
            item.HospitalID = VACJcZb.HospitalID;
             if (VACJcZb.Sjsj.HasValue)
            {
                // The new row follows the existing rows: with 10 rows and a start of 1 Mar 08:00
                // it is dated 11 Mar 08:00 and gets 11 ventilator days.
                item.InDate = VACJcZb.Sjsj.Value.AddDays(VACJcMxList.Count);

            }
            // This count is set even when there is no start time, though the row then has no date.
            item.VentilatorDays = VACJcMxList.Count + 1;
            item.VACEvent += new VacDetailViewModel.VACDelegate(SetVACEvnet);
            item.GetSjsjEvent += new VacDetailViewModel.GetSjsjDelegate(GetSjsj);
            VACJcMxList.Add(item);
        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="_model"></param>
        public void DELVACMx(VacDetailViewModel _model)
        {
            // A row never stored is simply removed. Stored rows stay in the list marked DEL so the
            // deletion reaches saving, and their antibiotic and Vap records follow the same rule.
            if (_model.MDSTATE == ModelState.ADD)
            {
                VACJcMxList.Remove(_model);
                return;
            }
            _model.MDSTATE = ModelState.DEL;
            if (_model.Antibiotic != null && _model.Antibiotic.VACKjywZb.MDSTATE != ModelState.ADD)
            {
                // The stored antibiotic record and all its detail rows are marked DEL together.
                _model.Antibiotic.VACKjywZb.MDSTATE = ModelState.DEL;
                _model.Antibiotic.VACKjywMxList.ToList().ForEach(n =>
                {
                    n.MDSTATE = ModelState.DEL;
                });
            }
            else
            {
                // An antibiotic record that was never stored is dropped rather than marked.
                _model.Antibiotic = null;
            }
            if (_model.Vap != null && _model.Vap.MDSTATE != ModelState.ADD)
            {
                _model.Vap.MDSTATE = ModelState.DEL;
                // A stored Vap stays on the row marked DEL; the return skips the clearing below.
                return;
            }
            // A Vap that was never stored, or none at all, leaves the row holding no Vap.
            _model.Vap = null;
        }
    }
}
