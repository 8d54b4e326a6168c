/*
 * Manages survey rows for editing, listing by date, saving and deleting, all through Pub.ImService
 * calls that return "0" on success or a message otherwise. EditItems holds the rows of the survey
 * being edited or removed, and Items holds the rows of a date-range query. Save validates the
 * first edited row, stamps every row and sends them in batches. Del moves one row from Items into
 * EditItems, marks it deleted and reuses Save.
 */
using InfectionMonitorDTO;
using SysPub;
using SysPub.Enums;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace IMServiceModel.ViewModel
{
    #region 集合
    /// <summary>
    /// 医院感染管理（部队）现状调查表 视图数据
    /// </summary>
    public class InspectionListViewModel
    {
        public List<InspectionItemViewModel> EditItems { get; set; }
        public List<InspectionItemViewModel> Items { get; set; }

        public InspectionListViewModel()
        {
            EditItems = new List<InspectionItemViewModel>();
            Items = new List<InspectionItemViewModel>();
        }

        /// <summary>
        /// 逐条查询数据
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public string GetData(string code,string lic)
        {
            List<InspectionItemDto> list = new List<InspectionItemDto>();
            string func = Pub.ImService.GetYygrglxzdcbList(out list, lic, code);
            if (func == "0")
            {
                EditItems.Clear();
                list.ForEach(n => EditItems.Add(new InspectionItemViewModel(n)));
            }
            return func;
        }

        /// <summary>
        /// 按时间段查询
        /// </summary>
        public string GetData(DateTime sDate, DateTime eDate, string lic, string name, string code)
        {
            List<InspectionItemDto> list = new List<InspectionItemDto>();
            string tempName = name;
            // When the code with every "00" removed is two characters long, as with "510000", an
            // empty name is sent so no name filter applies. Otherwise the given name is used.
            if (code.Replace("00", "").Length == 2) { tempName = ""; }
            string func = Pub.ImService.GetYygrglxzdcbListByDate(out list, lic, sDate, eDate, tempName);
            if (func == "0")
            {
                Items.Clear();
                list.ForEach(n => Items.Add(new InspectionItemViewModel(n)));
            }
            return func;
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        /// <returns></returns>
        public string Save(string lic)
        {
            // Only a "0" from CheckData goes on to the service. Any other value is the validation
            // message and is returned unchanged.
            string func = CheckData();
            if (func == "0")
            {
                List<InspectionItemDto> list = new List<InspectionItemDto>();
                string code = "";
               // The first row's state, and unless that state is ADD its Code, are applied to
               // every row, so all rows are saved as one survey in one state.
               var s= EditItems[0].MDSTATE;
               
                if (s != ModelState.ADD) { code = EditItems[0].Code; }
                // The server time is fetched once and every row is stamped with it. Rows after the
                // first in a batch then lose it to the blanking below.
                var t = Pub.ImService.GetDateTime(lic);
                // Rows go out in batches of 50, so 120 rows are sent as 50, 50 and 20. Only the
                // first row of each batch keeps its header fields; the rest are blanked. The Code
                // returned by each call is stamped on later rows; a failing call stops the save and
                // its result is returned, otherwise the last call's result is returned.
                for (int i = 1; i < EditItems.Count + 1; i++)
                {
                    EditItems[i - 1].Code = code;
                    EditItems[i - 1].InvestigationTime = t;
                    EditItems[i - 1].MDSTATE = s;
                    if (list.Count > 0)
                    {
                        EditItems[i - 1].HospitalCode = "";
                        EditItems[i - 1].HospitalName = "";
                        EditItems[i - 1].Reviewer = "";
                        EditItems[i - 1].ReviewTime = null;
                        EditItems[i - 1].Investigator = "";
                        EditItems[i - 1].InvestigationTime = null;
                        EditItems[i - 1].Issue = "";
                        EditItems[i - 1].Suggestion = "";
                    }

                    list.Add(EditItems[i - 1].ViewModelToDTO());
                    if (i % 50 == 0 || i == EditItems.Count)
                    {
                        func = Pub.ImService.FKSaveYygrglxzdcb(out code, lic, list);
                        list = new List<InspectionItemDto>();
                        if (func != "0") { break; }
                    }
                }
            }
            return func;
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public string Del(string code,string lic)
        {
            EditItems.Clear();
            // Only Items is searched, so the code must come from an earlier date-range GetData.
            // The matched row itself is marked DEL, not a copy of it. Save then runs CheckData on
            // that row as well.
            InspectionItemViewModel model = Items.Find(n => n.Code==code);
            model.MDSTATE = ModelState.DEL;
            EditItems.Add(model);
            return Save(lic);
        }

        /// <summary>
        /// Checks only the first edited row. Each failing check overwrites the one before, so when
        /// all three fields are missing the hospital-name message is returned.
        /// </summary>
        private string CheckData()
        {
            string func = "0";
            if (EditItems[0].ReviewTime == null) { func = "审查时间不能为空！"; }
            if (string.IsNullOrEmpty(EditItems[0].Reviewer)) { func = "审查人不能为空！"; }
            if (string.IsNullOrEmpty(EditItems[0].HospitalName)) { func = "医院名称不能为空！"; }
            return func;
        }
    }
    #endregion
}
