/*
 * A Border whose string Status follows the mouse: entering sets "2" and leaving sets "0", but only
 * while Status is not "1"; a left click sets "1". Values are not written to Status directly.
 * Instead they are pushed into the bound source property on DataContext by reflection, and reach
 * Status back through the binding.
 */
using System.Windows.Controls;
using System.Windows;
using System.Windows.Data;

namespace InfectionMonitor.UCControlLibrary.PubControls
{
    public class BorderEx :Border
    {
        /// <summary>
        /// The default is "0", so the getter's ToString has a value even when nothing is bound.
        /// </summary>
        public static readonly DependencyProperty StatusProperty = DependencyProperty.Register("Status", typeof(string), typeof(BorderEx), new PropertyMetadata("0"));

        public string Status
        {
            get { return GetValue(StatusProperty).ToString(); }
            set { SetValue(StatusProperty, value); }
        }


        protected override void OnMouseEnter(System.Windows.Input.MouseEventArgs e)
        {
            // Once a click has set "1", hover no longer overwrites it, so the clicked state
            // outlasts enter and leave.
            if (Status != "1")
            {
                SetBindingSouceValue("2");
            }
            
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(System.Windows.Input.MouseEventArgs e)
        {
            if (Status != "1")
            {
                SetBindingSouceValue("0");
            }
            
            base.OnMouseLeave(e);
        }

        protected override void OnMouseLeftButtonDown(System.Windows.Input.MouseButtonEventArgs e)
        {
            // The click writes "1" unconditionally, even if Status is already "1".
            SetBindingSouceValue("1");
            base.OnMouseLeftButtonDown(e);
        }

        /// <summary>
        /// 设置绑定源属性的值
        /// </summary>
        /// <param name="value"></param>
        public void SetBindingSouceValue(string value)
        {
            //首先获取自己属性的绑定
            BindingExpression bexp = GetBindingExpression(StatusProperty);
            // With no binding on Status nothing is written, so mouse events leave Status
            // unchanged.
            if (bexp != null)
            {
                //获取绑定源属性的名称
                string bindingSouceProName = bexp.ParentBinding.Path.Path.ToString();
                //设置绑定源到自己的属性的值
                DataContext.GetType().GetProperty(bindingSouceProName).SetValue(DataContext,value,null);
            }
        }
    }
}
