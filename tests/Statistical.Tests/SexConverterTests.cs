using IMStatisticalClient.Converters;
using Xunit;

namespace Statistical.Tests
{
    /// <summary>用户管理's 性别 buttons: one button per value, the button's parameter is the value.</summary>
    public class SexConverterTests
    {
        [Fact]
        public void TheButtonOfTheUsersSexIsCheckedAndACheckedButtonGivesItsValue()
        {
            SexConverter converter = new SexConverter();
            Assert.Equal(true, converter.Convert("男 ", typeof(bool?), "男", null));
            Assert.Equal(false, converter.Convert("女", typeof(bool?), "男", null));
            Assert.Equal(false, converter.Convert(null, typeof(bool?), "男", null));
            Assert.Equal("女", converter.ConvertBack(true, typeof(string), "女", null));
            // The other button, unchecked by that choice, leaves the new value alone.
            Assert.Same(System.Windows.Data.Binding.DoNothing, converter.ConvertBack(false, typeof(string), "男", null));
        }
    }
}
