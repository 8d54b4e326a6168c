/*
 * Reads the system type from the "xtlx" config key on first access and caches it as an Enums.Xtlx
 * value. Later reads return the cached value.
 */
using System;

namespace SysPub
{
    public static class Xtpz
    {
        private static Enums.Xtlx curXtlx;
        /// <summary>
        /// Set only after the value has been converted, so a failure before that point makes the
        /// next read try again.
        /// </summary>
        private static bool getXtlx = false;
        public static Enums.Xtlx CurXtlx
        {
            get
            {
                if (!getXtlx)
                {
                    try
                    {
                        string xtlx = "";
                        try
                        {
                            // A config read failure is logged and xtlx stays "", which CInt turns
                            // into 0, the default mode named in the log text.
                            xtlx = ConfigHelper.GetConfig("xtlx");
                        }
                        catch (Exception ex)
                        {
                            ErrorLog.Add("加载配置文件 xtlx （系统类型）出错，系统以默认（单医院）模式运行！", ex);
                        }

                        // The enum cast does not validate the number, so a config value of "7"
                        // yields (Xtlx)7 even if no such member exists. Text that cannot be parsed
                        // gives 0.
                        curXtlx = (Enums.Xtlx)WelvaraConvert.CInt(xtlx, 0);
                        getXtlx = true;
                    }
                    catch (Exception ex)
                    {
                        // Only unexpected failures reach this catch. The cache flag stays false
                        // and the getter returns the current curXtlx, which is 0 until a read
                        // succeeds.
                        ErrorLog.Add(ex);
                    }
                }

                return Xtpz.curXtlx;
            }
        }
    }
}
