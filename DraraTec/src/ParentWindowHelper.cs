/*
 * Links WPF windows to their owners. SetParentWindow makes the active Win32 window of the calling
 * thread the owner of a given window. FindParentWindow climbs the visual tree to the nearest
 * enclosing Window.
 */
using System;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;
using System.Runtime.InteropServices;
namespace DraraTec
{
    public static class ParentWindowHelper
    {
        /// <summary>
        /// Holds the handle from the most recent SetParentWindow call and is shared by all callers.
        /// </summary>
        static IntPtr ActiveWindowHandle;
        [DllImport("user32.dll", EntryPoint = "GetActiveWindow", CharSet = CharSet.Auto, ExactSpelling = true)]
        internal static extern IntPtr GetActiveWindow();
        public static void SetParentWindow(Window child)
        {
            ActiveWindowHandle = GetActiveWindow();
            WindowInteropHelper helper = new WindowInteropHelper(child);
            helper.Owner = ActiveWindowHandle;
        }
        public static Window FindParentWindow(DependencyObject child)
        {
            DependencyObject parent = VisualTreeHelper.GetParent(child);
            if (parent is Window)
                return parent as Window;
            // Recurses one visual parent at a time until the parent is a Window.
            return FindParentWindow(parent);
        }
    }
}
