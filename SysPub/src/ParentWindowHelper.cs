/*
 * Links WPF windows to an owner or a containing window. SetParentWindow makes the window active on
 * the calling thread the owner of a given window through its Win32 handle. FindParentWindow climbs
 * the visual tree one parent at a time from an element until it reaches a Window.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;

namespace SysPub
{
    public static class ParentWindowHelper
    {
        private static IntPtr ActiveWindowHandle;

        [DllImport("user32.dll", CharSet = CharSet.Auto, ExactSpelling = true)]
        internal static extern IntPtr GetActiveWindow();

        public static void SetParentWindow(Window child)
        {
            // The handle is also kept in a static field, overwritten on each call.
            ActiveWindowHandle = GetActiveWindow();
            var CwindowInteropHelper = new WindowInteropHelper(child);
            CwindowInteropHelper.Owner = ActiveWindowHandle;
        }
        /// <summary>
        /// 获取当前窗体的父窗体
        /// </summary>
        /// <param name="d">要寻找窗体父窗体的子窗体，该参数一般为this</param>
        /// <returns></returns>
        public static Window FindParentWindow(DependencyObject d)
        {
            var parent = VisualTreeHelper.GetParent(d);

            if (parent is Window)
            {
                return parent as Window;
            }
            else
            {
                //重复查找
                return FindParentWindow(parent);
            }
        }
    }
}
