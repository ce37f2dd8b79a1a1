/*
 * Formats values for printed reports. It turns amounts into capital Chinese numerals, joins
 * address, phone, volume and weight fields into display strings, and looks up values in shared
 * DataSets. ConvertToChineseNum(string) is the core converter: the decimal overload adds a sign,
 * and the AcountType overload and ConverToChineseNumWhenBiggerThanWan cut single digits out of its
 * result. GetBigNumExpress builds its text from ClsNumOne digit objects instead. dsAllot,
 * dsBatchAndTab and UserInfo.dsComAllStation must be filled before their lookup methods run;
 * otherwise those methods return an empty string.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ESOM.LBLL;

namespace ProReportMethods
{
    public class ReportMethods
    {
        /// <summary>
        /// Converts an amount to capital numerals with 元/角/分 units. The amount is scaled to whole
        /// cents and the cent digits are walked left to right, so each digit's unit comes from its
        /// distance to the last digit. Zeros inside the number become one 零, or the group marker
        /// (万, 亿, 元). Parse failures and out-of-range values return a message string rather than
        /// throwing.
        /// </summary>
        public static string ConvertToChineseNum(string inputString)
        {
            // Indexed by digit value: index 0 is 零, index 9 is 玖.
            string strNum = "零壹贰叁肆伍陆柒捌玖";
            // Indexed from the right of the cent string: index 0 is 分, 1 角, 2 元, up to 14 (万 above
            // 亿). Its 15 characters match the 15 cent digits of the largest accepted amount,
            // 999999999999999.
            string strType = "分角元拾佰仟万拾佰仟亿拾佰仟万";
            double dNum;

            string strTmpResult = null;

            try
            {
                // Parsing uses the current culture, and any failure returns the error text instead
                // of throwing.
                dNum = double.Parse(inputString);
            }
            catch
            {
                return "传入参数非数字！";
            }
            if (dNum > 9999999999999.99)
                return "超出范围的人民币值";

            // Convert.ToInt64 rounds to the nearest cent, so any amount that rounds to zero cents
            // returns 零元.
            if (Convert.ToInt64(dNum * 100) == 0)
            {
                return "零元";
            }
            // Negative amounts are out of range here; the decimal overload adds 负 itself.
            if (dNum < 0)
                return "超出范围的人民币值";
            // Example: "100.50" gives cents 10050, iLen 5. The digits 1,0,0,5,0 get units
            // 佰,拾,元,角,分 and build 壹佰 → 壹佰零 → 壹佰元 → 壹佰元伍角 → 壹佰元伍角零, and the final trim leaves
            // 壹佰元伍角.
            string strM = Convert.ToInt64(dNum * 100).ToString();
            int iLen = strM.Length;
            for (int i = 0; i < iLen; i++)
            {
                // The first character is never 0 because zero amounts already returned, so
                // strTmpResult is non-null before any zero digit reaches the EndsWith calls below.
                int iN = int.Parse(strM.Substring(i, 1));
                string nNum = strNum.Substring(iN, 1);
                // Counting from the right end: the last digit gets index 0 (分) and the first of
                // five digits gets index 4 (佰).
                string Type = strType.Substring(iLen - i - 1, 1);
                if (nNum != "零")
                    strTmpResult += (nNum + Type);
                else
                {
                    // A zero at a group or 元 position removes any pending 零 so the marker follows
                    // the last nonzero digit directly. For 10000, "壹万零" becomes "壹万" before 元 is
                    // added.
                    if (Type == "亿" || Type == "万" || Type == "元" || Type == "零")
                    {
                        while (strTmpResult.EndsWith("零"))
                            strTmpResult = strTmpResult.Substring(0, strTmpResult.Length - 1);
                    }


                    // The group marker is written even when its digit is zero. 万 is skipped right
                    // after 亿, so a number like 100000000 does not read 亿万.
                    if (Type == "亿" || (Type == "万" && !strTmpResult.EndsWith("亿")) || Type == "元")
                        strTmpResult += Type;
                    else
                    {
                        // A zero at any other position adds one 零. It adds nothing if the text
                        // already ends in 零. It also adds nothing if the text ends in 亿, unless
                        // the character before that 亿 is 零.
                        bool bEndwithYi = strTmpResult.EndsWith("亿");
                        bool bEndwithZero = strTmpResult.EndsWith("零");
                        // The two-character look-back needs at least two characters. With a single
                        // character, only the end checks decide.
                        if (strTmpResult.Length > 1)
                        {
                            bool bPre = strTmpResult.Substring(strTmpResult.Length - 2, 2).StartsWith("零");
                            if (!bEndwithZero && (bPre || !bEndwithYi))
                                strTmpResult += nNum;
                        }
                        else if (!bEndwithZero && !bEndwithYi)
                            strTmpResult += nNum;
                    }
                }
            }

            // Trailing zeros (for example from 角 and 分 being zero) are dropped.
            while (strTmpResult.EndsWith("零"))
            {
                strTmpResult = strTmpResult.Substring(0, strTmpResult.Length - 1);
            }
            // Runs at most once: after 整 is appended, the text no longer ends in 元. Example: 壹佰元
            // becomes 壹佰元整.
            while (strTmpResult.EndsWith("元"))
            {
                strTmpResult += "整";
            }
            return strTmpResult;
        }

        /// <summary>
        /// Returns the single capital digit at one position of the amount, chosen by acountType.
        /// The converted text is cut at 万, 仟, 佰, 拾 and 元 in turn. At the chosen unit it returns the
        /// text before that unit; at other units it keeps only the text after it. Example: 10005
        /// converts to 壹万零伍元整, so Qian gives 零 and Ge gives 伍.
        /// </summary>
        public static string ConvertToChineseNum(string inputString, AcountType acountType)
        {
            string strResult = ConvertToChineseNum(inputString);
            // IndexOf finds the first occurrence only. A unit at index 0 has no digit before it,
            // so it is treated as absent.
            if (strResult.IndexOf("万") != -1 && strResult.IndexOf("万") != 0)
            {
                if (acountType == AcountType.Wan)
                {
                    // A leading 零 comes from a skipped zero run (零伍 after cutting at 万) and is
                    // removed so only the digit remains.
                    if (strResult.Substring(0, strResult.IndexOf("万")).Substring(0, 1) == "零")
                        strResult = strResult.Substring(1);
                    return strResult.Substring(0, strResult.IndexOf("万"));
                }
                else
                {
                    // Keeping only the text after the unit lets the next, lower unit be searched
                    // without matching higher digits.
                    strResult = strResult.Substring(strResult.IndexOf("万") + 1);
                }
            }
            else
            {
                // The requested unit does not appear, so that position's digit is zero. The error
                // texts from the string overload contain no unit, so they also end here as 零.
                if (acountType == AcountType.Wan)
                {
                    return "零";
                }
            }

            if (strResult.IndexOf("仟") != -1 && strResult.IndexOf("仟") != 0)
            {
                if (acountType == AcountType.Qian)
                {
                    if (strResult.Substring(0, strResult.IndexOf("仟")).Substring(0, 1) == "零")
                        strResult = strResult.Substring(1);
                    return strResult.Substring(0, strResult.IndexOf("仟"));
                }
                else
                    strResult = strResult.Substring(strResult.IndexOf("仟") + 1);

            }
            else
            {
                if (acountType == AcountType.Qian)
                {
                    return "零";
                }
            }

            if (strResult.IndexOf("佰") != -1 && strResult.IndexOf("佰") != 0)
            {
                if (acountType == AcountType.Bai)
                {
                    if (strResult.Substring(0, strResult.IndexOf("佰")).Substring(0, 1) == "零")
                        strResult = strResult.Substring(1);
                    return strResult.Substring(0, strResult.IndexOf("佰"));
                }
                else
                    strResult = strResult.Substring(strResult.IndexOf("佰") + 1);
            }
            else
            {
                if (acountType == AcountType.Bai)
                {
                    return "零";
                }
            }

            if (strResult.IndexOf("拾") != -1 && strResult.IndexOf("拾") != 0)
            {
                if (acountType == AcountType.Shi)
                {
                    if (strResult.Substring(0, strResult.IndexOf("拾")).Substring(0, 1) == "零")
                        strResult = strResult.Substring(1);
                    return strResult.Substring(0, strResult.IndexOf("拾"));
                }
                else
                    strResult = strResult.Substring(strResult.IndexOf("拾") + 1);
            }
            else
            {
                if (acountType == AcountType.Shi)
                {
                    return "零";
                }
            }
            if (strResult.IndexOf("元") != -1 && strResult.IndexOf("元") != 0)
            {
                if (acountType == AcountType.Ge)
                {
                    // The extra index check keeps a lone 零 before 元. For an amount of 0, 零元 gives
                    // 零 instead of an empty string.
                    if (strResult.Substring(0, strResult.IndexOf("元")).Substring(0, 1) == "零" && strResult.IndexOf("元") > 1)
                        strResult = strResult.Substring(1);
                    return strResult.Substring(0, strResult.IndexOf("元"));
                }
                else
                    strResult = strResult.Substring(strResult.IndexOf("元") + 1);
            }
            else
            {
                if (acountType == AcountType.Ge)
                {
                    return "零";
                }
            }
            // Reached only when acountType is not one of the five values handled above.
            return "";
        }

        /// <summary>
        /// A negative amount is converted as its absolute value with 负 prepended; the string
        /// overload itself rejects negatives.
        /// </summary>
        public static string ConvertToChineseNum(decimal dInput)
        {
            if (dInput < 0)
            {
                return "负" + ConvertToChineseNum(Convert.ToString(-dInput));
            }
            return ConvertToChineseNum(Convert.ToString(dInput));
        }
        /// <summary>
        /// Counts whole 万 (units of 10000) in the amount and returns one digit of that count,
        /// picked by acountType. Example: "123456" gives 12, which converts to 壹拾贰元整, so Shi gives
        /// 壹 and Ge gives 贰.
        /// </summary>
        public static string ConverToChineseNumWhenBiggerThanWan(string inputString, AcountType acountType)
        {
            decimal dOneToConvert = 0;
            decimal dTemp = 0;
            try
            {
                // A null or non-numeric input throws inside the try and leaves the value at 0,
                // which returns 零.
                dOneToConvert = Convert.ToDecimal(inputString.Trim());
            }
            catch (Exception e)
            {
            }
            // The cast truncates toward zero, so 99999 gives 0 and 19999.9 gives 1.
            dTemp = (long)(dOneToConvert / 10000);
            if (dTemp == 0)
            {
                return "零";
            }
            return ConvertToChineseNum(dTemp.ToString(), acountType);
        }
        /// <summary>
        /// Joins the address and the contact numbers with "/" and leaves out whichever side is
        /// blank. strAddr must not be null, because Trim is called on it outside any try.
        /// </summary>
        public static string ReturnAddressAndTel(string strAddr, string strPhone, string strMobile)
        {
            string strAddRess = "";
            // Trimming the joined phone and mobile removes the separating space when either one is
            // empty.
            string strTel = (strPhone + " " + strMobile).Trim();
            if (strAddr.Trim() == "" && strTel.Trim() == "")
            {
                strAddRess = "";
            }
            else if (strAddr.Trim() != "" && strTel.Trim() == "")
            {
                strAddRess = strAddr.Trim();
            }
            else if (strAddr.Trim() == "" && strTel.Trim() != "")
            {
                strAddRess = strTel.Trim();
            }
            else
            {
                strAddRess = strAddr.Trim() + "/" + strTel.Trim();
            }
            return strAddRess;
        }

        /// <summary>
        /// Formats a decimal with no trailing fractional zeros and no decimal point for whole
        /// values.
        /// </summary>
        private static string ChangeDecimalToString(decimal DataCellValue)
        {
            if (DataCellValue == 0)
                return "0";

            // Whole values go through Ceiling, which drops the decimal's stored scale: 5.00m
            // prints as 5, not 5.00.
            if (DataCellValue == decimal.Ceiling(DataCellValue))
                return decimal.Ceiling(DataCellValue).ToString();

            string sData = Convert.ToString(DataCellValue);
            int i = sData.IndexOf(".");
            // Reached only if the current culture does not use "." as the separator. In that case
            // the default text is returned unchanged.
            if (i < 0)
                return DataCellValue.ToString();

            // Decimal keeps trailing zeros from its scale, so 1.2500m becomes "1.2500" and this
            // loop cuts it to "1.25". The value is not whole, so the loop stops at a nonzero digit
            // before reaching the point.
            while (sData.Substring(sData.Length - 1, 1) == "0")
                sData = sData.Substring(0, sData.Length - 1);

            return sData;
        }

        /// <summary>
        /// The factors of 1000 treat iUnit and iReturnUnit 0 as kilograms and 1 as 吨. For example,
        /// 2500 with iUnit 0 and iReturnUnit 1 gives 2.5吨.
        /// </summary>
        private static string ChangeToWeightAndUnit(decimal dWeightValue, int iUnit, int iReturnUnit)
        {
            if (iUnit == 0 && iReturnUnit == 0)
                return ChangeDecimalToString(dWeightValue) + "kg";
            if (iUnit == 1 && iReturnUnit == 0)
            {
                decimal dKL = dWeightValue * 1000;
                return ChangeDecimalToString(dKL) + "kg";
            }
            if (iUnit == 0 && iReturnUnit == 1)
            {
                decimal dT = dWeightValue / 1000;
                return ChangeDecimalToString(dT) + "吨";
            }

            // Every remaining combination, including iUnit 1 with iReturnUnit 1 and any value
            // other than 0 or 1, prints the value unchanged with 吨.
            return ChangeDecimalToString(dWeightValue) + "吨";
        }



        /// <summary>
        /// Builds a "volume方/weight" label and leaves out a part whose value is zero. Blank, null
        /// or unparsable text counts as zero, because the exceptions are swallowed.
        /// </summary>
        public static string ReturnVolumnAndWeight(string strVolumn, string strWeight, int iUnit, int iReturnUnit)
        {
            string strVolumnAndWeight = "";
            decimal dVolumn = 0;
            decimal dWeight = 0;
            try
            {
                if (strVolumn.Trim() != "")
                    dVolumn = Convert.ToDecimal(strVolumn.Trim());
            }
            catch (Exception e)
            {
            }

            try
            {
                if (strWeight.Trim() != "")
                    dWeight = Convert.ToDecimal(strWeight.Trim());
            }
            catch (Exception e)
            {
            }

            // With both values zero the result is an empty string, not "0方".
            if (dVolumn == 0 && dWeight == 0)
                strVolumnAndWeight = "";
            else if (dVolumn != 0 && dWeight == 0)
                strVolumnAndWeight = ChangeDecimalToString(dVolumn) + "方";
            else if (dVolumn == 0 && dWeight != 0)
                strVolumnAndWeight = ChangeToWeightAndUnit(dWeight, iUnit, iReturnUnit);
            else if (dVolumn != 0 && dWeight != 0)
                strVolumnAndWeight = ChangeDecimalToString(dVolumn) + "方" + "/" + ChangeToWeightAndUnit(dWeight, iUnit, iReturnUnit);

            return strVolumnAndWeight;
        }

        /// <summary>
        /// Returns the first of the three values that is neither DBNull nor blank after trimming,
        /// checked in parameter order; otherwise it returns an empty string. A null argument
        /// converts to an empty string and is skipped.
        /// </summary>
        public static string ReturnAddressFromThree(object DestAddress, object DestAsStationAddress, object SelfOrDefinitRouteAddress)
        {
            if (!System.DBNull.Value.Equals(DestAddress) && Convert.ToString(DestAddress).Trim() != "")
                return Convert.ToString(DestAddress).Trim();

            if (!System.DBNull.Value.Equals(DestAsStationAddress) &&  Convert.ToString(DestAsStationAddress).Trim() != "")
                return Convert.ToString(DestAsStationAddress).Trim();

            if (!System.DBNull.Value.Equals(SelfOrDefinitRouteAddress) && Convert.ToString(SelfOrDefinitRouteAddress).Trim() != "")
                return Convert.ToString(SelfOrDefinitRouteAddress).Trim();

            return "";
        }

        /// <summary>
        /// Same priority rule as ReturnAddressFromThree, applied to the three phone values.
        /// </summary>
        public static string ReturnTelFromThree(object DestTel, object DestAsStationTel, object SelfOrDefinitRouteTel)
        {
            if (!System.DBNull.Value.Equals(DestTel)  && Convert.ToString(DestTel).Trim() != "")
                return Convert.ToString(DestTel).Trim();

            if (!System.DBNull.Value.Equals(DestAsStationTel) &&  Convert.ToString(DestAsStationTel).Trim() != "")
                return Convert.ToString(DestAsStationTel).Trim();

            if (!System.DBNull.Value.Equals(SelfOrDefinitRouteTel) &&  Convert.ToString(SelfOrDefinitRouteTel).Trim() != "")
                return Convert.ToString(SelfOrDefinitRouteTel).Trim();

            return "";
        }

        /// <summary>
        /// Writes a whole number in capital numerals without currency units. Each digit becomes a
        /// ClsNumOne that knows its position from the right, the pieces are joined, and redundant
        /// zeros are then cleaned up. Anything Convert.ToInt64 cannot convert returns an empty
        /// string.
        /// </summary>
        public static string GetBigNumExpress(object Money)
        {
            long lMoney = 0;
            try
            {
                // Fractional inputs are rounded by Convert.ToInt64, not truncated.
                lMoney = Convert.ToInt64(Money);
            }
            catch (Exception e)
            {
                return "";
            }
            string strTemp = "";
            string strReturn = "";
            if (lMoney < 0)
                strTemp = "负";

            lMoney = Math.Abs(lMoney);
            if (lMoney == 0)
            {
                strReturn = "零";
            }
            else
            {
                List<ClsNumOne> ListNumOne = new List<ClsNumOne>();
                string strNum = lMoney.ToString();
                for (int j = 0; j < strNum.Length; j++)
                {
                    // The second argument is the position counted from the right, so 1 is the ones
                    // digit and 5 the 万 digit.
                    ClsNumOne one = new ClsNumOne(Convert.ToInt32(strNum.Substring(j, 1)), strNum.Length - j);
                    ListNumOne.Add(one);
                }


                for (int i = 0; i < ListNumOne.Count; i++)
                {
                    strReturn = strReturn + ListNumOne[i].GetBigNumAndUnit();
                }
                // Example: 10050 gives pieces 壹万, 零, 零, 伍拾, 零 → 壹万零零伍拾零. Trimming gives 壹万零零伍拾,
                // and collapsing gives 壹万零伍拾.
                strReturn = strReturn.Trim('零');
                while (strReturn.Contains("零零"))
                    strReturn = strReturn.Replace("零零", "零");
                // ClsNumOne emits 零万 or 零亿 when that group digit is zero. Dropping the 零 keeps the
                // marker: 100000000 passes through 壹亿零万 → 壹亿万 → 壹亿.
                strReturn = strReturn.Replace("零万", "万");
                strReturn = strReturn.Replace("零亿", "亿");
                strReturn = strReturn.Replace("亿万", "亿");
                strReturn = strTemp + strReturn;
            }
            return strReturn;
        }

        /// <summary>
        /// Splits "name:pack/name:pack" text into space-joined names and packs. Example:
        /// "Desk:Box/Lamp" gives name "Desk Lamp" and pack "Box". An item without ':' adds only to
        /// the name.
        /// </summary>
        private static void ReturnNameAndPack(string strNameAndPack, out string strName, out string strPack)
        {
            string strTempName = "";
            string strTempPack = "";
            string[] strTemps = strNameAndPack.Split('/');
            foreach (string strTempNameAndPack in strTemps)
            {
                string[] strTempNameAndPacks = strTempNameAndPack.Split(':');
                strTempName = strTempName + strTempNameAndPacks[0] + " ";
                if (strTempNameAndPacks.Length > 1)
                {
                    strTempPack = strTempPack + strTempNameAndPacks[1] + " ";
                }
            }
            strName = strTempName.Trim();
            strPack = strTempPack.Trim();
        }

        /// <summary>
        /// Shared static input for ReturnAllTransRemark. It must hold exactly two tables, and the
        /// second must have fTransTab, fRemark and fGoodsPack columns.
        /// </summary>
        public static DataSet dsAllot = new DataSet();

        /// <summary>
        /// Joins "fTransTab names fRemark;" for every row of the second table whose fRemark is not
        /// blank. If the DataSet does not have the expected shape, it returns an empty string.
        /// </summary>
        public static string ReturnAllTransRemark()
        {
            if (dsAllot == null || dsAllot.Tables.Count != 2 || dsAllot.Tables[1].Rows.Count == 0
                || !dsAllot.Tables[1].Columns.Contains("fTransTab") || !dsAllot.Tables[1].Columns.Contains("fRemark")
                || !dsAllot.Tables[1].Columns.Contains("fGoodsPack"))
            {
                return "";
            }
            string strReturnStr = "";
            for (int i = 0; i < dsAllot.Tables[1].Rows.Count; i++)
            {
                if (Convert.ToString(dsAllot.Tables[1].Rows[i]["fRemark"]).Trim() != "")
                {
                    string strName = "";
                    string strPack = "";
                    // Only the names are used; the pack text returned in strPack is not added to
                    // the output.
                    ReturnNameAndPack(Convert.ToString(dsAllot.Tables[1].Rows[i]["fGoodsPack"]), out strName, out strPack);
                    strReturnStr = strReturnStr + Convert.ToString(dsAllot.Tables[1].Rows[i]["fTransTab"]) + " " +
                        strName + " " + Convert.ToString(dsAllot.Tables[1].Rows[i]["fRemark"]) + ";";
                }
            }
            return strReturnStr;
        }

        /// <summary>
        /// Shared static lookup table for the transfer methods below. Table 0 must have an
        /// fTransferId column plus the column each method reads.
        /// </summary>
        public static DataSet dsBatchAndTab = new DataSet();

        /// <summary>
        /// Scans table 0 for the first row whose trimmed fTransferId equals the trimmed id and
        /// returns its fTransferNum. If no row matches, it returns an empty string.
        /// </summary>
        public static string ReturnTransferNum(object TransferId)
        {
            if (dsBatchAndTab == null || dsBatchAndTab.Tables.Count <= 0 || dsBatchAndTab.Tables[0].Rows.Count <= 0)
                return "";
            string strTransferId = Convert.ToString(TransferId);

            for (int i = 0; i < dsBatchAndTab.Tables[0].Rows.Count; i++)
            {
                if (Convert.ToString(dsBatchAndTab.Tables[0].Rows[i]["fTransferId"]).Trim() == strTransferId.Trim())
                    return Convert.ToString(dsBatchAndTab.Tables[0].Rows[i]["fTransferNum"]).Trim();
            }
            return "";
        }

        /// <summary>
        /// Same first-match lookup on fTransferId as ReturnTransferNum, returning fCreateEEID.
        /// </summary>
        public static string ReturnCreateEEID(object TransferId)
        {
            if (dsBatchAndTab == null || dsBatchAndTab.Tables.Count <= 0 || dsBatchAndTab.Tables[0].Rows.Count <= 0)
                return "";
            string strTransferId = Convert.ToString(TransferId);

            for (int i = 0; i < dsBatchAndTab.Tables[0].Rows.Count; i++)
            {
                if (Convert.ToString(dsBatchAndTab.Tables[0].Rows[i]["fTransferId"]).Trim() == strTransferId.Trim())
                    return Convert.ToString(dsBatchAndTab.Tables[0].Rows[i]["fCreateEEID"]).Trim();
            }
            return "";
        }

        /// <summary>
        /// Same first-match lookup on fTransferId as ReturnTransferNum, returning fPartnerName.
        /// </summary>
        public static string ReturnPartnerName(object TransferId)
        {
            if (dsBatchAndTab == null || dsBatchAndTab.Tables.Count <= 0 || dsBatchAndTab.Tables[0].Rows.Count <= 0)
                return "";
            string strTransferId = Convert.ToString(TransferId);

            for (int i = 0; i < dsBatchAndTab.Tables[0].Rows.Count; i++)
            {
                if (Convert.ToString(dsBatchAndTab.Tables[0].Rows[i]["fTransferId"]).Trim() == strTransferId.Trim())
                    return Convert.ToString(dsBatchAndTab.Tables[0].Rows[i]["fPartnerName"]).Trim();
            }
            return "";
        }

        /// <summary>
        /// Same first-match lookup on fTransferId as ReturnTransferNum, returning fOptName.
        /// </summary>
        public static string ReturnOptName(object TransferId)
        {
            if (dsBatchAndTab == null || dsBatchAndTab.Tables.Count <= 0 || dsBatchAndTab.Tables[0].Rows.Count <= 0)
                return "";
            string strTransferId = Convert.ToString(TransferId);

            for (int i = 0; i < dsBatchAndTab.Tables[0].Rows.Count; i++)
            {
                if (Convert.ToString(dsBatchAndTab.Tables[0].Rows[i]["fTransferId"]).Trim() == strTransferId.Trim())
                    return Convert.ToString(dsBatchAndTab.Tables[0].Rows[i]["fOptName"]).Trim();
            }
            return "";
        }

        /// <summary>
        /// Takes a list of station names and returns the fAddress of every row in
        /// UserInfo.dsComAllStation whose fName matches, comma-separated. Results follow the order
        /// of the input names, then the row order. A repeated name or several matching rows repeat
        /// the address.
        /// </summary>
        public static string GetStationAddrByStationName(string strStationNames)
        {
            string strReturn = "";
            if (UserInfo.dsComAllStation != null && UserInfo.dsComAllStation.Tables.Count > 0 &&
                UserInfo.dsComAllStation.Tables[0].Rows.Count > 0)
            {
                // Full-width commas are turned into ASCII ones so both separators split the list.
                strStationNames = strStationNames.Replace("，", ",");
                string[] strStationName = strStationNames.Split(',');
                for (int i = 0; i < strStationName.Length; i++)
                {
                    for (int j = 0; j < UserInfo.dsComAllStation.Tables[0].Rows.Count; j++)
                    {
                        if (strStationName[i].Trim() == Convert.ToString(
                               UserInfo.dsComAllStation.Tables[0].Rows[j]["fName"]).Trim())
                        {
                            // Each value is added with a leading comma. The trim after the loops
                            // removes the comma at the start, along with any commas left at either
                            // end by blank values.
                            strReturn = strReturn + "," + Convert.ToString(
                                UserInfo.dsComAllStation.Tables[0].Rows[j]["fAddress"]).Trim();
                        }
                    }
                }
                strReturn = strReturn.Trim(',');
            }
            return strReturn;
        }

        /// <summary>
        /// Same name matching and comma joining as GetStationAddrByStationName, returning fPerson.
        /// </summary>
        public static string GetStationPersonByStationName(string strStationNames)
        {
            string strReturn = "";
            if (UserInfo.dsComAllStation != null && UserInfo.dsComAllStation.Tables.Count > 0 &&
                UserInfo.dsComAllStation.Tables[0].Rows.Count > 0)
            {
                strStationNames = strStationNames.Replace("，", ",");
                string[] strStationName = strStationNames.Split(',');
                for (int i = 0; i < strStationName.Length; i++)
                {
                    for (int j = 0; j < UserInfo.dsComAllStation.Tables[0].Rows.Count; j++)
                    {
                        if (strStationName[i].Trim() == Convert.ToString(
                               UserInfo.dsComAllStation.Tables[0].Rows[j]["fName"]).Trim())
                        {
                            strReturn = strReturn + "," +
                            Convert.ToString(UserInfo.dsComAllStation.Tables[0].Rows[j]["fPerson"]).Trim();
                        }
                    }
                }
                strReturn = strReturn.Trim(',');
            }
            return strReturn;
        }

        /// <summary>
        /// Same name matching and comma joining as GetStationAddrByStationName, returning fPhone.
        /// </summary>
        public static string GetStationTelByStationName(string strStationNames)
        {
            string strReturn = "";
            if (UserInfo.dsComAllStation != null && UserInfo.dsComAllStation.Tables.Count > 0 &&
                UserInfo.dsComAllStation.Tables[0].Rows.Count > 0)
            {
                strStationNames = strStationNames.Replace("，", ",");
                string[] strStationName = strStationNames.Split(',');
                for (int i = 0; i < strStationName.Length; i++)
                {
                    for (int j = 0; j < UserInfo.dsComAllStation.Tables[0].Rows.Count; j++)
                    {
                        if (strStationName[i].Trim() == Convert.ToString(
                               UserInfo.dsComAllStation.Tables[0].Rows[j]["fName"]).Trim())
                        {
                            strReturn = strReturn + "," +
                            Convert.ToString(UserInfo.dsComAllStation.Tables[0].Rows[j]["fPhone"]).Trim();
                        }
                    }
                }
                strReturn = strReturn.Trim(',');
            }
            return strReturn;
        }

        /// <summary>
        /// Same name matching and comma joining as GetStationAddrByStationName, returning fFax.
        /// </summary>
        public static string GetStationFaxByStationName(string strStationNames)
        {
            string strReturn = "";
            if (UserInfo.dsComAllStation != null && UserInfo.dsComAllStation.Tables.Count > 0 &&
                UserInfo.dsComAllStation.Tables[0].Rows.Count > 0)
            {
                strStationNames = strStationNames.Replace("，", ",");
                string[] strStationName = strStationNames.Split(',');
                for (int i = 0; i < strStationName.Length; i++)
                {
                    for (int j = 0; j < UserInfo.dsComAllStation.Tables[0].Rows.Count; j++)
                    {
                        if (strStationName[i].Trim() == Convert.ToString(
                               UserInfo.dsComAllStation.Tables[0].Rows[j]["fName"]).Trim())
                        {
                            strReturn = strReturn + "," +
                            Convert.ToString(UserInfo.dsComAllStation.Tables[0].Rows[j]["fFax"]).Trim();
                        }
                    }
                }
                strReturn = strReturn.Trim(',');
            }
            return strReturn;
        }

        /// <summary>
        /// Same name matching and comma joining as GetStationAddrByStationName, returning fMobile.
        /// </summary>
        public static string GetStationMobileByStationName(string strStationNames)
        {
            string strReturn = "";
            if (UserInfo.dsComAllStation != null && UserInfo.dsComAllStation.Tables.Count > 0 &&
                UserInfo.dsComAllStation.Tables[0].Rows.Count > 0)
            {
                strStationNames = strStationNames.Replace("，", ",");
                string[] strStationName = strStationNames.Split(',');
                for (int i = 0; i < strStationName.Length; i++)
                {
                    for (int j = 0; j < UserInfo.dsComAllStation.Tables[0].Rows.Count; j++)
                    {
                        if (strStationName[i].Trim() == Convert.ToString(
                               UserInfo.dsComAllStation.Tables[0].Rows[j]["fName"]).Trim())
                        {
                            strReturn = strReturn + "," +
                           Convert.ToString(UserInfo.dsComAllStation.Tables[0].Rows[j]["fMobile"]).Trim();
                        }
                    }
                }
                strReturn = strReturn.Trim(',');
            }
            return strReturn;
        }

        /// <summary>
        /// Same name matching and comma joining as GetStationAddrByStationName, returning fRemark.
        /// </summary>
        public static string GetStationRemarkByStationName(string strStationNames)
        {
            string strReturn = "";
            if (UserInfo.dsComAllStation != null && UserInfo.dsComAllStation.Tables.Count > 0 &&
                UserInfo.dsComAllStation.Tables[0].Rows.Count > 0)
            {
                strStationNames = strStationNames.Replace("，", ",");
                string[] strStationName = strStationNames.Split(',');
                for (int i = 0; i < strStationName.Length; i++)
                {
                    for (int j = 0; j < UserInfo.dsComAllStation.Tables[0].Rows.Count; j++)
                    {
                        if (strStationName[i].Trim() == Convert.ToString(
                               UserInfo.dsComAllStation.Tables[0].Rows[j]["fName"]).Trim())
                        {
                            strReturn = strReturn + "," +
                           Convert.ToString(UserInfo.dsComAllStation.Tables[0].Rows[j]["fRemark"]).Trim();
                        }
                    }
                }
                strReturn = strReturn.Trim(',');
            }
            return strReturn;
        }

        /// <summary>
        /// Same name matching and comma joining as GetStationAddrByStationName, returning
        /// fPrintName.
        /// </summary>
        public static string GetStationPrintNameByStationName(string strStationNames)
        {
            string strReturn = "";
            if (UserInfo.dsComAllStation != null && UserInfo.dsComAllStation.Tables.Count > 0 &&
                UserInfo.dsComAllStation.Tables[0].Rows.Count > 0)
            {
                strStationNames = strStationNames.Replace("，", ",");
                string[] strStationName = strStationNames.Split(',');
                for (int i = 0; i < strStationName.Length; i++)
                {
                    for (int j = 0; j < UserInfo.dsComAllStation.Tables[0].Rows.Count; j++)
                    {
                        if (strStationName[i].Trim() == Convert.ToString(
                               UserInfo.dsComAllStation.Tables[0].Rows[j]["fName"]).Trim())
                        {
                            strReturn = strReturn + "," +
                           Convert.ToString(UserInfo.dsComAllStation.Tables[0].Rows[j]["fPrintName"]).Trim();
                        }
                    }
                }
                strReturn = strReturn.Trim(',');
            }
            return strReturn;
        }

        /// <summary>
        /// Chooses the unit the AcountType overload cuts at: Ge at 元, Shi at 拾, Bai at 佰, Qian at
        /// 仟, Wan at 万.
        /// </summary>
        public enum AcountType
        {
            Ge = 0,
            Shi = 1,
            Bai = 2,
            Qian = 3,
            Wan = 4
        }
        /// <summary>
        /// One digit and its position from the right, used by GetBigNumExpress to build the text of
        /// a number piece by piece.
        /// </summary>
        public class ClsNumOne
        {
            private int _Value = 0;
            private int _WeiShu = 1;

            public ClsNumOne(int iValue, int WeiShu)
            {
                _Value = iValue;
                _WeiShu = WeiShu;
            }

            /// <summary>
            /// Maps 0 to 9 onto the capital numerals; any other value gives an empty string.
            /// </summary>
            private string ReturnBigNumOne(int iNumOne)
            {
                if (iNumOne > 9 || iNumOne < 0)
                    return "";


                switch (iNumOne)
                {
                    case 0:
                        return "零";
                    case 1:
                        return "壹";
                    case 2:
                        return "贰";
                    case 3:
                        return "叁";
                    case 4:
                        return "肆";
                    case 5:
                        return "伍";
                    case 6:
                        return "陆";
                    case 7:
                        return "柒";
                    case 8:
                        return "捌";
                    case 9:
                        return "玖";
                }
                return "";
            }

            /// <summary>
            /// Adds 拾/佰/仟 after nonzero digits in each four-digit group, and leaves a bare 零 for
            /// zero digits so the caller can merge them. Positions 1 through 12 are covered; any
            /// other position gives an empty string.
            /// </summary>
            public string GetBigNumAndUnit()
            {
                switch (_WeiShu)
                {
                    case 1:
                        return ReturnBigNumOne(_Value);
                    case 2:
                        if (_Value != 0)
                            return ReturnBigNumOne(_Value) + "拾";
                        else
                            return ReturnBigNumOne(_Value);
                    case 3:
                        if (_Value != 0)
                            return ReturnBigNumOne(_Value) + "佰";
                        else
                            return ReturnBigNumOne(_Value);
                    case 4:
                        if (_Value != 0)
                            return ReturnBigNumOne(_Value) + "仟";
                        else
                            return ReturnBigNumOne(_Value);
                    // The 万 marker is written even for a zero digit, so the group still shows when
                    // a higher group exists. GetBigNumExpress later removes the 零 in front, and
                    // removes 万 after 亿 when the whole group is empty.
                    case 5:
                        return ReturnBigNumOne(_Value) + "万";
                    case 6:
                        if (_Value != 0)
                            return ReturnBigNumOne(_Value) + "拾";
                        else
                            return ReturnBigNumOne(_Value);
                    case 7:
                        if (_Value != 0)
                            return ReturnBigNumOne(_Value) + "佰";
                        else
                            return ReturnBigNumOne(_Value);
                    case 8:
                        if (_Value != 0)
                            return ReturnBigNumOne(_Value) + "仟";
                        else
                            return ReturnBigNumOne(_Value);
                    // The 亿 marker is written even for a zero digit; GetBigNumExpress then turns
                    // 零亿 into 亿.
                    case 9:
                        return ReturnBigNumOne(_Value) + "亿";
                    case 10:
                        if (_Value != 0)
                            return ReturnBigNumOne(_Value) + "拾";
                        else
                            return ReturnBigNumOne(_Value);
                    case 11:
                        if (_Value != 0)
                            return ReturnBigNumOne(_Value) + "佰";
                        else
                            return ReturnBigNumOne(_Value);
                    case 12:
                        if (_Value != 0)
                            return ReturnBigNumOne(_Value) + "仟";
                        else
                            return ReturnBigNumOne(_Value);
                }
                return "";
            }
        }



    }
}
