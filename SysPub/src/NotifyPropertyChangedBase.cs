/*
 * Base for data-contract models that raise INotifyPropertyChanged and track an add or modify state
 * in MDSTATE. Derived setters call OnPropertyChanged, which notifies listeners and moves MDSTATE
 * from NONE to MOD on a real property change. It then fires the extra ValueChanged,
 * ValueChangedByProperty and MDStateChangedEvent callbacks.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ComponentModel;
using SysPub.Enums;

namespace SysPub
{
    #region 基类
    /// <summary>
    /// 实体类基类
    /// </summary>
    [DataContract]
    public class NotifyPropertyChangedBase : INotifyPropertyChanged
    {
        /// <summary>
        /// 自定义申明通知对象属性发生改变事件委托
        /// </summary>
        /// <param name="propertyName"></param>
        public delegate void PropertyChangedDelegate(String propertyName);
        /// <summary>
        /// 自定义申明值改变委托
        /// </summary>
        public delegate void ValueChangedDelegate();
        /// <summary>
        /// 继承类构造函数必须调用基类构造函数
        /// </summary>
        public NotifyPropertyChangedBase()
        {
            // New objects start as ADD. The assignment goes through the setter, but no handlers
            // are attached yet, so nothing fires.
            MDSTATE = ModelState.ADD;
        }
        #region 属性
        /// <summary>
        /// 增删改状态
        /// </summary>
        private SysPub.Enums.ModelState _MDSTATE;
        /// <summary>
        /// Order 99999 places MDSTATE after the other data members when serialized.
        /// </summary>
        [DataMember(Order = 99999)]
        public SysPub.Enums.ModelState MDSTATE
        {
            get { return _MDSTATE; }
            set { _MDSTATE = value; OnPropertyChanged("MDSTATE"); }
        }
        #endregion
        /// <summary>
        /// 定义接口中属性发生改变的事件
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// 定义值改变事件
        /// </summary>
        public ValueChangedDelegate ValueChanged { set; get; }
        /// <summary>
        /// 定义带参数属性值改变事件
        /// </summary>
        public PropertyChangedDelegate ValueChangedByProperty { get; set; }
        /// <summary>
        /// 定义MDStateChanged
        /// </summary>
        public Action MDStateChangedEvent { get; set; }
        /// <summary>
        /// 定义属性改变通知函数（参数用于传递改变属性的名称）
        /// </summary>
        /// <param name="propertyName"></param>
        [OperationContract]
        public void OnPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
            // Only NONE is changed here. A change to another property while the state is NONE sets
            // MOD, which re-enters this method with "MDSTATE" and fires MDStateChangedEvent; ADD
            // and other states are left alone. PropertyChanged listeners for the changed property
            // run before this switch to MOD.
            if (propertyName != "MDSTATE" && MDSTATE == ModelState.NONE)
            {
                MDSTATE = ModelState.MOD;
            }
            // ValueChanged and ValueChangedByProperty are skipped for MDSTATE itself, so state
            // changes reach only MDStateChangedEvent.
            if (propertyName != "MDSTATE" && ValueChanged != null)
            {
                ValueChanged();
            }
            if (propertyName != "MDSTATE" && ValueChangedByProperty != null)
            {
                ValueChangedByProperty(propertyName);
            }
            if (propertyName == "MDSTATE" && MDStateChangedEvent != null)
            {
                MDStateChangedEvent();
            }
        }
    }
    #endregion
}
