/*
 * Shared enumerations for message routing, record edit state, report card status and type,
 * statistical levels, staff and sex categories, drug purpose, weight bands, resistance categories
 * and report card forms. Several enums use Chinese identifiers as member names, so ToString()
 * returns the display label itself. Values start at 0 in declaration order, so renaming or
 * reordering members changes both the text and the integer of any stored value.
 */
namespace DraraTec.Enums
{
    /// <summary>
    /// Members are used as they stand; ALL has the value 0.
    /// </summary>
    public enum CGJYJGLX
    {
        ALL, BXB, ZXLXB, CFYDB, JGSY,
    }
    /// <summary>
    /// 消息类型
    /// </summary>
    public enum MessageType
    {
        Talk,
        Group,
        Broadcast
    }
    /// <summary>
    /// 记录状态
    /// </summary>
    public enum ModelState
    {
        /// <summary>
        /// ADD through DELED take values 0 to 4, so code that stores or compares the integer
        /// depends on this order.
        /// </summary>
        ADD,
        MOD,
        DEL,
        NONE,
        DELED
    }
    public enum RYType
    {
        医,
        技,
        护,
        工,
    }

    public enum StatisticalLevel
    {
        Province,
        City,
        Borough,
        Hospital,
        HospitalLeve,
        HospitalClass
    }
    /// <summary>
    /// 卡片状态
    /// </summary>
    public enum ReportCardStatus
    {
        /// <summary>
        /// 未处理
        /// </summary>
        Untreated,
        /// <summary>
        /// 确认
        /// </summary>
        Confirm,
        /// <summary>
        /// 删除
        /// </summary>
        Remove,
        /// <summary>
        /// 补正
        /// </summary>
        Pending,
        /// <summary>
        /// 订正
        /// </summary>
        ErrRep
    }
    /// <summary>
    /// 卡片类型
    /// </summary>
    public enum ReportCardType
    {
        /// <summary>
        /// 网络报卡
        /// </summary>
        Doctor,
        /// <summary>
        /// 迟报
        /// </summary>
        Late,
        /// <summary>
        /// 漏报
        /// </summary>
        Missing
    }

    public enum DcnyGrpd
    {
        SQGR,
        YYGR,
        DZ,
        WR,
        YS,
        DP
    }

    public enum GRBF
    {
        同科室相同部位感染,
        同科室相同病原体感染
    }


    public enum InspectionTypeClass
    {
        微生物送检, 血常规, 尿常规
    }


    public enum DrugPurpose
    {
        治疗, 预防, 治疗加预防
    }

    /// <summary>
    /// Each band is identified only by its member name; the values run 0 to 3 from lightest to
    /// heaviest.
    /// </summary>
    public enum ChildWeight
    {
        LessThan1000g,
        Between1001and1500g,
        Between1501and2500g,
        MoreThan2501g,
    }


    public enum Dclylx
    {
        CRE,
        MRSA,
        VRE,
        CRABA,
        CRPAE
    }

    public enum Dclyzt
    {
        MDR,
        XDR,
        PDR
    }


    public enum RecievModel
    {
        /// <summary>
        /// 正常模式
        /// </summary>
        Normal,
        /// <summary>
        /// 病人模式返回数据到病人平台
        /// </summary>
        Patient
    }

    public enum Sex
    {
        /// <summary>
        /// 未知 and 不明 are separate members (2 and 3), so a check for an unknown sex has to test
        /// both.
        /// </summary>
        男,
        女,
        未知,
        不明
    }

    public enum YQSbkType
    {
        /// <summary>
        /// Member names are full form titles and can be shown directly through ToString().
        /// </summary>
        中华人民共和国传染病报卡,
        传染病报告卡性病副卡,
        农药中毒报告卡,
        居民死亡医学证明书,
        居民肿瘤病例报告卡,
        慢性非传染性疾病发病报告卡,
        肺结核转诊单,
        儿童死亡报告卡,
        五岁以下儿童死亡登记副卡,
        食源性疾病异常健康报告卡,
        食源性疾病病例信息表,
        医院流感病例标本原始登记存根,
        孕产妇死亡报告卡,
        孕产妇死亡登记副卡,
        孕产妇死亡调查报告副卷,
        新生儿死亡调查表,
    }
}
