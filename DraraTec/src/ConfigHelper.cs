/*
 * Reads and writes the appSettings section of the application's configuration. The read overloads
 * query ConfigurationManager.AppSettings directly. The write overloads open the executable's
 * configuration with OpenExeConfiguration, add or overwrite keys, and save the file. Each overload
 * turns the configuration exceptions it catches into WelvaraException, with the source method
 * named in the message; other exception types pass through unchanged. The class keeps no state, so
 * its methods can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Configuration;

namespace DraraTec
{
    /// <summary>
    /// 操作配置文件辅助类
    /// </summary>
    public class ConfigHelper
    {
        /// <summary>
        /// 获取配置文件指定项的值
        /// </summary>
        /// <param name="key">键</param>
        /// <returns>值</returns>
        public static string GetConfig(string key)
        {
            // A missing key yields an empty string rather than null. Both caught exception types
            // are rethrown as WelvaraException with the source method in the message.
            string result = string.Empty;
            try
            {
                // Contains on the key array uses default string equality, so the key must match
                // the stored name exactly, case included.
                if (ConfigurationManager.AppSettings.AllKeys.Contains(key))
                    result = ConfigurationManager.AppSettings[key];
            }
            catch (ArgumentNullException ex)
            {
                throw new WelvaraException("需要查询的配置文件键值不能为null.(来源:DraraTec.ConfigHelper.GetConfig(string key))");
            }
            catch (ConfigurationErrorsException ex)
            {
                throw new WelvaraException("配置文件不正确,键" + key + ".(来源:DraraTec.ConfigHelper.GetConfig(string key))");
            }
            return result;
        }

        /// <summary>
        /// 获取配置文件所有项的值
        /// </summary>
        /// <returns>值</returns>
        public static Dictionary<string, string> GetConfig()
        {
            // Keys come from AllKeys, which holds each name once, so Add never meets a duplicate
            // here.
            Dictionary<string, string> result = new Dictionary<string, string>();
            try
            {
                foreach (string key in ConfigurationManager.AppSettings.AllKeys)
                {
                    result.Add(key, ConfigurationManager.AppSettings[key]);
                }
                // With no appSettings entries the loop does nothing and an empty dictionary is
                // returned.
                return result;
            }
            catch (ConfigurationErrorsException ex)
            {
                throw new WelvaraException("当前配置文件不存在任何键.(来源:DraraTec.ConfigHelper.GetConfig())");
            }
        }

        /// <summary>
        /// 获取配置文件指定项的值
        /// </summary>
        /// <param name="key">键</param>
        /// <param name="defaultValue">默认值</param>
        /// <returns>值</returns>
        public static string GetConfig(string key, string defaultValue)
        {
            // Starting from defaultValue means an absent key returns it. A present key whose value
            // is null is also mapped back to defaultValue by the check below. Example: key absent
            // and defaultValue "5" gives "5"; key present with value "" gives "", not the default.
            string result = defaultValue;
            try
            {
                if (ConfigurationManager.AppSettings.AllKeys.Contains(key))
                    result = ConfigurationManager.AppSettings[key];
                if (result == null)
                    result = defaultValue;
            }
            catch (ArgumentNullException ex)
            {
                throw new WelvaraException("需要查询的配置文件键值不能为null.(来源:DraraTec.ConfigHelper.GetConfig(string key, string defaultValue))");
            }
            catch (ConfigurationErrorsException ex)
            {
                throw new WelvaraException("需要查询的配置文件键值不能为null.(来源:DraraTec.ConfigHelper.GetConfig(string key, string defaultValue))");
            }
            return result;
        }

        /// <summary>
        /// 配置指定项
        /// </summary>
        /// <param name="key">键</param>
        /// <param name="value">值</param>
        public static bool SetConfig(string key, string value)
        {
            try
            {
                // ConfigurationUserLevel.None opens the executable's own configuration file rather
                // than a per-user one.
                Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                // Add is used only for a new key; an existing key has its Value overwritten, so
                // the file keeps one entry per key.
                if (!config.AppSettings.Settings.AllKeys.Contains(key))
                {
                    config.AppSettings.Settings.Add(key, value);
                }
                else
                {
                    config.AppSettings.Settings[key].Value = value;
                }
                // Save writes the edited configuration back to disk and can raise
                // ConfigurationErrorsException, which the catch below converts.
                config.Save();
                return true;
            }
            catch (ConfigurationErrorsException ex)
            {
                throw new WelvaraException(string.Format("配置文件错误" + ex.Message + ".(来源:DraraTec.ConfigHelper.SetConfig(string key, string value))"));
            }
            catch (ArgumentNullException ex)
            {
                throw new WelvaraException("需要保存的配置文件键值不能为null.(来源:DraraTec.ConfigHelper.SetConfig(string key, string value))");
            }
        }

        /// <summary>
        /// 配置指定项
        /// </summary>
        /// <param name="dict">新配置键值对</param>
        public static bool SetConfig(Dictionary<string, string> dict)
        {
            try
            {
                // A null or empty dictionary returns false without opening or saving the file;
                // true means every entry was applied and saved.
                if (dict == null || dict.Count == 0)
                    return false;

                Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                // All entries go into the same Configuration object, which is saved once after the
                // loop, so an exception in the loop leaves the file as it was.
                foreach (var item in dict.Keys)
                {
                    if (!config.AppSettings.Settings.AllKeys.Contains(item))
                    {
                        config.AppSettings.Settings.Add(item, dict[item]);
                    }
                    else
                    {
                        config.AppSettings.Settings[item].Value = dict[item];
                    }
                }
                config.Save();
                return true;
            }
            catch (ConfigurationErrorsException ex)
            {
                throw new WelvaraException("配置文件错误" + ex.Message + ".(来源:DraraTec.ConfigHelper.SetConfig(string key, string value))");
            }
            catch (ArgumentNullException ex)
            {
                throw new WelvaraException("需要保存的配置文件键值不能为null.(来源:DraraTec.ConfigHelper.SetConfig(string key, string value))");
            }
        }
    }
}
