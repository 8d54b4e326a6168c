/*
 * Serializable base record with ID, Code, Name, PYM and model state, whose Name setter can mask a
 * person's name. Masking happens only when both switches are on: the static IsYS, shared by every
 * instance, and the per-instance Qyys field. IsYS has to be set before Name is assigned, because
 * only the masked value is stored.
 */
using System.Runtime.Serialization;

using DraraTec.Enums;
namespace DraraTec
{
    [DataContract]
    public class DBase
    {
        /// <summary>
        /// 姓名首字母处理
        /// </summary>
        /// <param name="value">文本框中的值</param>
        /// <returns>隐藏处理后的值</returns>
        public static string GetFirstName(string value)
        {
            string textvalue = null;
            if (string.IsNullOrEmpty(value))
            {
                textvalue = value;
            }
            else if (IsYS)
            {
                textvalue = value.Length >= 2 ? value.ToString().Substring(0, 1) + "**" : value + "**";//当姓名字符长度大于等于2时取第一个姓，如果是两个字则最后一个用*代替如果超过两个字则后面的用**代替，如果只有一个字则用后面 " + value + "**" + " 代替
            }
            else
            {
                textvalue = value;
            }
            return textvalue;
        }

        /// <summary>
        /// 是否对姓名进行脱敏处理
        /// </summary>
        public static bool IsYS { get; set; }

        /// <summary>
        /// 序号
        /// </summary>
        private int _ID;

        [DataMember]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        [DataMember]
        public string Code { get; set; }

        private string _name;

        /// <summary>
        /// Qyys is not a data member. DataContractSerializer creates objects without running field
        /// initializers, so Qyys is false on a deserialized instance and names arriving that way
        /// are stored unmasked.
        /// </summary>
        public bool Qyys = true;
        /// <summary>
        /// 名称
        /// </summary>
        [DataMember]
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                if (this.Qyys)
                    _name = GetFirstName(value);
                else
                    _name = value;
            }
        }

        [DataMember]
        public string PYM { get; set; }

        [DataMember]
        public ModelState MDSTATE { get; set; }
    }
}
