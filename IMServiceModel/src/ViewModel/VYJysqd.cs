/*
 * Drives a list-and-edit screen for submission forms held as VYJysqdData. GetData fetches the
 * forms for the current hospital between SDate and EDate into VYJysqdDataCacheList. Filter then
 * rebuilds VYJysqdDataList from that cache using Txt and sorts it, so the visible list only
 * changes after Filter runs. Add makes a new form the current VYJysqdData, SaveData validates one
 * form, sends it and reloads it, and Del either flags a stored form or drops an unsaved one.
 * Service calls signal success with the string "0", and any other value is a message for the user.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SysPub;
using System.Windows;
using InfectionMonitorDTO;

namespace IMServiceModel.ViewModel
{
    public class VYJysqd : NotifyPropertyChangedBase
    {
        private DateTime? _SDate;
        /// <summary>
        /// 开始日期
        /// </summary>
        public DateTime? SDate
        {
            get { return _SDate; }
            set { _SDate = value; OnPropertyChanged("SDate"); }
        }
        private DateTime? _EDate;
        /// <summary>
        /// 结束日期
        /// </summary>
        public DateTime? EDate
        {
            get { return _EDate; }
            set { _EDate = value; OnPropertyChanged("EDate"); }
        }
        private string _txt;
        /// <summary>
        /// 输入过滤
        /// </summary>
        public string Txt
        {
            get { return _txt; }
            set { _txt = value; OnPropertyChanged("Txt"); }
        }
        private List<VYJysqdData> _VYJysqdDataList;
        /// <summary>
        /// 数据集合
        /// </summary>
        public List<VYJysqdData> VYJysqdDataList
        {
            get { return _VYJysqdDataList; }
            set { _VYJysqdDataList = value; OnPropertyChanged("VYJysqdDataList"); }
        }
        private List<VYJysqdData> _VYJysqdDataCacheList;
        /// <summary>
        /// 缓存数据集合
        /// </summary>
        public List<VYJysqdData> VYJysqdDataCacheList
        {
            get { return _VYJysqdDataCacheList; }
            set { _VYJysqdDataCacheList = value; OnPropertyChanged("VYJysqdDataCacheList"); }
        }
        private VYJysqdData _VYJysqdData;
        /// <summary>
        /// 当前数据
        /// </summary>
        public VYJysqdData VYJysqdData
        {
            get { return _VYJysqdData; }
            set { _VYJysqdData = value; OnPropertyChanged("VYJysqdData"); }
        }

        /// <summary>
        /// Both lists start empty and a blank current form is set, so bindings and Filter never
        /// meet null. The default range is the seven days up to the service's time, not the local
        /// clock.
        /// </summary>
        public VYJysqd()
        {
            VYJysqdDataList = new List<VYJysqdData>();
            VYJysqdDataCacheList = new List<VYJysqdData>();
            this.VYJysqdData = new VYJysqdData();
            DateTime _now = Pub.ImService.GetDateTime(Pub.lic);
            this.SDate = _now.AddDays(-7);
            this.EDate = _now;
        }
        /// <summary>
        /// 获取数据
        /// </summary>
        /// <returns></returns>
        public string GetData()
        {
            // Returns "0" on success and a message otherwise. If either date is missing, the
            // message is returned without calling the service.
            string _res = "0";
            List<DJysqd> _ModelSource;
            if (!SDate.HasValue || !EDate.HasValue)
            {
                _res = "查询时间不能为空!";
            }
            else
            {
                _res = Pub.ImService.GetVYJysqdDataList(out _ModelSource, Pub.lic, Pub.curUserInfo.HospitalID, SDate.Value, EDate.Value);
                // The cache is cleared and refilled only on success, so a failed call keeps the
                // earlier results. VYJysqdDataList is not touched here, and Filter must run
                // afterwards to show the new data.
                if (_res == "0")
                {
                    VYJysqdDataCacheList.Clear();
                    _ModelSource.ForEach(n =>
                        {
                            VYJysqdData _model = new VYJysqdData();
                            _model.DTOToViewModel(n);
                            VYJysqdDataCacheList.Add(_model);
                        });

                }
            }
            return _res;
        }
        /// <summary>
        /// 过滤
        /// </summary>
        public void Filter()
        {
            // Matches are gathered in a separate list, sorted, and then copied into the existing
            // VYJysqdDataList, which is cleared in place rather than replaced.
            List<VYJysqdData> _FilterList = new List<VYJysqdData>();
            VYJysqdDataList.Clear();
            if (string.IsNullOrEmpty(Txt))
            {
                VYJysqdDataCacheList.ForEach(n => _FilterList.Add(n));
            }
            else
            {
                VYJysqdDataCacheList.ForEach(n =>
                {
                    // This is a substring match, so a Txt of "12" keeps both IM120 and IM312.
                    // Every cached SjNumber must be non-null when Txt is set.
                    if (n.SjNumber.Contains(Txt))
                    {
                        _FilterList.Add(n);
                    }
                });
            }
            _FilterList.Sort(new PersonComparer());//排序
            _FilterList.ForEach(n => VYJysqdDataList.Add(n));
        }
        /// <summary>
        /// 保存数据
        /// </summary>
        /// <param name="vmodel"></param>
        /// <returns></returns>
        public string SaveData(VYJysqdData vmodel)
        {
            string _res = "0";
            if (vmodel == null)
            {
                _res = "不能保存空对象数据!";
            }
            else
            {
                // CheckData returns an empty string when the form is valid and the joined error
                // messages otherwise. Only the empty case goes on to the service; in the other
                // case the messages themselves are returned.
                _res = vmodel.CheckData();
                if (string.IsNullOrEmpty(_res))
                {
                    DJysqd _model = vmodel.ViewModelToDTO();
                    string _jycode;
                    _res = Pub.ImService.SaveVYJysqdData(out _jycode, Pub.lic, _model);
                    if (_res == "0")
                    {
                        // The service hands back the form's number. Storing it before RefreshData
                        // lets the reload find the saved record and its result rows by that
                        // number.
                        vmodel.SjNumber = _jycode;
                        vmodel.RefreshData();
                    }
                }
            }
            return _res;
        }
        /// <summary>
        /// 新增
        /// </summary>
        public void Add()
        {
            // The new form only becomes the current one; it is not added to either list here.
            VYJysqdData _data = new VYJysqdData();
            _data.YyName = Pub.curUserInfo.Name;
            _data.YyNumber = Pub.curUserInfo.HospitalID;
            _data.Dwsz = Pub.curHospitalInfo.City;
            _data.Dwxq = Pub.curHospitalInfo.Bro;
            _data.Sjrq = Pub.ImService.GetDateTime(Pub.lic);
            // GetResultList runs before any SjNumber is assigned, so the rows and the trailing
            // placeholder come from whatever the service returns for an unset number.
            _data.GetResultList();
            this.VYJysqdData = _data;
        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public string Del(VYJysqdData model)
        {
            string _res = "0";
            if (model == null)
            {
                _res = "无可删除的值!";
            }
            else
            {
                // A stored form is only flagged DEL and stays in both lists. A form still in ADD
                // state is removed from both outright, and the current form is reset if it was the
                // one shown.
                if (model.MDSTATE != SysPub.Enums.ModelState.ADD)
                {
                    model.MDSTATE = SysPub.Enums.ModelState.DEL;
                }
                else
                {
                    VYJysqdDataList.Remove(model);
                    VYJysqdDataCacheList.Remove(model);
                    if (this.VYJysqdData == model)
                        this.VYJysqdData = new VYJysqdData();
                }
            }
            return _res;
        }
        /// <summary>
        /// 自定义排序
        /// </summary>
        public class PersonComparer : IComparer<VYJysqdData>
        {
            /// <summary>
            /// Orders forms by the number left after removing "IM", largest first, with nulls last.
            /// IM20 sorts before IM3 because 20 &gt; 3, unlike a text sort. long.Parse throws if
            /// what remains is not a whole number.
            /// </summary>
            public int Compare(VYJysqdData x, VYJysqdData y)
            {
                if (x == null && y == null) 
                    return 0;
                else if (x == null)
                    return 1;
                else if(y==null)
                    return -1;

                if (long.Parse(x.SjNumber.Replace("IM", "")) > long.Parse(y.SjNumber.Replace("IM", "")))
                    return -1;
                else if (long.Parse(x.SjNumber.Replace("IM", "")) < long.Parse(y.SjNumber.Replace("IM", "")))
                    return 1;
                else
                    return 0;
            }
        }
    }
}
