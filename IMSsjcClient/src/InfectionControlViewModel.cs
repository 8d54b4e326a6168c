/*
 * Keeps an in-memory list of survey rows, loads it from and saves it to the service behind
 * PublicHelper.SsjcService, and validates rows before saving. GetData replaces the list only when
 * the service answers "0", the success code every method here checks for. SaveData runs CheckData,
 * which calls CheckModel for each row that is still active, then sends all rows as DTOs and
 * reloads through GetData on success, so local rows are replaced by freshly converted ones.
 * DelData sends a single row with a DEL state, while AddData only appends locally until the next
 * save. YearList is built once in the constructor.
 */
using System.Text;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Controls;
using System.Windows;
using IMSsjcContract;

namespace IMSsjcClient
{
     public class InfectionControlViewModel
     {
        /// <summary>
        /// Twenty year strings for selection, filled by YearsList in the constructor.
        /// </summary>
        public List<string> YearList;
        public List<InfectionControlItemData> InfectionControlList { set;get;}
        public InfectionControlViewModel()
        {
            InfectionControlList = new List<InfectionControlItemData>();
            YearList = new List<string>();
            // YearsList appends to YearList, so it must run after the list is created above.
            YearsList();
        }
        /// <summary>
        /// 获取数据
        /// </summary>
        public string GetData()
        {
           // The empty list only satisfies the out argument; the service call supplies the list
           // that is actually read.
           List<InfectionControlDto> list =new List<InfectionControlDto>();
           string msg=PublicHelper.SsjcService.GetWkssjckzcsqkList(PublicHelper.LicenseKey, out list);
           // On any result other than "0" the current rows are left untouched and the service
           // message is returned for display.
           if (msg == "0")
            {
                // Clearing before the refill means a reload discards any unsaved local edits.
                InfectionControlList.Clear();
                if (list.Count > 0)
                {
                    list.ToList().ForEach((n) => 
                    {
                        InfectionControlItemData data = new InfectionControlItemData();
                        data.DTOToViewModel(n);
                        InfectionControlList.Add(data);
                    });
                }
            }
           return msg;
        }
        /// <summary>
        /// 保存数据
        /// </summary>
        public string SaveData()
        {
            // CheckData returns an empty string when every checked row passes; any other text is
            // the accumulated error list and stops the save.
            string msg=CheckData();
            if (string.IsNullOrEmpty(msg))
            {
                List<InfectionControlDto> _modellist = new List<InfectionControlDto>();

                // Every row in the list is converted and sent, with no filtering by MDSTATE.
                InfectionControlList.ForEach((n) =>
                {
                    _modellist.Add(n.ViewModelToDTO());
                });
                if (_modellist.Count > 0)
                {
                    msg=PublicHelper.SsjcService.SaveWkssjckzcsqkList(PublicHelper.LicenseKey,_modellist);
                    // After a successful save the list is reloaded; the result of GetData is
                    // ignored and msg stays "0".
                    if (msg == "0")
                        GetData();
                }
                else
                    msg = "没有需要保存的数据";
            }
            return msg;
        }
        /// <summary>
        /// 检查数据
        /// </summary>
        private string CheckData()
        {
            StringBuilder _res = new StringBuilder();
            int _index = 0;
            // The duplicate check on Dcsjhj covers every row, including rows marked DEL or NONE,
            // and adds a single error line however many duplicates there are.
            if (InfectionControlList.GroupBy(n => n.Dcsjhj).Where(g=> g.Count() > 1).Count() > 0)
            {
                _res.Append("调查时间不能重复、\n");
            }
            InfectionControlList.ForEach((n) =>
             {
                 // Only rows whose state is neither DEL nor NONE are validated, and _index counts
                 // just those rows: with states NONE, ADD, ADD the two ADD rows are reported as
                 // rows 1 and 2.
                 if (n.MDSTATE != SysPub.Enums.ModelState.DEL
                     && n.MDSTATE != SysPub.Enums.ModelState.NONE)
                 {
                     _index++;
                     _res.Append(CheckModel(n, _index));
                 }
             });
            return _res.ToString();
        }
        /// <summary>
        /// 方法说明:检查数据是否合法
        /// </summary>
        /// <param name="model">需要检查的对象</param>
        private string CheckModel(InfectionControlItemData model, int _index)
        {
            StringBuilder _resB = new StringBuilder();
            string _msg = string.Format("第{0}行", _index);
            // A field counts as missing when it is null or zero, so 0 is never accepted as an
            // answer for any of these fields.
            if (model.Dcsjn == null || model.Dcsjn == 0)
                _resB.Append(_msg + ":调查时间年不能为空、\n");
            if (model.Dcsjjd == null || model.Dcsjjd == 0)
                _resB.Append(_msg + ":调查时间季度不能为空、\n");
            if (model.Bpsj == null || model.Bpsj == 0)
                _resB.Append(_msg + ":备皮时间不能为空、\n");
            if (model.Xtsp == null || model.Xtsp == 0)
                _resB.Append(_msg + ":控制糖尿病手术患者的血糖水平不能为空、\n");
            if (model.Xdqcwr == null || model.Xdqcwr == 0)
                _resB.Append(_msg + ":消毒前要彻底清除手术切口和周围皮肤的污染不能为空、\n");
            if (model.Ssbwxdj == null || model.Ssbwxdj == 0)
                _resB.Append(_msg + ":手术部位消毒剂不能为空、\n");
            if (model.Fzdtw == null || model.Fzdtw == 0)
                _resB.Append(_msg + ":术中保持患者体温正常，防止低体温不能为空、\n");
            if (model.Hylc == null || model.Hylc == 0)
                _resB.Append(_msg + ":遵守无菌技术操作原则及换药流程不能为空、\n");
            if (model.Gfzx == null || model.Gfzx == 0)
                _resB.Append(_msg + ":外科手消毒按规范执行不能为空、\n");
            if (model.Jdjc == null || model.Jdjc == 0)
                _resB.Append(_msg + ":对手术室环境进行监督检查不能为空、\n");
            if (model.Xcjy == null || model.Xcjy == 0)
                _resB.Append(_msg + ":开展医务人员外科手术部位感染预防的宣传教育不能为空、\n");
            if (model.Jkxj == null || model.Jkxj == 0)
                _resB.Append(_msg + ":开展病人健康宣教不能为空、\n");
            if (model.Grzx == null || model.Grzx == 0)
                _resB.Append(_msg + ":对外科手术部位感染进行追溯不能为空、\n");
            if (model.Lcgj == null || model.Lcgj == 0)
                _resB.Append(_msg + ":院内手术部位感染预防控制制度或流程是否有改进不能为空、\n");
            if (model.Dcsjn == null || model.Dcsjn == 0)
                _resB.Append(_msg + ":调查时间年份不能为空、\n");
            if (model.Dcsjjd == null || model.Dcsjjd == 0)
                _resB.Append(_msg + ":调查时间季度不能为空、\n");
            if (model.Dcsjjd == null || model.Dcsjjd == 0)
                _resB.Append(_msg + ":调查时间季度不能为空、\n");
            return _resB.ToString();
        }
        /// <summary>
        /// 新增
        /// </summary>
        public void AddData()
        {
            InfectionControlItemData data = new InfectionControlItemData();
           data.Dcsjn = DateTime.Now.Year;
           // New rows default to the current year and quarter: month 8 gives (8 - 1) / 3 + 1 = 3,
           // and month 1 gives 1.
           data.Dcsjjd = (DateTime.Now.Month - 1) / 3 + 1;
            InfectionControlList.Add(data);
        }
        /// <summary>
        /// 删除
        /// </summary>
        public string DelData(InfectionControlItemData model)
        {
            string msg = "0";
            List<InfectionControlDto> dlist = new List<InfectionControlDto>();
            if (model != null)
            {
                // A row that was never saved is only removed locally. Any other row is first sent
                // with MDSTATE set to DEL.
                if (model.MDSTATE != SysPub.Enums.ModelState.ADD)
                {
                    InfectionControlDto _data = model.ViewModelToDTO();
                    _data.MDSTATE = SysPub.Enums.ModelState.DEL;
                    dlist.Add(_data);
                    msg = PublicHelper.SsjcService.SaveWkssjckzcsqkList(PublicHelper.LicenseKey, dlist);
                }
                // The row is removed locally whatever the service replied, and that reply is still
                // returned to the caller.
                InfectionControlList.Remove(model);
            }
            else
                msg = "没有选中需要删除的数据";
            return msg;
        }
        /// <summary>
        /// 年份
        /// </summary>
        private void YearsList()
        {
            int _nian = DateTime.Now.Year;
            // For current year Y the list runs from Y-10 through Y-1, then from Y through Y+9, in
            // ascending order.
            for (int i = 10; i > 0; i--)
            {
                YearList.Add((_nian - i).ToString());
            }
            for (int i = 0; i < 10; i++)
            {
                YearList.Add((_nian + i).ToString());
            }
        }
     }
}
