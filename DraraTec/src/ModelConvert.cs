/*
 * Copies objects of one type into new objects of another by matching public property names through
 * reflection. Both Convert overloads first call CheckFileds, which compares the two types'
 * properties and throws on a mismatch. They then create ToClass through its parameterless
 * constructor, copy each same-named writable property except ExtensionData, and finally copy
 * MDSTATE again. Errors while setting a single property are ignored. Any other failure, including
 * the shape check, is rethrown as WelvaraException. No state is kept between calls.
 */
using System;
using System.Linq;
using System.Collections.ObjectModel;
using System.Reflection;

namespace DraraTec
{
    /// <summary>
    /// 模式转换类
    /// </summary>
    public static class ModelConvert<FromClass, ToClass>
    {
        /// <summary>
        /// 模式直接转换
        /// </summary>
        public static ObservableCollection<ToClass> Convert(ObservableCollection<FromClass> modelList)
        {
            try
            {
                // The shape check runs even for a null or empty list, so mismatched types fail
                // before anything is copied.
                CheckFileds();

                ObservableCollection<ToClass> _result = new ObservableCollection<ToClass>();
                if (modelList != null)
                {
                    // Properties are read from each element's runtime type, which may be a
                    // subclass of FromClass. Its extra properties are copied only when ToClass has
                    // properties of the same name.
                    modelList.ToList().ForEach((n) =>
                    {
                        // ToClass needs a public parameterless constructor; without one this
                        // throws and the whole conversion fails as WelvaraException.
                        ToClass tempValue = (ToClass)Activator.CreateInstance(typeof(ToClass));
                        foreach (PropertyInfo item in n.GetType().GetProperties())
                        {
                            if (item.Name != "ExtensionData"
                                && tempValue.GetType().GetProperty(item.Name) != null
                                && tempValue.GetType().GetProperty(item.Name).CanWrite)
                            {
                                // A value that cannot be assigned, such as one of a different
                                // type, is skipped and the target keeps the value its constructor
                                // gave it.
                                try
                                {
                                    tempValue.GetType().GetProperty(item.Name).SetValue(tempValue, item.GetValue(n, null), null);
                                }
                                catch
                                { }
                            }
                        }
                        // MDSTATE is copied again after the loop so it overrides any state change
                        // that the other setters caused through change tracking, when ToClass has
                        // an MDSTATE property.
                        PropertyInfo state = n.GetType().GetProperties().ToList<PropertyInfo>().Find(m => m.Name == "MDSTATE");
                        if (state != null && tempValue.GetType().GetProperty("MDSTATE") != null)
                        {
                            tempValue.GetType().GetProperty("MDSTATE").SetValue(tempValue, state.GetValue(n, null), null);
                        }
                        _result.Add(tempValue);
                    });
                }
                return _result;
            }
            catch (Exception exp)
            {
                // Every failure is rethrown as WelvaraException carrying only the message, so the
                // original type and stack trace are lost.
                throw new WelvaraException(exp.Message);
            }
        }

        /// <summary>
        /// 模式直接转换
        /// </summary>
        public static ToClass Convert(FromClass model)
        {
            try
            {
                CheckFileds();

                ToClass tempValue = (ToClass)Activator.CreateInstance(typeof(ToClass));
                // A null model still returns a new default ToClass instance rather than null.
                if (model != null)
                {
                    foreach (PropertyInfo item in model.GetType().GetProperties())
                    {
                        if (item.Name != "ExtensionData"
                               && tempValue.GetType().GetProperty(item.Name) != null
                               && tempValue.GetType().GetProperty(item.Name).CanWrite)
                        {
                            try
                            {
                                tempValue.GetType().GetProperty(item.Name).SetValue(tempValue, item.GetValue(model, null), null);
                            }
                            catch
                            { }
                        }
                    }

                    PropertyInfo state = model.GetType().GetProperties().ToList<PropertyInfo>().Find(m => m.Name == "MDSTATE");
                    if (state != null && tempValue.GetType().GetProperty("MDSTATE") != null)
                    {
                        tempValue.GetType().GetProperty("MDSTATE").SetValue(tempValue, state.GetValue(model, null), null);
                    }
                }
                return tempValue;
            }
            catch (Exception exp)
            {
                throw new WelvaraException(exp.Message);
            }
        }

        /// <summary>
        /// 判断两个模型的属性是否匹配
        /// </summary>
        static void CheckFileds()
        {
            // Counts leave out MDSTATE and ExtensionData on either side. After that, each
            // remaining FromClass property must exist in ToClass with the same type name once "V_"
            // is removed. Example: Item of type V_Order on one side and Order on the other passes,
            // since both names become "Order". Only Type.Name is compared, not the namespace.
            Type a = typeof(FromClass);
            int aCount = a.GetProperties().Count();

            Type b = typeof(ToClass);
            int bCount = b.GetProperties().Count();

            if (a.GetProperties().ToList<PropertyInfo>().Find(n => n.Name == "MDSTATE") != null)
            {
                aCount--;
            }
            if (b.GetProperties().ToList<PropertyInfo>().Find(n => n.Name == "MDSTATE") != null)
            {
                bCount--;
            }
            if (a.GetProperties().ToList<PropertyInfo>().Find(n => n.Name == "ExtensionData") != null)
            {
                aCount--;
            }
            if (b.GetProperties().ToList<PropertyInfo>().Find(n => n.Name == "ExtensionData") != null)
            {
                bCount--;
            }


            if (aCount != bCount)
            {
                throw new WelvaraException("客户端与服务器动态库<HospitalInfectionDataAccess>不一致\n类型:" + a.FullName + "与类型:" + b.FullName + "的字段数量不一致");
            }
            foreach (PropertyInfo n in a.GetProperties())
            {
                if (n.Name != "MDSTATE" && n.Name != "ExtensionData")
                {
                    PropertyInfo bpro = b.GetProperties().ToList<PropertyInfo>().Find(nn => nn.Name == n.Name);
                    if (bpro != null)
                    {
                        if (n.PropertyType.Name.Replace("V_", "") != bpro.PropertyType.Name.Replace("V_", ""))
                        {
                            // ErrorLog.Add receives the property name joined with its type name,
                            // plus the ToClass type name, or "" when the property is missing,
                            // before the exception is thrown.
                            ErrorLog.Add(n.Name + n.PropertyType.Name, bpro.PropertyType.Name);
                            throw new WelvaraException("客户端与服务器动态库<HospitalInfectionDataAccess>不一致\n类型:" + a.FullName + "与类型:" + b.FullName + "的字段类型不一致");
                        }
                    }
                    else
                    {
                        ErrorLog.Add(n.Name + n.PropertyType.Name, "");
                        throw new WelvaraException("客户端与服务器动态库<HospitalInfectionDataAccess>不一致\n类型:" + a.FullName + "与类型:" + b.FullName + "的字段名称不一致");
                    }
                }
            }
        }
    }
}
