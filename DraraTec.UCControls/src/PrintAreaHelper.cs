/*
 * Static extension methods that collect every FrameworkElement below a visual-tree node whose Uid
 * equals a given value. They can skip elements tagged "Help". FindUI fills a static list shared
 * across calls, and FindPrintArea copies that list and then clears it. So searches should go
 * through FindPrintArea, or earlier matches carry over into later results.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace DraraTec.UCControls
{
    public static class PrintAreaHelper
    {
        static PrintAreaHelper()
        {
            ListUIElement.Clear();
        }
        //保存挑选出的可打印区域
        static List<FrameworkElement> ListUIElement = new List<FrameworkElement>();
        /// <summary>
        /// Finds the elements with the specified uid.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="uid">The uid.</param>
        /// <returns></returns>
        static List<FrameworkElement> FindUI(this DependencyObject parent, string uid, bool isPrintHelp)
        {

            //获取parent的子节点数量
            int childrenCount = VisualTreeHelper.GetChildrenCount(parent);

            // The search is a depth-first walk. parent itself is never tested, and a match is
            // added before its own descendants are searched.
            for (int i = 0; i < childrenCount; i++)
                //获取指定索引处子节点的引用
                if (VisualTreeHelper.GetChild(parent, i) is FrameworkElement)
                {
                    var child = VisualTreeHelper.GetChild(parent, i) as FrameworkElement;
                    if (child != null)
                    {
                        if (child.Uid == uid)
                        {
                            if (isPrintHelp)
                            {
                                ListUIElement.Add(child);
                            }
                            else
                            {
                                // With isPrintHelp false, an element whose Tag reads "Help" is not
                                // added, but its descendants are still searched and can match.
                                if (child.Tag == null || child.Tag.ToString() != "Help")
                                {
                                    ListUIElement.Add(child);
                                }
                            }
                        }
                        //递归获取指定UI
                        ListUIElement = FindUI(child, uid, isPrintHelp);
                    }
                }
            // Every level returns the same static list instance, so assigning the recursive result
            // back keeps a single accumulated list.
            return ListUIElement;
        }

        /// <summary>
        /// Finds the print area.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="uid">The uid.</param>
        /// <returns></returns>
        public static List<FrameworkElement> FindPrintArea(this DependencyObject parent, string uid, bool isPrintHelp)
        {
            var uiElements = FindUI(parent, uid, isPrintHelp);
            List<FrameworkElement> _uiElements = new List<FrameworkElement>();//复制一份
            foreach (var item in uiElements)
            {
                _uiElements.Add(item);
            }
            // The results were copied first, so clearing the shared list lets the next search
            // start empty without changing the list just returned.
            ListUIElement.Clear();
            return _uiElements;
        }
    }
}
