using SysPub;
using InfectionMonitorDTO;
using System.Windows;

namespace IMServiceModel.ViewModel
{
    /// <summary>
    /// Plain data holder for report figures. Counts are int? so that a figure left blank stays null
    /// and is not read as zero. The fields ending in Jcsj hold free text rather than numbers.
    /// Several properties share the same summary text, so go by the property name, not the summary,
    /// when mapping a figure to its field. The class has no validation and no change notification,
    /// so nothing here checks ranges or links one count to another.
    /// </summary>
    public class VRepZLGLDataXml
    {
        /// <summary>
        /// XmlSerializer can only build a type that has a public parameterless constructor. Keep
        /// this one if the type is serialized that way, and add any field defaults here.
        /// </summary>
        public VRepZLGLDataXml()
        {

        }
        /// <summary>
        /// 消防室__门急诊专家诊量人数
        /// </summary>
        public int? XfsGrZrs { get; set; }
        /// <summary>
        /// 消防室_门急诊专家诊量次数
        /// </summary>
        public int? XfsGrZlcs { get; set; }
        /// <summary>
        /// 体强——职院、合作单位
        /// </summary>
        public int? TqZyhzZs { get; set; }
        /// <summary>
        /// 消防室环境
        /// </summary>
        public string XfsJcsj { get; set; }
        /// <summary>
        /// 清洗室——患者人数
        /// </summary>
        public int? QdsdGrhzrs { get; set; }
        /// <summary>
        /// 清洗室——患者人次
        /// </summary>
        public int? QdsdGrhzLcs { get; set; }
        /// <summary>
        /// 清洗室——职院、合作单位
        /// </summary>
        public int? QdsdZyHzrs { get; set; }
        /// <summary>
        /// 清洗室环境
        /// </summary>
        public string QdsdJcsj { get; set; }
        /// <summary>
        /// 病理科——病理标本数
        /// </summary>
        public int? LbGrbls { get; set; }
        /// <summary>
        /// 内镜——胃镜人数
        /// </summary>
        public int? NjGrrs { get; set; }
        /// <summary>
        /// 内镜——胃镜人次
        /// </summary>
        public int? NjGrLcs { get; set; }
        /// <summary>
        /// 内镜——肺支气管镜人数
        /// </summary>
        public int? NwFcGrrs { get; set; }
        /// <summary>
        /// 内镜——肺支气管镜人次
        /// </summary>
        public int? NwFcGrLcs { get; set; }
        /// <summary>
        /// 内镜——输尿管镜人数
        /// </summary>
        public int? NwScGrrs { get; set; }
        /// <summary>
        /// 内镜——输尿管镜人次
        /// </summary>
        public int? NwScGrLcs { get; set; }
        /// <summary>
        /// 内镜——带刷检查人数
        /// </summary>
        public int? NtDcGrrs { get; set; }
        /// <summary>
        /// 内镜——带刷检查人次
        /// </summary>
        public int? NtDcGrLcs { get; set; }
        /// <summary>
        /// 内镜——腹腔内镜人数
        /// </summary>
        public int? NtFyGrrs { get; set; }
        /// <summary>
        /// 内镜——腹腔内镜人次
        /// </summary>
        public int? NtFyGrLcs { get; set; }
        /// <summary>
        /// 内镜——鼻窦镜人数
        /// </summary>
        public int? NtBmGrrs { get; set; }
        /// <summary>
        /// 内镜——鼻窦镜人次
        /// </summary>
        public int? NtBmGrLcs { get; set; }
        /// <summary>
        /// 内镜——腰椎穿刺手术人数
        /// </summary>
        public int? NtTlGrrs { get; set; }
        /// <summary>
        /// 内镜——腰椎穿刺手术人次
        /// </summary>
        public int? NtTlGrLcs { get; set; }
        /// <summary>
        /// 监测—纯内镜类（人次）
        /// </summary>
        public int? JcNjLcs { get; set; }
        /// <summary>
        /// 监测—介入性皮肤黏膜类（人次）
        /// </summary>
        public int? JcJhptqLcs { get; set; }
        /// <summary>
        /// 监测—明确检查确诊为组织间感染且无外伤的骨科常规手术（人次）
        /// </summary>
        public int? JcNwgFcLcs { get; set; }
        /// <summary>
        /// 监测—明确检查确诊为组织间感染且无外伤的骨科常规手术（例数）
        /// </summary>
        public int? JcFcLcs { get; set; }
        /// <summary>
        /// 监测—明确检查确诊为组织间感染且无外伤的骨科常规手术（人次）
        /// </summary>
        public int? JcNwgScLcs { get; set; }
        /// <summary>
        /// 监测—明确检查确诊为组织间感染且无外伤的骨科常规手术（例数）
        /// </summary>
        public int? JcScLcs { get; set; }
        /// <summary>
        /// 监测—细菌极其易感人群易患病性检测（人数）
        /// </summary>
        public int? JcNtDcLcs { get; set; }
        /// <summary>
        /// 监测—细菌极其易感人群易患病性检测（例数）
        /// </summary>
        public int? JcDcLcs { get; set; }
        /// <summary>
        /// 监测—细菌极其易感人群易患病性检测（人数）
        /// </summary>
        public int? JcNtFyLcs { get; set; }
        /// <summary>
        /// 监测—细菌极其易感人群易患病性检测（例数）
        /// </summary>
        public int? JcFyLcs { get; set; }
        /// <summary>
        /// 监测—细菌极其易感人群易患病性检测（人数）
        /// </summary>
        public int? JcNtBmLcs { get; set; }
        /// <summary>
        /// 监测—细菌极其易感人群易患病性检测（例数）
        /// </summary>
        public int? JcBmLcs { get; set; }
        /// <summary>
        /// 监测—细菌极其易感人群易患病性检测（人数）
        /// </summary>
        public int? JcNtTlLcs { get; set; }
        /// <summary>
        /// 监测—细菌极其易感人群易患病性检测（例数）
        /// </summary>
        public int? JcTlLcs { get; set; }
        /// <summary>
        /// 手卫生——手卫生检查人次
        /// </summary>
        public int? SdcSjSwscs { get; set; }
        /// <summary>
        /// 手卫生——待查职院、合作单位
        /// </summary>
        public int? TqDczYswscs { get; set; }
        /// <summary>
        /// 自愿化——偶尔开具医嘱人数
        /// </summary>
        public int? ZyhzSyKjywrs { get; set; }
        /// <summary>
        /// 自愿化——开具医嘱并包扎手机人数
        /// </summary>
        public int? ZyhzKjywBbSjs { get; set; }
        /// <summary>
        /// 体强——职院、合作单位开具医嘱人数
        /// </summary>
        public int? TqZyhzKjywrs { get; set; }
        /// <summary>
        /// 器插管置入——有创器械操作药物人次
        /// </summary>
        public int? IlqkYfkjywLcs { get; set; }
        /// <summary>
        /// 器插管置入——职院、合作单位人次
        /// </summary>
        public int? TqIlqkHzLcs { get; set; }
        /// <summary>
        /// 器插管置入——个体人次
        /// </summary>
        public int? IlqkGrLcs { get; set; }
        /// <summary>
        /// 自愿个体——专家审查病例人次
        /// </summary>
        public int? ZyxgdgGrLcs { get; set; }
        /// <summary>
        /// 体强——会诊职院、合作单位抗菌药专家
        /// </summary>
        public int? TqhzXgndgZts { get; set; }
        /// <summary>
        /// 微创——VAP人次
        /// </summary>
        public int? ZyhzVapLcs { get; set; }
        /// <summary>
        /// 体强——职员、合作单位手术后预防性使用抗菌药人次
        /// </summary>
        public int? TqzygzHxjZts { get; set; }
        /// <summary>
        /// 消防室——达标个体人次
        /// </summary>
        public int? XfsDngGrLcs { get; set; }
        /// <summary>
        /// 体强——职员、合作单位手术后预防性使用抗菌药达标人次
        /// </summary>
        public int? TqzyhzDngZts { get; set; }
    }
}
