/*
 * A plain data record for one permission entry: a module name, an operation code, a description
 * and a pinyin code. It has no behavior of its own.
 */
namespace RenveRa.Model
{
    /// <summary>
    /// 基础权限列表
    /// </summary>
    public class Authority
    {
        /// <summary>
        /// Integer key of the entry. Nothing in this class assigns or checks it.
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// 模块名称
        /// </summary>
        public string ModelName { get; set; }
        /// <summary>
        /// 操作编码
        /// </summary>
        public string OperName { get; set; }
        /// <summary>
        /// 操作描述
        /// </summary>
        public string OperDescribe { get; set; }
        /// <summary>
        /// 权限拼音码
        /// </summary>
        public string Pym { get; set; }
    }
}
