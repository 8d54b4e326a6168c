/*
 * A UserControl base that holds descriptive state for one UI component: a title, its Type and that
 * type's full name, a data object, the owning window and an IUIHandle. Subclasses call
 * InitComponent to fill the title, type, name and handle together. ComponentData and
 * ComponentParentWindow are left for callers to set.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using DraraTec.UI;

namespace DraraTec.UI
{
    public class UIComponentBase : UserControl
    {
        private IUIHandle m_IUIHandle;
        #region 构造函数
        public UIComponentBase()
        {
            
        }
        #endregion
        #region 方法
        /// <summary>
        /// ComponentName comes from componentType.FullName. A null componentType therefore throws
        /// NullReferenceException, and by then the title and type have already been assigned.
        /// </summary>
        protected void InitComponent(string componentTitle, Type componentType, IUIHandle handle)
        {
            ComponentTitle = componentTitle;
            ComponentType = componentType;
            ComponentName = componentType.FullName;
            this.IUIHandle = handle;
        }
        #endregion

        #region 属性
        public string ComponentName { get; set; }
        public string ComponentTitle { get; set; }
        public Type ComponentType { get; set; }
        public object ComponentData { get; set; }//窗体的数据
        public Window ComponentParentWindow { get; set; }//当前窗体的最终父类
        public IUIHandle IUIHandle
        {
            get { return m_IUIHandle; }
            set { m_IUIHandle = value; }
        }
        #endregion
    }
}
