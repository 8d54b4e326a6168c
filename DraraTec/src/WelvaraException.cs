using System;

namespace DraraTec
{
    //
    // 摘要:
    //     表示当引发一个非致命应用程序错误时引发的异常。
    public class WelvaraException : ApplicationException
    {
        /// <summary>
        /// 用指定的错误信息初始化 WelvaraException 类的新实例
        /// </summary>
        /// <param name="message">描述该错误的错误消息。</param>
        public WelvaraException(string message) : base(message) { }
        /// <summary>
        /// 使用指定的错误消息和对作为此异常原因的内部异常的引用来初始化 WelvaraException 类的新实例。
        /// </summary>
        /// <param name="message">解释异常原因的错误消息。</param>
        /// <param name="innerException">导致当前异常的异常。如果 innerException 参数不为空引用，则在 catch 内引发当前异常的块中处理内部异常。</param>
        public WelvaraException(string message, Exception innerException) : base(message, innerException) { }
    }
}
