/*
 * Copies public property values between two model types that mirror each other, either one object
 * or a whole ObservableCollection at a time. Both Convert methods first call CheckFileds, which
 * rejects the pair unless their properties match by count, name and type name. They then create a
 * new ToClass with its parameterless constructor and copy every same-named writable property by
 * reflection, setting MDSTATE once more at the end. ExtensionData is excluded from both the check
 * and the copy.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;

namespace SysPub
{
    /// <summary>
    /// 在两个类型之间转换
    /// </summary>
    /// <typeparam name="FromClass"></typeparam>
    /// <typeparam name="ToClass"></typeparam>
    public static class ModelConvert<FromClass, ToClass>
    {
        /// <summary>
        /// 集合转换
        /// </summary>
        /// <param name="modelList"></param>
        /// <returns></returns>
        public static ObservableCollection<ToClass> Convert(ObservableCollection<FromClass> modelList)
        {
            // Every exception, including the mismatch ones from CheckFileds, is rethrown as
            // WelvaraException with only the message kept.
            try
            {
                // Validation runs on every call, before any object is built, and even when the
                // list is null.
                CheckFileds();
                ObservableCollection<ToClass> _result = new ObservableCollection<ToClass>();
                // A null list gives an empty collection, not null.
                if (modelList != null)
                {
                    modelList.ToList<FromClass>().ForEach(n =>
                    {
                        // ToClass needs a public parameterless constructor; otherwise Activator
                        // throws and the call fails as a WelvaraException.
                        ToClass tt = (ToClass)Activator.CreateInstance(typeof(ToClass));
                        // Properties are read from each item's runtime type, which may be a
                        // subclass of FromClass and so have more properties than CheckFileds saw.
                        foreach (PropertyInfo p in n.GetType().GetProperties())
                        {
                            if (p.Name != "ExtensionData" && tt.GetType().GetProperty(p.Name) != null && tt.GetType().GetProperty(p.Name).CanWrite)
                            {
                                // A getter or setter that throws, for example on an incompatible
                                // value, is ignored, and that property keeps its default.
                                try
                                {
                                    tt.GetType().GetProperty(p.Name).SetValue(tt, p.GetValue(n, null), null);
                                }
                                catch
                                {
                                }
                            }
                        }
                        // MDSTATE is set again after the loop, outside the swallowing try. If
                        // ToClass raises change notifications the way NotifyPropertyChangedBase
                        // does, a property set after MDSTATE in the loop can turn NONE into MOD;
                        // setting MDSTATE last restores the source's state.
                        PropertyInfo ps = n.GetType().GetProperties().ToList().Find(m => m.Name == "MDSTATE");
                        if (ps != null && tt.GetType().GetProperty("MDSTATE") != null)
                        {
                            tt.GetType().GetProperty("MDSTATE").SetValue(tt,
                                                                       ps.GetValue(n, null),
                                                                       null);
                        }
                        _result.Add(tt);
                    });
                }
                return _result;
            }
            catch (Exception ex)
            {
                throw new WelvaraException(ex.Message);
            }
        }

        /// <summary>
        /// 类型属性转换
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public static ToClass Convert(FromClass model)
        {
            try
            {
                CheckFileds();
                ToClass _result = (ToClass)Activator.CreateInstance(typeof(ToClass));
                // A null model gives a fresh ToClass with its constructor defaults, rather than
                // null.
                if (model != null)
                {
                    foreach (PropertyInfo p in model.GetType().GetProperties())
                    {
                        if (p.Name != "ExtensionData" && _result.GetType().GetProperty(p.Name) != null && _result.GetType().GetProperty(p.Name).CanWrite)
                        {
                            try
                            {
                                _result.GetType().GetProperty(p.Name).SetValue(_result, p.GetValue(model, null), null);
                            }
                            catch
                            { }
                        }
                    }
                    // Same final MDSTATE copy as in the collection form, for the same reason.
                    PropertyInfo pr = model.GetType().GetProperties().ToList().Find(m => m.Name == "MDSTATE");
                    if (pr != null && _result.GetType().GetProperty("MDSTATE") != null)
                    {
                        _result.GetType().GetProperty("MDSTATE").SetValue(_result,
                                                           pr.GetValue(model, null),
                                                           null);
                    }
                }
                return _result;
            }
            catch (Exception ex)
            {
                throw new WelvaraException(ex.Message);
            }
        }

        /// <summary>
        /// 检查两个类型的属性名称及类型是否完全相同
        /// </summary>
        private static void CheckFileds()
        {
            // Counts use the public properties of the generic type arguments, not the runtime
            // types. MDSTATE and ExtensionData are subtracted on whichever side has them, so 10
            // properties including both on one side and 8 with neither on the other compare equal.
            Type fromClass = typeof(FromClass);
            //需要将扩展字段减掉
            int fromFiledCount = fromClass.GetProperties().Count();
            Type toClass = typeof(ToClass);
            //需要将扩展字段减掉
            int toFiledCount = toClass.GetProperties().Count();
            if (fromClass.GetProperties().ToList().Find(n => n.Name == "MDSTATE") != null)
            {
                fromFiledCount--;
            }
            if (toClass.GetProperties().ToList().Find(n => n.Name == "MDSTATE") != null)
            {
                toFiledCount--;
            }
            if (fromClass.GetProperties().ToList().Find(n => n.Name == "ExtensionData") != null)
            {
                fromFiledCount--;
            }
            if (toClass.GetProperties().ToList().Find(n => n.Name == "ExtensionData") != null)
            {
                toFiledCount--;
            }
            // Mismatched counts fail at once with a WelvaraException whose message names both full
            // type names.
            if (fromFiledCount != toFiledCount)
            {
                throw new WelvaraException("客户端与服务器动态库<HospitalInfectionDataAccess>不一致\n类型:" + fromClass.FullName + "与类型:" + toClass.FullName + "的字段数量不一致");
            }
            foreach (var item in fromClass.GetProperties())
            {
                if (item.Name != "MDSTATE" && item.Name != "ExtensionData")
                {
                    var toM = toClass.GetProperties().ToList().Find(n => n.Name == item.Name);
                    if (toM != null)
                    {
                        // Type names are compared with every "V_" removed, so a property typed
                        // V_Patient matches one typed Patient. Only the simple Name is compared,
                        // not the namespace or generic arguments.
                        if (item.PropertyType.Name.Replace("V_", "") != toM.PropertyType.Name.Replace("V_", ""))
                        {
                            // The property name and both type names are logged before the throw,
                            // because the exception text names only the two classes.
                            ErrorLog.Add(item.Name + item.PropertyType.Name + toM.PropertyType.Name);
                            throw new WelvaraException("客户端与服务器动态库<HospitalInfectionDataAccess>不一致\n类型:" + fromClass.FullName + "与类型:" + toClass.FullName + "的字段类型不一致");
                        }
                    }
                    else
                    {
                        // A FromClass property with no same-named property on ToClass fails the
                        // check; ToClass's properties are constrained only by the count.
                        ErrorLog.Add(item.Name + item.PropertyType.Name);
                        throw new WelvaraException("客户端与服务器动态库<HospitalInfectionDataAccess>不一致\n类型:" + fromClass.FullName + "与类型:" + toClass.FullName + "的字段名称不一致");
                    }

                }
            }

        }

    }
}
