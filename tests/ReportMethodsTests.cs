/*
 * Tests for ReportMethods that pin down money words for amounts, the digit at one place of an
 * amount, whole numbers in words, the joining of address, phone, volume and weight text, and
 * lookups over shared static DataSets. Bad input comes back as text or an empty string rather than
 * as an exception. The SharedDataSetTests assign ReportMethods.dsAllot,
 * ReportMethods.dsBatchAndTab or UserInfo.dsComAllStation before each call, because those lookups
 * read only that static state.
 */
using System;
using System.Data;
using ESOM.LBLL;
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
            // In 1005 the empty hundreds and tens collapse into a single 零, and a whole amount
            // ends in 整.
            Assert.Equal("壹仟零伍元整", ReportMethods.ConvertToChineseNum("1005"));
            Assert.Equal("壹亿元整", ReportMethods.ConvertToChineseNum("100000000"));
            Assert.Equal("零元", ReportMethods.ConvertToChineseNum("0"));
            // Fractions of a fen are rounded: 0.005 gives 零元 but 0.006 gives 壹分, so an exact half
            // fen goes down here.
            Assert.Equal("零元", ReportMethods.ConvertToChineseNum("0.001"));
            Assert.Equal("零元", ReportMethods.ConvertToChineseNum("0.005"));
            Assert.Equal("壹分", ReportMethods.ConvertToChineseNum("0.006"));
        }

        [Fact]
        public void AmountErrorsComeBackAsText()
        {
            // Errors come back as the result string, so callers must compare the text rather than
            // catch an exception.
            Assert.Equal("传入参数非数字！", ReportMethods.ConvertToChineseNum("abc"));
            Assert.Equal("传入参数非数字！", ReportMethods.ConvertToChineseNum(""));
            // 10000000000000 is too large, and a negative string is treated as out of range, while
            // the decimal overload below accepts negatives and prefixes 负.
            Assert.Equal("超出范围的人民币值", ReportMethods.ConvertToChineseNum("10000000000000"));
            Assert.Equal("超出范围的人民币值", ReportMethods.ConvertToChineseNum("-5"));
        }

        [Fact]
        public void SignedAmountInMoneyWords()
        {
            Assert.Equal("负壹拾贰元伍角", ReportMethods.ConvertToChineseNum(-12.5m));
        }

        [Fact]
        public void DigitOfOnePlace()
        {
            // For 12345.67, Ge to Wan give 5, 4, 3, 2, 1 in turn, and the decimals take no part.
            Assert.Equal("伍", ReportMethods.ConvertToChineseNum("12345.67", ReportMethods.AcountType.Ge));
            Assert.Equal("肆", ReportMethods.ConvertToChineseNum("12345.67", ReportMethods.AcountType.Shi));
            Assert.Equal("叁", ReportMethods.ConvertToChineseNum("12345.67", ReportMethods.AcountType.Bai));
            Assert.Equal("贰", ReportMethods.ConvertToChineseNum("12345.67", ReportMethods.AcountType.Qian));
            Assert.Equal("壹", ReportMethods.ConvertToChineseNum("12345.67", ReportMethods.AcountType.Wan));
            Assert.Equal("零", ReportMethods.ConvertToChineseNum("10005", ReportMethods.AcountType.Qian));
        }

        [Fact]
        public void DigitOfOnePlaceInTensOfThousands()
        {
            // The places count within the part above 万: 123456 / 10000 = 12, so Shi is 1 and Ge is
            // 2, and 9999 has nothing above 万, so it gives 零.
            Assert.Equal("壹", ReportMethods.ConverToChineseNumWhenBiggerThanWan("123456", ReportMethods.AcountType.Shi));
            Assert.Equal("贰", ReportMethods.ConverToChineseNumWhenBiggerThanWan("123456", ReportMethods.AcountType.Ge));
            Assert.Equal("零", ReportMethods.ConverToChineseNumWhenBiggerThanWan("9999", ReportMethods.AcountType.Ge));
            Assert.Equal("零", ReportMethods.ConverToChineseNumWhenBiggerThanWan("x", ReportMethods.AcountType.Ge));
        }

        [Fact]
        public void WholeNumberInWords()
        {
            // Whole numbers get no 元 or 整, and 10010 keeps one 零 for the empty thousands and
            // hundreds.
            Assert.Equal("壹万零壹拾", ReportMethods.GetBigNumExpress(10010));
            Assert.Equal("壹亿", ReportMethods.GetBigNumExpress(100000000));
            Assert.Equal("负叁佰零伍", ReportMethods.GetBigNumExpress(-305));
            Assert.Equal("", ReportMethods.GetBigNumExpress("x"));
        }

        [Fact]
        public void AddressAndTelLine()
        {
            // The address is trimmed and joined to the rest with "/", the two phone parts are
            // joined by a space, and a blank part is dropped with its separator.
            Assert.Equal("A/1 2", ReportMethods.ReturnAddressAndTel(" A ", "1", "2"));
            Assert.Equal("A", ReportMethods.ReturnAddressAndTel("A", "", " "));
            Assert.Equal("2", ReportMethods.ReturnAddressAndTel(" ", "", "2"));
            Assert.Equal("", ReportMethods.ReturnAddressAndTel(" ", "", ""));
        }

        [Fact]
        public void VolumeAndWeightLine()
        {
            // With flags 0,1, the weight 1500 is shown as 1.5吨; with 1,0, the weight 2 becomes
            // 2000kg; the volume "1.50" loses its trailing zero.
            Assert.Equal("1.5方/1.5吨", ReportMethods.ReturnVolumnAndWeight("1.50", "1500", 0, 1));
            Assert.Equal("2000kg", ReportMethods.ReturnVolumnAndWeight("", "2", 1, 0));
            Assert.Equal("", ReportMethods.ReturnVolumnAndWeight(" ", "", 0, 0));
        }

        [Fact]
        public void FirstNonBlankOfThree()
        {
            // DBNull and whitespace-only values are skipped, and the chosen value is trimmed.
            Assert.Equal("Route 1", ReportMethods.ReturnAddressFromThree(DBNull.Value, "  ", " Route 1 "));
            Assert.Equal("123", ReportMethods.ReturnTelFromThree(DBNull.Value, "123", "456"));
        }
    }

    public class SharedDataSetTests
    {
        /// <summary>
        /// Builds a table whose columns are named as given, then adds each row in order.
        /// </summary>
        private static DataTable Table(string[] columns, params object[][] rows)
        {
            DataTable table = new DataTable();
            foreach (string column in columns)
                table.Columns.Add(column);
            foreach (object[] row in rows)
                table.Rows.Add(row);
            return table;
        }

        [Fact]
        public void AllTransRemark()
        {
            ReportMethods.dsAllot = new DataSet();
            ReportMethods.dsAllot.Tables.Add(new DataTable());
            // With only one table the result is empty, since the remarks are read from the second
            // table.
            Assert.Equal("", ReportMethods.ReturnAllTransRemark());
            ReportMethods.dsAllot.Tables.Add(Table(new[] { "fTransTab", "fRemark", "fGoodsPack" },
                new object[] { "T1", "fragile", "Glass:box/Cup:bag" }, new object[] { "T2", " ", "Pen" }));
            // Row T2 has a blank remark and is left out; for T1 the item names before each ":" in
            // the "/"-split goods pack are joined by spaces, then the remark and ";" follow.
            Assert.Equal("T1 Glass Cup fragile;", ReportMethods.ReturnAllTransRemark());
        }

        [Fact]
        public void TransferLookups()
        {
            ReportMethods.dsBatchAndTab = new DataSet();
            ReportMethods.dsBatchAndTab.Tables.Add(Table(
                new[] { "fTransferId", "fTransferNum", "fCreateEEID", "fPartnerName", "fOptName" },
                new object[] { "1", "N1", "E1", "P1", "O1" }, new object[] { "7 ", " N7 ", "E7", "P7", "O7" }));
            // Ids match after trimming on both sides, whether passed as a number or a string, and
            // the value found is trimmed too.
            Assert.Equal("N7", ReportMethods.ReturnTransferNum(7));
            Assert.Equal("E7", ReportMethods.ReturnCreateEEID(" 7"));
            Assert.Equal("P7", ReportMethods.ReturnPartnerName("7"));
            Assert.Equal("O7", ReportMethods.ReturnOptName("7"));
            Assert.Equal("", ReportMethods.ReturnTransferNum("9"));
        }

        [Fact]
        public void StationLookups()
        {
            UserInfo.dsComAllStation = new DataSet();
            UserInfo.dsComAllStation.Tables.Add(Table(
                new[] { "fName", "fAddress", "fPerson", "fPhone", "fFax", "fMobile", "fRemark", "fPrintName" },
                new object[] { "North", "N St", "Ann", "11", "12", "13", "nr", "NP" },
                new object[] { "South", "S St", "Bob", "21", "22", "23", "sr", "SP" }));
            // Names may be split by a full-width comma or by ", ", and the values come back in the
            // order the names were given, joined by ",".
            Assert.Equal("N St,S St", ReportMethods.GetStationAddrByStationName("North，South"));
            Assert.Equal("Bob,Ann", ReportMethods.GetStationPersonByStationName("South, North"));
            Assert.Equal("11", ReportMethods.GetStationTelByStationName("North"));
            Assert.Equal("22", ReportMethods.GetStationFaxByStationName("South"));
            Assert.Equal("13", ReportMethods.GetStationMobileByStationName("North"));
            Assert.Equal("sr", ReportMethods.GetStationRemarkByStationName("South"));
            Assert.Equal("NP", ReportMethods.GetStationPrintNameByStationName("North"));
            Assert.Equal("", ReportMethods.GetStationAddrByStationName("West"));
            // A null DataSet gives "" rather than throwing, and it is left null for any later test
            // that reads it.
            UserInfo.dsComAllStation = null;
            Assert.Equal("", ReportMethods.GetStationAddrByStationName("North"));
        }
    }
}
