/*
 * Contract for UI elements that callers can show, close and reload.
 */
namespace DraraTec.UI
{
    public  interface  IUIHandle
    {
        void Show();
        void Close();
        void ReLoad();
    }
}
