/*
 * Binding converter that shows a department name for a department ID by looking it up in the
 * shared list ComBoxEx.DeptList; Dept is a plain ID and name pair.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Windows.Data;
using IMServiceModel.IMService;
using ComBoxEx = InfectionMonitor.UCControlLibrary.PubControls.ComBoxEx;

namespace DraraTec.UCControls
{
    /// <summary>
    /// Dept
    /// </summary>
    public class Dept
    {
        /// <summary>
        /// Both properties start as "" so they are not null until set.
        /// </summary>
        public Dept()
        {
            DeptID = "";
            CName = "";
        }

        public string DeptID { get; set; }

        public string CName { get; set; }
    }

    /// <summary>
    /// DeptConverter
    /// </summary>
    public class DeptConverter : IValueConverter
    {
        public static Collection<DictDept> dpList;

        /// <summary>
        /// Convert
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object Convert(object value, Type targetType, Object parameter, CultureInfo culture)
        {
            // The static field is refreshed from ComBoxEx.DeptList on every call, so a list loaded
            // after startup is used.
            dpList = ComBoxEx.DeptList;
            if (dpList != null)
            {
                foreach (DictDept item in dpList)
                {
                    // Compares value.ToString(), so an int 12 matches DeptID "12". The first match
                    // wins; a null value, no list or no match returns value unchanged.
                    if (value != null && value.ToString().Equals(item.DeptID))
                    {
                        return item.CName;
                    }
                }
            }
            return value;
        }

        /// <summary>
        /// ConvertBack
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object ConvertBack(object value, Type targetType, Object parameter, CultureInfo culture)
        {
            // Returns the converter parameter, not the edited value.
            return parameter;
        }
    }
}
