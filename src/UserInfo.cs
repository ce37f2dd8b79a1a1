using System.Data;

namespace ESOM.LBLL
{
    public class UserInfo
    {
        /// <summary>
        /// Shared static data of the company's stations that callers must fill before printing.
        /// The GetStation...ByStationName methods read only the first table.
        /// </summary>
        public static DataSet dsComAllStation = new DataSet();
    }
}
