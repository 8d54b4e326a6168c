/*
 * Holds one dated record of disinfection-effect monitoring for a hospital: eight sample
 * categories, each with a samples count, a pass count and a pass rate, plus a combined total and
 * reporting fields. Only the counts are inputs. Each count setter stores its field and then pushes
 * a recomputed rate through the rate setter, while each rate getter recomputes from its two counts
 * with WelvaraCalc.Division. The combined total is also recomputed from the eight samples counts
 * on every read. Counts can therefore be set in any order, and the rates read afterwards are the
 * same.
 */
using System;
using System.ComponentModel;
using SysPub;

namespace InfectionMonitor.UCControlLibrary.Model
{
    /// <summary>
    /// 消毒效果监测数据
    /// </summary>
    public class SHygieneMonitor
    {

        /// <summary>
        /// _id backs Id, and each other field backs the property of the same name. The eight rate
        /// fields and _SamplesCombined are written by their setters, but their getters compute the
        /// value on every read instead of returning the field.
        /// </summary>
        private int _id;
        private DateTime? _MDate;
        /// <summary>
        /// Each of the eight groups, W through X, holds a samples count, a pass count and a rate,
        /// all nullable so any category can be left unset.
        /// </summary>
        private int? _WSamplesCount;
        private int? _WPassCount;
        private decimal? _WPassRate;

        private int? _KSamplesCount;
        private int? _KPassCount;
        private decimal? _KPassRate;

        private int? _SSamplesCount;
        private int? _SPassCount;
        private decimal? _SPassRate;


        private int? _YSamplesCount;
        private int? _YPassCount;
        private decimal? _YPassRate;

        private int? _JSamplesCount;
        private int? _JPassCount;
        private decimal? _JPassRate;

        private int? _PSamplesCount;
        private int? _PPassCount;
        private decimal? _PPassRate;

        private int? _NSamplesCount;
        private int? _NPassCount;
        private decimal? _NPassRate;

        private int? _XSamplesCount;
        private int? _XPassCount;
        private decimal? _XPassRate;


        /// <summary>
        /// Holds the value assigned to SamplesCombined; reading the property sums the samples
        /// counts instead.
        /// </summary>
        private int? _SamplesCombined;


        /// <summary>
        /// Nullable, so a record can have no reported state at all, unlike the plain bool
        /// IsReported of SICULogSum, which defaults to false.
        /// </summary>
        private bool? _IsReported;
        private DateTime? _ReportDate;
        private string _HospitalID;

        /// <summary>
        /// 医院名称
        /// </summary>
        [Description("医院名称")]
        public string HospitalName { get; set; }

        public int Id
        {
            get 
            { 
                return _id; 
            }
            set
            {
                _id = value;
            }
        }

        /// <summary>
        /// 日期
        /// </summary>
        [Description("日期")]
        public DateTime? MDate
        {
            get { return _MDate; }
            set { _MDate = value; }
        }


        /// <summary>
        /// 采样数
        /// </summary>
        [Description("物表采样数")]
        public int? WSamplesCount
        {
            get
            {
                return _WSamplesCount;
            }
            // The field is stored before the rate is recomputed, because the recomputation reads
            // WSamplesCount back through its getter. For example, with WPassCount at 45, setting
            // 50 pushes 4500 over 50 into WPassRate; with WPassCount still null the numerator is
            // null.
            set
            {
                _WSamplesCount = value;
                // WPassCount * 100 is lifted int? arithmetic, so the product fits in int only
                // while the pass count is at most 21,474,836.
                WPassRate = WelvaraCalc.Division(WPassCount * 100, WSamplesCount, 2);
            }
        }

        /// <summary>
        /// 合格数
        /// </summary>
        [Description("物表合格数")]
        public int? WPassCount
        {
            get
            {
                return _WPassCount;
            }
            // Mirrors the samples setter so the rate follows whichever count changes last. Setting
            // the pass count first, while WSamplesCount is still null, hands Division a null
            // divisor on this call; the later samples setter recomputes.
            set
            {
                _WPassCount = value;
                WPassRate = WelvaraCalc.Division(WPassCount * 100, WSamplesCount, 2);
            }
        }

        /// <summary>
        /// 合格率
        /// </summary>
        [Description("物表合格率")]
        public decimal? WPassRate
        {
            get
            {
                // Always derived from the two counts as passes × 100 / samples, with 2 passed as
                // the third argument to WelvaraCalc.Division. For example, 45 passes of 50
                // samples give 4500 / 50 = 90. A null pass count makes the numerator null through
                // lifted int? arithmetic before Division is called.
                return WelvaraCalc.Division(WPassCount * 100, WSamplesCount, 2);
            }
            // Receives the value pushed by the count setters, but the getter recomputes from the
            // counts, so a rate assigned here directly is not what a later read returns.
            set
            {
                _WPassRate = value;
            }
        }

        /// <summary>
        /// 采样数
        /// </summary>
        [Description("空气采样数")]
        public int? KSamplesCount
        {
            get
            {
                return _KSamplesCount;
            }
            // The air group follows the W group's order: field first, then KPassRate recomputed
            // from the new KSamplesCount.
            set
            {
                _KSamplesCount = value;
                KPassRate = WelvaraCalc.Division(KPassCount * 100, KSamplesCount, 2);
            }
        }

        /// <summary>
        /// 合格数
        /// </summary>

        [Description("空气合格数")]
        public int? KPassCount
        {
            get
            {
                return _KPassCount;
            }
            set
            {
                _KPassCount = value;
                KPassRate = WelvaraCalc.Division(KPassCount * 100, KSamplesCount, 2);
            }
        }

        /// <summary>
        /// 合格率
        /// </summary>
        [Description("空气合格率")]
        public decimal? KPassRate
        {
            get
            {
                // Example: 18 passes of 20 samples give operands 1800 and 20, a quotient of 90.
                return WelvaraCalc.Division(KPassCount * 100, KSamplesCount, 2);
            }
            set
            {
                _KPassRate = value;
            }
        }


        /// <summary>
        /// 采样数
        /// </summary>
        [Description("使用中消毒剂采样数")]
        public int? SSamplesCount
        {
            get
            {
                return _SSamplesCount;
            }
            // Same store-then-recompute order as the other samples setters; the rate field
            // receives the result, while the getter below derives its own.
            set
            {
                _SSamplesCount = value;
                SPassRate = WelvaraCalc.Division(SPassCount * 100, SSamplesCount, 2);
            }
        }

        /// <summary>
        /// 合格数
        /// </summary>
        [Description("使用中消毒剂合格数")]
        public int? SPassCount
        {
            get
            {
                return _SPassCount;
            }
            set
            {
                _SPassCount = value;
                SPassRate = WelvaraCalc.Division(SPassCount * 100, SSamplesCount, 2);
            }
        }

        /// <summary>
        /// 合格率
        /// </summary>
        [Description("使用中消毒剂合格率")]
        public decimal? SPassRate
        {
            get
            {
                // For 7 passes of 8 samples the operands are 700 and 8, a quotient of 87.5, with 2
                // passed as the third argument.
                return WelvaraCalc.Division(SPassCount * 100, SSamplesCount, 2);
            }
            set { _SPassRate = value; }
        }


        /// <summary>
        /// 采样数
        /// </summary>
        [Description("医务人员的手采样数")]
        public int? YSamplesCount
        {
            get
            {
                return _YSamplesCount;
            }
            // Storing the count before the recompute means YPassRate sees the new YSamplesCount.
            set
            {
                _YSamplesCount = value;
                YPassRate = WelvaraCalc.Division(YPassCount * 100, YSamplesCount, 2);
            }
        }

        /// <summary>
        /// 合格数数
        /// </summary>
        [Description("医务人员的合格数数")]
        public int? YPassCount
        {
            get
            {
                return _YPassCount;
            }
            // A pass count larger than the samples count is not rejected, so the computed rate can
            // exceed 100; for example, 12 of 10 gives 1200 over 10.
            set
            {
                _YPassCount = value;
                YPassRate = WelvaraCalc.Division(YPassCount * 100, YSamplesCount, 2);
            }
        }

        /// <summary>
        ///合格率
        /// </summary>
        [Description("医务人员的合格率")]
        public decimal? YPassRate
        {
            get
            {
                return WelvaraCalc.Division(YPassCount * 100, YSamplesCount, 2);
            }
            set { _YPassRate = value; }
        }


        /// <summary>
        ///采样数
        /// </summary>
        [Description("无菌药品采样数")]
        public int? JSamplesCount
        {
            get
            {
                return _JSamplesCount;
            }
            // A samples count of 0 is passed to Division as the divisor like any other value; this
            // setter does no check of its own.
            set
            {
                _JSamplesCount = value;
                JPassRate = WelvaraCalc.Division(JPassCount * 100, JSamplesCount, 2);
            }
        }

        /// <summary>
        /// 合格数
        /// </summary>
        [Description("无菌药品合格数")]
        public int? JPassCount
        {
            get
            {
                return _JPassCount;
            }
            set
            {
                _JPassCount = value;
                JPassRate = WelvaraCalc.Division(JPassCount * 100, JSamplesCount, 2);
            }
        }

        /// <summary>
        /// 合格率
        /// </summary>
        [Description("无菌药品合格率")]
        public decimal? JPassRate
        {
            get
            {
                return WelvaraCalc.Division(JPassCount * 100, JSamplesCount, 2);
            }
            set { _JPassRate = value; }
        }


        /// <summary>
        /// 采样数
        /// </summary>
        [Description("接触皮肤黏膜物品采样数")]
        public int? PSamplesCount
        {
            get
            {
                return _PSamplesCount;
            }
            // Same pattern; the setter does not check for negative counts before they reach the
            // rate computation.
            set
            {
                _PSamplesCount = value;
                PPassRate = WelvaraCalc.Division(PPassCount * 100, PSamplesCount, 2);
            }
        }

        /// <summary>
        /// 合格数
        /// </summary>
        [Description("接触皮肤黏膜物品合格数")]
        public int? PPassCount
        {
            get
            {
                return _PPassCount;
            }
            set
            {
                _PPassCount = value;
                PPassRate = WelvaraCalc.Division(PPassCount * 100, PSamplesCount, 2);
            }
        }

        /// <summary>
        /// 合格率
        /// </summary>
        [Description("接触皮肤黏膜物品合格率")]
        public decimal? PPassRate
        {
            get
            {
                return WelvaraCalc.Division(PPassCount * 100, PSamplesCount, 2);
            }
            set { _PPassRate = value; }
        }


        /// <summary>
        /// 采样数
        /// </summary>
        [Description("内镜（消毒级）采样数")]
        public int? NSamplesCount
        {
            get
            {
                return _NSamplesCount;
            }
            // Same store-then-recompute pattern as the other seven samples setters.
            set
            {
                _NSamplesCount = value;
                NPassRate = WelvaraCalc.Division(NPassCount * 100, NSamplesCount, 2);
            }
        }

        /// <summary>
        /// 合格数
        /// </summary>
        [Description("内镜（消毒级）合格数")]
        public int? NPassCount
        {
            get
            {
                return _NPassCount;
            }
            set
            {
                _NPassCount = value;
                NPassRate = WelvaraCalc.Division(NPassCount * 100, NSamplesCount, 2);
            }
        }

        /// <summary>
        /// 合格率
        /// </summary>
        [Description("内镜（消毒级）合格率")]
        public decimal? NPassRate
        {
            get
            {
                return WelvaraCalc.Division(NPassCount * 100, NSamplesCount, 2);
            }
            set { _NPassRate = value; }
        }


        /// <summary>
        /// 采样数
        /// </summary>
        [Description("血透（反渗水,内毒素）采样数")]
        public int? XSamplesCount
        {
            get
            {
                return _XSamplesCount;
            }
            // This is the last of the eight groups; SamplesCombined adds XSamplesCount along with
            // the other samples counts.
            set
            {
                _XSamplesCount = value;
                XPassRate = WelvaraCalc.Division(XPassCount * 100, XSamplesCount, 2);
            }
        }

        /// <summary>
        /// 合格数
        /// </summary>
        [Description("血透（反渗水,内毒素）合格数")]
        public int? XPassCount
        {
            get
            {
                return _XPassCount;
            }
            set
            {
                _XPassCount = value;
                XPassRate = WelvaraCalc.Division(XPassCount * 100, XSamplesCount, 2);
            }
        }

        /// <summary>
        /// 合格率
        /// </summary>
        [Description("血透（反渗水,内毒素）合格率")]
        public decimal? XPassRate
        {
            get
            {
                return WelvaraCalc.Division(XPassCount * 100, XSamplesCount, 2);
            }
            set { _XPassRate = value; }
        }



        /// <summary>
        /// No count setter updates this total; it is taken only when read, so it always matches the
        /// current eight samples counts. Pass counts are not part of it.
        /// </summary>
        [Description("采样合计")]
        public int? SamplesCombined
        {
            get
            {
                // Sums all eight samples counts, each passed through WelvaraConvert.CInt with 0
                // as the fallback argument. For example, counts of 10, 5, 8, 6, 4, 7, 3 and 2 give
                // 45.
                return WelvaraConvert.CInt(WSamplesCount, 0) + WelvaraConvert.CInt(KSamplesCount, 0) + WelvaraConvert.CInt(SSamplesCount, 0) + WelvaraConvert.CInt(YSamplesCount, 0) + WelvaraConvert.CInt(JSamplesCount, 0) + WelvaraConvert.CInt(PSamplesCount, 0) + WelvaraConvert.CInt(NSamplesCount, 0) + WelvaraConvert.CInt(XSamplesCount, 0);
            }
            // Stores an assigned total in _SamplesCombined, which the getter does not consult.
            set { _SamplesCombined = value; }
        }

        [Description("是否上报")]
        public bool? IsReported
        {
            get { return _IsReported; }
            set { _IsReported = value; }
        }

        [Description("上报日期")]
        public DateTime? ReportDate
        {
            get { return _ReportDate; }
            set { _ReportDate = value; }
        }

        /// <summary>
        /// Nothing in this class links HospitalID to HospitalName, so each must be set separately.
        /// </summary>
        [Description("医院编号")]
        public string HospitalID
        {
            get { return _HospitalID; }
            set { _HospitalID = value; }
        }
    }
}
