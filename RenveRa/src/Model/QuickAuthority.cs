namespace RenveRa.Model
{
    /// <summary>
    /// 快速权限
    /// </summary>
    public class QuickAuthority
    {
        /// <summary>
        /// 权限编码
        /// </summary>
        public int QaCode { get; set; }
        /// <summary>
        /// 权限名称
        /// </summary>
        public string QaName { get; set; }
        /// <summary>
        /// 权限描述
        /// </summary>
        public string QaDescribe { get; set; }
        /// <summary>
        /// 权限拼音码
        /// </summary>
        public string Pym { get; set; }
    }
}
