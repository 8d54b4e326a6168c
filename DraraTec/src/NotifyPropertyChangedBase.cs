using System.ComponentModel;
using System.Runtime.Serialization;
using System.ServiceModel;
using DraraTec.Enums;

namespace DraraTec
{
    /// <summary>
    /// 实现属性改变自动赋值MODState
    /// Its data contract is SysPub's (same name and namespace), so MDSTATE reads alike on both
    /// sides of the VAC service, whose clients send SysPub.NotifyPropertyChangedBase.
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/SysPub")]
    public class NotifyPropertyChangedBase : INotifyPropertyChanged
    {
        public NotifyPropertyChangedBase()
        {
            // New instances start as ADD. Since only NONE is promoted to MOD, ADD survives later
            // edits.
            MDSTATE = ModelState.ADD;
        }
        private ModelState _MDSTATE;
        /// <summary>
        /// 模型状态
        /// </summary>
        [DataMember]
        public ModelState MDSTATE
        {
            get
            {
                return _MDSTATE;
            }
            set
            {
                _MDSTATE = value;
                OnPropertyChanged("MDSTATE");
            }
        }

        public delegate void ValueChangedDelegate();
        public ValueChangedDelegate ValueChanged { get; set; }


        /// <summary>
        /// 属性改变后事件
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 触发属性状态更新
        /// </summary>
        [OperationContract]
        public void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            // The MDSTATE name is excluded because setting MDSTATE calls back into this method,
            // and promoting on it would recurse.
            if (propertyName != "MDSTATE" && this.MDSTATE == ModelState.NONE)
            {
                this.MDSTATE = ModelState.MOD;
            }
            // ValueChanged fires only for data properties, after PropertyChanged has been raised.
            if (propertyName != "MDSTATE" && ValueChanged != null)
            {
                ValueChanged();
            }
        }

    }
}
