using ProReportMethods;
using Xunit;

namespace ProReportMethods.Tests
{
    public class ReportMethodsTests
    {
        [Fact]
        public void AmountInMoneyWords()
        {
            Assert.Equal("壹拾贰元叁角肆分", ReportMethods.ConvertToChineseNum("12.34"));
        }
    }
}
