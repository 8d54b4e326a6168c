/*
 * A plain data record that pairs a user number with an operation code and a user type, with no
 * logic.
 */
namespace RenveRa.Model
{
    /// <summary>
    /// 用户权限
    /// </summary>
    public class UserAuthority
    {
        /// <summary>
        /// Integer key of the record. This class never sets it.
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// 用户编码
        /// </summary>
        public string UserNumber { get; set; }
        /// <summary>
        /// 用户权限编码
        /// </summary>
        public string OperName { get; set; }
        /// <summary>
        /// 用户类型
        /// </summary>
        public string UserType { get; set; }
    }
}
