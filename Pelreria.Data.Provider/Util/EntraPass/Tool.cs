using System;
using System.Globalization;
using System.Collections;
using System.IO;

namespace Pelreria.Util.EntraPass
{
    /// <summary>
    /// Static helpers shared by the access-level decoding, the date input mask and calendar format,
    /// the date string sent to the control server, and the default image loading.
    /// </summary>
    public class Tool
    {
        /// <summary>
        /// convertis le string du
        /// </summary>
        /// <param name="myBuf"></param>
        /// <returns></returns>
        public static ArrayList getAccessLevel(string myBuf)
        {
            char[] cSeparator;
            // Character 28 separates the access levels in the stored string; an empty string gives
            // a list with one empty entry, and a null string throws.
            cSeparator = new char[] { Convert.ToChar(28) };
            //-- definition of array list that contain access level
            //-- (value that by the sting that have 28)
            ArrayList arrAccessLevel = new ArrayList();
            arrAccessLevel.AddRange(myBuf.ToString().Split(cSeparator));
            return arrAccessLevel;
        }
        /// <summary>
        /// Decode the access level secondary from the database
        /// </summary>
        /// <param name="myBuf"></param>
        /// <returns></returns>
        public static ArrayList getAccessLevelSecondary(string myBuf)
        {
            char[] cSeparator;
            // Secondary access levels are separated by a tab (character 9), not by character 28.
            cSeparator = new char[] { Constants.TAB_CHAR };
            //-- definition of array list that contain access level
            //-- (value that by the sting that have 9)
            ArrayList arrAccessLevel = new ArrayList();

            arrAccessLevel.AddRange(myBuf.ToString().Split(cSeparator));
            return arrAccessLevel;
        }
        /// <summary>
        /// Decode the access level schecule from the database
        /// </summary>
        /// <param name="myBuf"></param>
        /// <returns></returns>
        public static ArrayList getAccessLevelSchedule(string myBuf)
        {
            char[] cSeparator;
            // Schedules use the same tab separator as the secondary access levels.
            cSeparator = new char[] { Constants.TAB_CHAR };
            //-- definition of array list that contain access level
            //-- (value that by the sting that have 9)
            ArrayList arrAccessLevel = new ArrayList();

            arrAccessLevel.AddRange(myBuf.ToString().Split(cSeparator));
            return arrAccessLevel;
        }

        /// <summary>
        /// Open a file into byte array
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static  byte[] getFile(string filePath)
        {
            // Callers get an empty array rather than null when the file cannot be opened or read.
            byte[] buffer = null;


            try
            {
                using (FileStream hxFile = new FileStream(filePath, FileMode.Open, FileAccess.Read))                //---> Buil an input stream for the data.
                {
                    // The cast to int limits a file to about 2 GB, and a single Read call is
                    // assumed to fill the whole buffer.
                    int byteToRead = (int)hxFile.Length;
                    buffer = new byte[byteToRead];
                    hxFile.Read(buffer, 0, byteToRead);
                }
            }
            catch 
            {
                // Any failure, such as a missing file or a denied access, becomes a zero-length
                // result, so callers must check the length.
                buffer = new byte[0];
            }

            return buffer;
        }

        /// <summary>
        /// Pour obtenir le mask de date
        /// </summary>
        /// <returns></returns>
        public static string getDateMask()
        {
            string mask = "";
            // The pattern is upper-cased first so that lowercase "d" and "M"/"m" can be counted
            // and replaced as "D" and "M" only.
            string datePattern = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern.ToString().ToUpper();
            int iNumberOfMonth = 0;
            int iNumberOfDay = 0;

            foreach (char myChar in datePattern.ToCharArray())
            {
                // count the number of M in the mask
                if (myChar.ToString() == "M")
                {
                    iNumberOfMonth += 1;
                }

                // count the number of D in the mask
                if (myChar.ToString() == "D")
                {
                    iNumberOfDay += 1;
                }
            }

            // Complete the mask for the month with M....M
            if (iNumberOfMonth == 1)
            {
                // One-digit parts are widened so the mask has a fixed width, e.g. "M/d/yyyy"
                // becomes "MM/DD/YYYY" and then "99/99/9999".
                datePattern = datePattern.Replace("M", "MM");
            }

            // Complete the mask for the day withD....D
            if (iNumberOfDay == 1)
            {
                datePattern = datePattern.Replace("D", "DD");
            }

            // Every digit position becomes 9, and "-" and "." are turned into "/", so "dd.MM.yyyy"
            // gives "99/99/9999".
            mask = datePattern.Replace("Y", "9").Replace("M", "9").Replace("D", "9").Replace("-", "/").Replace(".", "/").ToString();

            return mask;
        }

        /// <summary>
        /// Pour obtenir le format de date pour le calendrier
        /// </summary>
        /// <returns></returns>
        public static string getCalendarFormat()
        {
            // The case of the pattern is kept here, so uppercase "D" and lowercase "m" are counted
            // as well as "M" and "d".
            string format = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern.ToString();
            int iNumberOfMonth = 0;
            int iNumberOfDay = 0;
            int iNumberOfMin = 0;
            int iNumberOfLowerDay = 0;

            foreach (char myChar in format.ToCharArray())
            {
                // count the number of M in the format
                if (myChar.ToString() == "M")
                {
                    iNumberOfMonth += 1;
                }

                // count the number of D in the format
                if (myChar.ToString() == "D")
                {
                    iNumberOfDay += 1;
                }

                // count the number of m in the format
                if (myChar.ToString() == "m")
                {
                    iNumberOfMin += 1;
                }

                // count the number of d in the format
                if (myChar.ToString() == "d")
                {
                    iNumberOfLowerDay += 1;
                }

            }

            // Complete the format for the month with MM
            if (iNumberOfMonth == 1)
            {
                format = format.Replace("M", "MM");
            }

            // Complete the format for the day with DD
            if (iNumberOfDay == 1)
            {
                format = format.Replace("D", "DD");
            }

            // Complete the format for the minute with mm
            if (iNumberOfMin == 1)
            {
                // Like the other replacements, this doubles every "m" in the string, so it only
                // gives "mm" when there was exactly one.
                format = format.Replace("m", "mm");
            }

            // Complete the format for the day with dd
            if (iNumberOfLowerDay == 1)
            {
                // With en-US "M/d/yyyy", this branch and the month branch give "MM/dd/yyyy".
                format = format.Replace("d", "dd");
            }
            
            return format;
        }

        /// <summary>
        /// Permet de retourner une date au format compatible avec le Entrapass
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public static string convertEntrapassFormatDate(DateTime date)
        {
            // Builds year, month and day separated by backslashes, e.g. 5 March 2024 gives
            // "2024\03\05".
            string entraPassDate;
            string strMonth;
            string strDay;
            entraPassDate = date.Year.ToString();
            strMonth = "";
            strDay = "";


            // Months and days under 10 get a leading zero so each part is always two digits.
            if (date.Month > 9)
                strMonth = date.Month.ToString();
            else
                strMonth = "0" + date.Month.ToString();

            if (date.Day > 9)
                strDay = date.Day.ToString();
            else
                strDay = "0" + date.Day.ToString();

            entraPassDate = entraPassDate + @"\" + strMonth + @"\" + strDay;
            return entraPassDate;
        }

		public static DateTime getDate(string strDate)
		{
			// The input is parsed with the current culture and then rebuilt as "MM/dd/yyyy" to be
			// read back with en-US rules, so a string the current culture cannot parse throws.
			string resultDate = GetMonth(strDate) + "/" + GetDay(strDate) + "/" + GetYear(strDate);
			// Only the date is kept, so any time part of the input is lost.
			return DateTime.Parse(resultDate, CultureInfo.CreateSpecificCulture("en-US"));
		}

		private static string GetDay(string strDate)
		{
			string day = "";

			// Each helper parses the string again for every use, and a string that does not parse
			// throws FormatException.
			if (DateTime.Parse(strDate).Day < 10)
				day = "0" + DateTime.Parse(strDate).Day;
			else
				day = DateTime.Parse(strDate).Day.ToString();
			return day;
		}

		private static string GetMonth(string strDate)
		{
			string month = "";

			if (DateTime.Parse(strDate).Month < 10)
				month = "0" + DateTime.Parse(strDate).Month;
			else
				month = DateTime.Parse(strDate).Month.ToString();

			return month;
		}

		private static string GetYear(string strDate)
		{
			return DateTime.Parse(strDate).Year.ToString();
		}

	}
}
