/*
 * Holds the filters for a report query and runs it. The caller sets the dates and four hospital
 * filters, then GetData validates them, calls the service and turns each returned DTO into a
 * VSsxYygrzlzb row, running DTOToViewModel and then Calculation before adding it to RepStaticList.
 */
using InfectionMonitorDTO;
using System;
using System.Collections.Generic;

namespace IMServiceModel.ViewModel
{
    /// <summary>
    /// 手术切口明细查询视图ViewModel
    /// </summary>
    public class VRepSsxzb
    {
        private Nullable<DateTime> _SDate;
        /// <summary>
        /// 统计开始日期
        /// </summary>
        public Nullable<DateTime> SDate
        {
            get { return _SDate; }
            set { _SDate = value; }
        }
        private Nullable<DateTime> _EDate;
        /// <summary>
        /// 统计结束日期
        /// </summary>
        public Nullable<DateTime> EDate
        {
            get { return _EDate; }
            set { _EDate = value; }
        }
        /// <summary>
        /// 统计范围
        /// </summary>
        public string Tjfw { get; set; }
        /// <summary>
        /// 医院等级
        /// </summary>
        public string Yydj { get; set; }
        /// <summary>
        /// 医院性质
        /// </summary>
        public string Yyxz { get; set; }
        /// <summary>
        /// 医院方位
        /// </summary>
        public string Yyfw { get; set; }
        /// <summary>
        ///是否显示细则
        /// </summary>
        public bool Isxq { get; set; }
        /// <summary>
        /// 数据源
        /// </summary>
        public List<VSsxYygrzlzb> RepStaticList { get; set; }
        public VRepSsxzb()
        {
            RepStaticList = new List<VSsxYygrzlzb>();
        }

        /// <summary>
        /// 获得手术切口明细查询
        /// </summary>
        /// <returns></returns>
        public string GetData()
        {
            var Hosid = Pub.curUserInfo.HospitalID;
            string strError = "";
            List<InfectionIndicatorDetailDTO> tempList = new List<InfectionIndicatorDetailDTO>();
            //对开始时间结束时间不能为空赋初值
            if (SDate == null || EDate == null)
            {
                // This branch adds a message, so the later SDate.Value and EDate.Value are read
                // only when both dates are non-null.
                strError += "时间不能为空！\n";
            }
            else
            {
                //校验- 录入的两个时间不能为空并且不能大于当前时间
                strError += Pub.CheckDataTimeIsAble("开始时间", SDate);
                strError += Pub.CheckDataTimeIsAble("结束时间", EDate);
            }
            //对范围，等级，性质，方位只要其中一个选择，不能全部不选
            if (Tjfw==null&&Yydj==null&&Yyxz==null&&Yyfw==null)
            {
                // Only null counts as unset here, so an empty string in any of the four filters
                // passes this check.
                strError += "范围、等级、性质、方位，请确认至少勾选一个！\n";
            }
           
            // Validation messages build up separated by line breaks; the service is called only
            // when none were added, and its status then replaces the text, with "0" meaning
            // success.
            if (string.IsNullOrEmpty(strError))
            {
                strError = Pub.ImService.GetRepStaticSsxDataList(out tempList, Pub.lic,SDate.Value, EDate.Value,Tjfw,Yydj,Yyxz,Yyfw,Hosid, Isxq);
                if (strError == "0")
                {
                    RepStaticList.Clear();
                    tempList.ForEach(info =>
                     {
                         VSsxYygrzlzb tmpview = new VSsxYygrzlzb();
                         tmpview.DTOToViewModel(info);
                         tmpview.Calculation();
                         RepStaticList.Add(tmpview);
                     });
                }
            }
            return strError;
        }
    }
}
