/*
 * Defines the application exception that the helpers throw, along with two static handlers that
 * can be attached to the WPF dispatcher and AppDomain unhandled-exception events. Each handler
 * logs the exception through ErrorLog and shows its text in an error message box.
 */
using System;
using System.Windows.Threading;

namespace SysPub
{
    /// <summary>
    /// 系统级异常
    /// </summary>
    [Serializable]
    public class WelvaraException:ApplicationException
	{
        /// <summary>
        /// 构造方法
        /// </summary>
        public WelvaraException(string message)
            : base(message)
		{
		}

        /// <summary>
        /// 构造方法
        /// </summary>
        public WelvaraException(string message, Exception innerException)
            : base(message, innerException)
        {
            
        }

        /// <summary> 
        /// 全局错误处理 
        /// </summary> 
        public static void Current_DispatcherUnhandledException(object sender,DispatcherUnhandledExceptionEventArgs e)
        {
            // Stays empty when there is no inner exception, so only the outer message is shown.
            string InnerExceptionSTR = "";
            if(e.Exception.InnerException!=null)
            {
                InnerExceptionSTR = e.Exception.InnerException.Message;
            }

            //处理异常 
            string message = "我们很抱歉，当前应用程序遇到一些问题，该操作已经终止，请尝 试以下操作或联系管理员.\n";

            //保存错误日志到文件 
            ErrorLog.Add(e.Exception, 2);

            // The inner message is appended directly after the outer one, with no separator
            // between them.
            MessageBoxEx.ShowMsg((message + "\n错误信息:" + e.Exception.Message + InnerExceptionSTR), SysPub.MyMessageBoxImage.Error);

            //通知系统已被处理为 True ,不需要再次处理该异常。 
            e.Handled = true;
        }
        /// <summary>
        /// 未捕获的异常处理
        /// </summary>
        public static void CurrentDomain_UnhandledException(object sender, System.UnhandledExceptionEventArgs e)
        {
            string InnerExceptionSTR = "";
            // ExceptionObject is typed as object. When it is not an Exception, ex is null, the
            // message box shows an empty string and ErrorLog.Add receives null.
            Exception ex = e.ExceptionObject as Exception;
            if (ex != null)
            {
                // Shows the inner message when there is one, otherwise the exception's own
                // message, never both. This event has no Handled flag to set.
                if (ex.InnerException != null)
                {
                    InnerExceptionSTR = ex.InnerException.Message;
                }
                else
                {
                    InnerExceptionSTR = ex.Message;
                }
            }

            SysPub.ErrorLog.Add(ex, 2);

            //处理异常 
            MessageBoxEx.ShowMsg(InnerExceptionSTR, MyMessageBoxImage.Error);
        }


    }
}
