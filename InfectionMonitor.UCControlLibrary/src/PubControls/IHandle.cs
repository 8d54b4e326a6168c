/*
 * Contracts between a host window and the panels it embeds: IHandle supplies the print orientation
 * and a new-record action, and IWindowEvent receives a routed handler from the window.
 */
namespace InfectionMonitor.UCControlLibrary.PubControls
{
    /// <summary>
    /// 打印纸张方向
    /// </summary>
    public enum A4Type
    {
        Vertical,
        Horizontal
    }

    /// <summary>
    /// 录入面板的共同操作：打印方向与新增
    /// </summary>
    public interface IHandle
    {
        A4Type A4Type { get; }

        void AddNew();
    }

    /// <summary>
    /// 嵌在窗体中的控件，由窗体交给它一个事件处理
    /// </summary>
    public interface IWindowEvent
    {
        void SetEvent(System.Windows.RoutedEventHandler r);
    }
}
