/*
 * Holds one batch of daily measurement rows (JcmxList), records tied to particular days
 * (JckjywList) and a header, and keeps the VAC/IVAC flags on the rows current as data changes.
 * Rows and records are wired to the private handlers through events when TOVAC, ADDVAC, ADDVACOne
 * or AddKjyw adds them. A row's VACEvent runs SetVACEvnet, which reruns SetVAC for nearby days. A
 * record's events run SetVAELXEvnet, which sets IsKjywReported and can move a flag between VAC and
 * IVAC. The header's SjsjEvent recomputes day counts and collection dates, and CheckData reports
 * problems as text.
 */
using DraraTec;
using DraraTec.Enums;
using IMPub;
using System;
using System.Collections.Generic;
using System.Linq;
using VACServiceInterfaceDTO;
namespace VACServiceInterface.DTO
{
    /// <summary>
    /// MIRU计算规则
    /// </summary>
    public class VacBatch : NotifyPropertyChangedBase
    {
        /// <summary>
        ///过滤后数据明细
        /// </summary>
        public List<VacMeasurement> JcmxList { get; set; }
        /// <summary>
        ///过滤后交班记录
        /// </summary>
        public List<VacRecord> JckjywList { get; set; }
           /// <summary>
        /// 基础数据
        /// </summary>
        public VacIndicatorRecord Header { get; set; }
        /// <summary>
        /// Starts with a header whose CreateDate is the server time and two empty lists, so the
        /// handlers can iterate the lists without null checks.
        /// </summary>
        public VacBatch()
        {
           

            Header = new VacIndicatorRecord();
            Header.CreateDate = ServicePub.ServerDateTime();
            JcmxList = new List<VacMeasurement>();
            JckjywList = new List<VacRecord>();
        }

        /// <summary>
        /// Empties model's lists, then fills them with the very objects from _model, so both
        /// batches share the same rows and records. Every handler attached here is this instance's
        /// method, so later events update this instance's lists, whichever batch is passed as
        /// model.
        /// </summary>
        public void TOVAC(VacBatch model, VacBatch _model)
        {
            model.JcmxList.Clear();
            model.JckjywList.Clear();
            model.Header.CopyFrom(_model.Header);
            model.Header.SjsjEvent += SjsjEvent;
            _model.JcmxList.ForEach(n =>
            {
                n.VACEvent += SetVACEvnet;
                // A row loaded with a VaeType already set gets both buttons shown, just as SetVAC
                // would show them for a newly flagged row.
                if (!string.IsNullOrEmpty(n.VaeType))
                {
                    n.ShowAddKjyw = true;
                    n.ShowDeleteKjyw = true;
                }
                //判断是否有对应的Kjyw数据
                if (_model.JckjywList.ToList().FindAll(k => k.Summary.VACDate == n.InDate).Count > 0)
                {
                    n.ShowDeleteKjyw = true;
                }
                model.JcmxList.Add(n);
            });

            _model.JckjywList.ForEach(n =>
            {
                n.Summary.VACLXEvent += SetVAELXEvnet;
                n.Summary.SjsjEvent += SetSjsjEvnet;
                n.Setevent();
                // Assigning the value back to itself runs the property setter again now that the
                // handlers are attached.
                n.Summary.VACDate = n.Summary.VACDate;
                model.JckjywList.Add(n);
            });
        }

        private void SjsjEvent(DateTime sjsj)
        {
            // ActualDays counts the start day as day 1. For a start at midnight and an InDate two
            // days later, TimeSpan.Days is 2, giving 3. Rows without InDate keep their old value.
            JcmxList.ForEach(n =>
            {
                if (n.InDate.HasValue)
                    n.ActualDays = (n.InDate.Value - sjsj).Days + 1;
            });
            JckjywList.ForEach(n =>
            {
                n.Summary.CollectionDate = sjsj;
            });
        }

        /// <summary>
        /// 添加空模型
        /// </summary>
        public void ADDVAC()
        {
            // Hooks the header's start-time event and adds ten blank rows, each wired so that
            // editing it triggers SetVACEvnet.
            Header.SjsjEvent += SjsjEvent;

            for (int i = 0; i < 10; i++)
            {
                VacMeasurement _model = new VacMeasurement();
                _model.VACEvent += SetVACEvnet;
                this.JcmxList.Add(_model);
            }
        }
        /// <summary>
        /// 添加一条数据
        /// </summary>
        public void ADDVACOne(){
            VacMeasurement _model = new VacMeasurement();
            _model.VACEvent += SetVACEvnet;
            this.JcmxList.Add(_model);
        }

        /// <summary>
        /// Creates a record for the given day, carrying the header's Code so SetVAELXEvnet can
        /// match it to the row with the same Code and day. Both summary events are wired before it
        /// joins the list.
        /// </summary>
        public void AddKjyw(DateTime? date)
        {
            VacRecord _model = new VacRecord();
            _model.Summary.Code = Header.Code;
            _model.Summary.VACDate = date;
            _model.Summary.VACLXEvent += SetVAELXEvnet;
            _model.Summary.SjsjEvent += SetSjsjEvnet;
               
            _model.AddItems();

            JckjywList.Add(_model);
      
        }

        /// <summary>
        /// A record still in ADD state is only removed from the list. Any other record is kept and
        /// marked DEL on both itself and its Summary, so CheckData passes over it.
        /// </summary>
        public void DelKjyw(VacRecord model)
        {
            if (model.MDSTATE == ModelState.ADD)
            {
                JckjywList.Remove(model);
            }
            else
            {
                model.MDSTATE = ModelState.DEL;
                model.Summary.MDSTATE = ModelState.DEL;
            }
        }

        /// <summary>
        /// Attaches SetVAELXEvnet to the summary of each record already in the list. It does not
        /// hook SjsjEvent or call Setevent as TOVAC does.
        /// </summary>
        public void SetVoidVAELX(){
            JckjywList.ForEach(n =>
            {
                n.Summary.VACLXEvent += SetVAELXEvnet;
                
            });
        }

        /// <summary>
        /// SetVAC looks back three days and changes the flag on the day before the row it is given.
        /// A change to one row can therefore alter flags on other days, so every row within five
        /// days of the changed row is recomputed.
        /// </summary>
        private void SetVACEvnet(VacMeasurement model)
        {
            for (int i = 0; i < JcmxList.Count; i++)
            {
                if (GetSfXh(JcmxList[i].InDate,model.InDate))//是否向后计算TF
                {
                    SetVAC(JcmxList[i]);
                }
            }
        }

        /// <summary>
        /// Compares calendar days only, so it is true exactly when the two dates are at most five
        /// days apart in either direction. It is false when either date is null.
        /// </summary>
        private bool GetSfXh(DateTime? bjdate, DateTime? indate)
        {
            bool res = false;
            if (bjdate.HasValue && indate.HasValue)
            {
                DateTime date = indate.Value.Date;
                if (bjdate.Value.Date.AddDays(-5) == date
                    || bjdate.Value.Date.AddDays(-4) == date
                     || bjdate.Value.Date.AddDays(-3) == date
                      || bjdate.Value.Date.AddDays(-2) == date
                      || bjdate.Value.Date.AddDays(-1) == date
                      || bjdate.Value.Date == date
                      || bjdate.Value.Date.AddDays(1) == date
                       || bjdate.Value.Date.AddDays(2) == date
                        || bjdate.Value.Date.AddDays(3) == date
                         || bjdate.Value.Date.AddDays(4) == date
                          || bjdate.Value.Date.AddDays(5) == date)
                {
                    res = true;
                }
            }
            return res;
        }

        /// <summary>
        /// Recomputes ActualDays for the row and judges the day before it, using the three
        /// preceding days and the row's own day as a four-day window.
        /// </summary>
        private void SetVAC(VacMeasurement model)
        {
            if (model.InDate.HasValue)
            {
                if (Header.ActualTime.HasValue)
                    model.ActualDays = (model.InDate.Value - Header.ActualTime.Value).Days + 1;

                // Days are matched by yyyyMMdd text, so time of day is ignored. Rows without
                // InDate map to "", which never matches, and Find returns the first match when a
                // day is duplicated.
                VacMeasurement _model3 = JcmxList.Find(n => (n.InDate.HasValue ? n.InDate.Value.ToString("yyyyMMdd") : "") == model.InDate.Value.AddDays(-3).ToString("yyyyMMdd"));
                VacMeasurement _model2 = JcmxList.Find(n => (n.InDate.HasValue ? n.InDate.Value.ToString("yyyyMMdd") : "") == model.InDate.Value.AddDays(-2).ToString("yyyyMMdd"));
                VacMeasurement _model1 = JcmxList.Find(n => (n.InDate.HasValue ? n.InDate.Value.ToString("yyyyMMdd") : "") == model.InDate.Value.AddDays(-1).ToString("yyyyMMdd"));
                if (_model3 != null && _model2 != null && _model1 != null)
                {

                    _model1.ShowAddKjyw = false;
                    _model1.ShowDeleteKjyw = false;
                    // The day before is flagged when one measure holds steady or falls and then
                    // stays higher on two days. For example, MinPeep 5, 5, 8, 8 gives 0 ≤ 0, 3 ≥ 3
                    // and 3 ≥ 3. The FiO2 branch needs a rise of 20.
                    if ((_model2.MinPeep - _model3.MinPeep <= 0 && _model1.MinPeep - _model2.MinPeep >= 3 && model.MinPeep - _model2.MinPeep >= 3)
                        || (_model2.MinFio2 - _model3.MinFio2 <= 0 && _model1.MinFio2 - _model2.MinFio2 >= 20 && model.MinFio2 - _model2.MinFio2 >= 20))
                    {
                        // IVAC also needs a reported record together with MaxBxbValue and either
                        // temperature flag. Without all of these, the day is VAC.
                        if (_model1.IsKjywReported && _model1.MaxBxbValue && (_model1.MinTw || _model1.MaxTw))
                        {
                            _model1.VaeType = "IVAC";
                        }
                        else
                        {
                            _model1.VaeType= "VAC";
                        }
                        _model1.ShowAddKjyw = true;
                        _model1.ShowDeleteKjyw = true;
                    }
                    else
                    {
                        // When the pattern no longer holds, the flag is cleared. The delete button
                        // stays only while a record still exists for that exact InDate.
                        _model1.VaeType = "";
                        _model1.ShowAddKjyw = false;
                        if (JckjywList.ToList().FindAll(k => k.Summary.VACDate == _model1.InDate).Count > 0)
                        {
                            _model1.ShowDeleteKjyw = true;
                        }
                    }
                }
            }
        }

        private void SetVAELXEvnet(VacKjywZbDto model)
        {

            // Rows that no longer have a record with an equal VACDate lose IsKjywReported, so an
            // IVAC flag drops back to VAC. The DateTime match here is exact, unlike the day match
            // below.
            JcmxList.ForEach(n =>
            {
                //删除时把框数据的线清理
                VacRecord _model = JckjywList.Find(m => m.Summary.VACDate == n.InDate);
                if (_model == null)
                {
                    n.IsKjywReported = false;
                    if (!string.IsNullOrEmpty(n.VaeType))
                        n.VaeType = "VAC";
                }
            });
            VacMeasurement _model1 = JcmxList.Find(n => n.Code == model.Code && n.InDate.HasValue && model.VACDate.HasValue && n.InDate.Value.ToString("yyyyMMdd") == model.VACDate.Value.ToString("yyyyMMdd"));

            if (_model1 != null)
            {
                // Only a FlagTotal of 4 or more counts as reported, so 3 leaves the row
                // unreported.
                if (model.FlagTotal>3)
                    _model1.IsKjywReported = true;
                else
                    _model1.IsKjywReported=false;
                _model1.ShowAddKjyw = false;
                _model1.ShowDeleteKjyw = false;
                // IVAC is possible only when SetVAC has already given the row a non-empty VaeType.
                // An unflagged row never gains a flag here.
                if (!string.IsNullOrEmpty(_model1.VaeType) && _model1.IsKjywReported && _model1.MaxBxbValue && (_model1.MaxTw || _model1.MinTw))
                {
                    _model1.VaeType= "IVAC";
                    _model1.ShowAddKjyw = true;
                    _model1.ShowDeleteKjyw = true;//可以增加框数据
                }
                else if (!string.IsNullOrEmpty(_model1.VaeType) && !_model1.IsKjywReported)
                {
                    _model1.VaeType = "VAC";
                    _model1.ShowAddKjyw = true;
                    _model1.ShowDeleteKjyw = true;//可以增加框数据
               
                }
                //判断是否有对应的Kjyw数据
                else if (JckjywList.ToList().FindAll(k => k.Summary.VACDate == _model1.InDate).Count > 0)
                {
                    _model1.ShowDeleteKjyw = true;
                }
                   
            }

        }

        /// <summary>
        /// 检查数据是否符合要求
        /// </summary>
        /// <returns></returns>
        public string CheckData()
        {
            string _res = ""; ;
            // Groups rows by their full InDate value, time included, and reports each value used
            // more than once. All null dates form one group.
            var gs = from g in (from t in JcmxList
                                group t by t.InDate)
                     where g.Count() > 1
                     select new { InDate = g.Key };
            foreach (var g in gs)
            {
                _res += !g.InDate.HasValue ? "日期为null数据重复\n" : "日期为" + g.InDate.Value.ToString("yyyy-MM-dd") + "数据重复\n";
            }
            // An empty CardNO is replaced by "" so the message prefix below can concatenate it.
            if (string.IsNullOrEmpty(Header.CardNO))
            {
                Header.CardNO = "";
                _res += "住院号不能为空\n";
            }

            // CreateDate is quietly filled in rather than reported.
            if (!Header.CreateDate.HasValue)
            {
                Header.CreateDate = VacPub.ServerDateTime;
            }
            if (!Header.ActualTime.HasValue)
            {
                _res += "上机时间不能为空\n";
            }
        
            // Each record not marked DEL must have a date, and that exact InDate must belong to a
            // row carrying a VAC or IVAC flag.
            JckjywList.ForEach(n =>
            {
                if (n.MDSTATE != ModelState.DEL)
                {
                    if (!n.Summary.VACDate.HasValue)
                    {
                        _res += "VAC/IVAC日期不能为空!\n";
                    }
                    else
                    {
                        VacMeasurement _model = JcmxList.Find(m => m.InDate == n.Summary.VACDate);
                        if ( _model== null || string.IsNullOrEmpty(_model.VaeType))
                            _res += "在"+n.Summary.VACDate.Value.ToString("yyyy-MM-dd")+"非VAC/IVAC\n";
                    }
                }
            });
            // An empty return value means the batch passed every check. Otherwise the messages are
            // prefixed with the CardNO.
            if (!string.IsNullOrEmpty(_res))
                _res = "\n住院号=" + Header.CardNO + "\n" + _res;

            return _res;
        }

        private void SetSjsjEvnet(VacKjywZbDto model)
        {
            
            // Without Header.ActualTime the record's CollectionDate is left as it is; SjsjEvent
            // sets it once the start time is entered.
            if (Header.ActualTime.HasValue)
                model.CollectionDate = Header.ActualTime.Value;
            // The record's day may now fall on a different row, so the report flags are
            // recomputed.
            SetVAELXEvnet(model);

        }
    }
}
