/*
 * Extension methods that run an action on an element's dispatcher. Optionally, a FrmLoading window
 * is shown centered over the element's window while the action runs. GetParentForm finds that
 * window so the loading form can be owned by it and placed over it.
 */
using System;
using System.Windows;

namespace DraraTec.UCControls
{

    /// <summary>
    /// ElementExtensions
    /// </summary>
    public static class ElementExtensions
    {
        /// <summary>
        /// 执行可变参数
        /// </summary>
        /// <param name="source"></param>
        /// <param name="action"></param>
        public static void Handle(this FrameworkElement source, Action action)
        {
            // Dispatcher.Invoke runs the action synchronously on the element's thread and returns
            // when it finishes.
            source.Dispatcher.Invoke(action);
        }

        /// <summary>
        /// 得到控件所在的父窗体
        /// </summary>
        /// <param name="source"></param>
        /// <returns>父窗体</returns>
        private static Window GetParentForm(FrameworkElement source)
        {
            Window formParent = new Window();
            if (source is Window)
                return (Window)source;
            else
            {
                // Walks the logical tree upward to the first Window. If none is found,
                // Window.GetWindow is tried, and failing that a new, never-shown Window is
                // returned, so the result is not null.
                DependencyObject objParent = LogicalTreeHelper.GetParent(source);
                while (objParent != null)
                {
                    if (objParent is Window)
                    {
                        formParent = (Window)objParent;
                        break;
                    }
                    else
                    {
                        objParent = LogicalTreeHelper.GetParent(objParent);
                    }
                }
                if (objParent == null)
                    formParent = Window.GetWindow(source) ?? formParent;

            }
            return formParent;
        }

        /// <summary>
        /// 执行可变参数
        /// </summary>
        /// <param name="source"></param>
        /// <param name="isShowLoad"></param>
        /// <param name="action"></param>
        public static void Handle(this FrameworkElement source, bool isShowLoad, Action action)
        {
            FrmLoading fl = new FrmLoading();
            if (isShowLoad)//显示加载窗体
            {
                fl.Topmost = true;
                Window owner = GetParentForm(source);
                fl.Owner = owner;
                fl.WindowState = WindowState.Normal;
                //获取父窗体Height值
                if (owner.ActualHeight != 0)
                {
                    double height = owner.ActualHeight;
                }
                else
                {
                    double height = owner.Height;
                }
                //获取父窗体Width值
                if (owner.ActualWidth != 0)
                {
                    double width = owner.ActualWidth;
                }
                else
                {
                    double width = owner.Width;
                }
                // Centers on the owner using ActualHeight and ActualWidth, e.g. an owner at Top
                // 100 and 800 high with a 200-high form gives Top 100 + (800 - 200) / 2 = 400.
                fl.Top = owner.Top + (owner.ActualHeight - fl.Height) / 2;
                fl.Left = owner.Left + (owner.ActualWidth - fl.Width) / 2;
                // 设置窗口非默认位置
                fl.WindowStartupLocation = WindowStartupLocation.Manual;
                // Show returns at once, so the action below starts while the form is open.
                fl.Show();
            }
            try
            {
                source.Dispatcher.Invoke(action);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The loading form is closed whether the action finishes or throws.
                if (isShowLoad)//显示加载窗体
                {
                    fl.Close();
                    fl = null;
                }
            }
        }

    }
}
