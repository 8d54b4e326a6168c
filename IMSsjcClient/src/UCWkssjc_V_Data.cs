using System.Windows.Controls;
using System.Windows;
using Microsoft.Windows.Controls;
using SysPub;

namespace IMSsjcClient
{
    /// <summary>
    /// 外科手术监测调查表数据
    /// </summary>
    public class UCWkssjc_V_Data : NotifyPropertyChangedBase
    {

    }

}
