/*
 * Holds one user's account and personal details as a plain property bag with no logic. System is
 * imported only for the nullable DateTime fields Birthday and CreateDate, which stay null until
 * set. Age is kept as text rather than as a number.
 */
using System;
using RenveRa.Model;

namespace RenveRa.Model
{
    /// <summary>
    /// Every property is a public auto-property with no validation. On a new instance the strings
    /// start as null and Yxbz starts as false.
    /// </summary>
    public class BaseUserInfo
    {
        /// <summary>
        /// 医护编号
        /// </summary>
        public string Number { get; set; }
        /// <summary>
        /// JobNum has no description and is set separately from Number. Nothing in this class
        /// relates the two values or keeps them in step.
        /// </summary>
        public string JobNum { get; set; }
        /// <summary>
        /// 密码
        /// </summary>
        public string Password { get; set; }
        /// <summary>
        /// 姓名
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 拼音码
        /// </summary>
        public string Pym { get; set; }
        /// <summary>
        /// 科室/部员
        /// </summary>
        public string Department { get; set; }
        /// <summary>
        /// 职 务
        /// </summary>
        public string Post { get; set; }
        /// <summary>
        /// 性别
        /// </summary>
        public string Sex { get; set; }
        /// <summary>
        /// 年龄
        /// </summary>
        public string Age { get; set; }
        /// <summary>
        /// 电话
        /// </summary>
        public string Phone { get; set; }
        /// <summary>
        /// Email
        /// </summary>
        public string Email { get; set; }
        /// <summary>
        /// 生日
        /// </summary>
        public DateTime? Birthday { get; set; }
        /// <summary>
        /// 医院编码
        /// </summary>
        public string Employer { get; set; }
        /// <summary>
        /// 家庭住址
        /// </summary>
        public string Address { get; set; }
        /// <summary>
        /// 行政区划
        /// </summary>
        public string AdministrativeDivisions { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? CreateDate { get; set; }
        /// <summary>
        /// 有效标志
        /// </summary>
        public bool Yxbz { get; set; }
        /// <summary>
        /// 用户类型
        /// </summary>
        public string Yhlx { get; set; }
    }
}
