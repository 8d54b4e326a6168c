/*
 * Empty class whose only member is a parameterless constructor that does nothing.
 */
using SysPub;
using System.Windows;
using IMSsjcContract;


namespace IMSsjcClient
{
    /// <summary>
    /// UCWkssjc_V_Test 的摘要说明
    /// </summary>
    public class UCWkssjc_V_Test
    {
        public UCWkssjc_V_Test()
        {
        }
    }
}
