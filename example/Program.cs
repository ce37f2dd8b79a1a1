using System;
using ProReportMethods;

namespace Example
{
    public class Program
    {
        /// <summary>
        /// Prints the amount in uppercase money words, then the digit of each place from 万 down
        /// to 个, one line each, as a printed form shows them.
        /// </summary>
        public static void Main(string[] args)
        {
            Console.WriteLine(ReportMethods.ConvertToChineseNum(args[0]));
            ReportMethods.AcountType[] places = { ReportMethods.AcountType.Wan, ReportMethods.AcountType.Qian,
                ReportMethods.AcountType.Bai, ReportMethods.AcountType.Shi, ReportMethods.AcountType.Ge };
            foreach (ReportMethods.AcountType place in places)
                Console.WriteLine(place + ": " + ReportMethods.ConvertToChineseNum(args[0], place));
        }
    }
}
