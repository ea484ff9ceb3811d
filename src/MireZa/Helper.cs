/*
 * Helpers for money strings held in hundredths and for reading JSON responses.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace MireZa
{
	public static class Helper
	{
		/// <summary>
		/// Treats the input as hundredths and returns two decimals with a dot: "1234" gives
		/// "12.34", "5" gives "0.05". Null or empty gives an empty string, and a non-numeric string
		/// makes Convert.ToDecimal throw.
		/// </summary>
		public static string formatAsNumber(string num)
		{
			String formatted;
			if (!String.IsNullOrEmpty(num))
				formatted = String.Format("{0:#0.00}", Convert.ToDecimal(num) / 100).Replace(",", ".");
			else
				formatted = "";
			return formatted;
		}

		/// <summary>
		/// Cuts stringData to the length of commitmentTotalValue and then drops the first comma.
		/// For example, "12,345" against "100" becomes "12," and then "12". Input that is not
		/// longer is returned unchanged.
		/// </summary>
		public static string formatFix(string stringData, string commitmentTotalValue)
		{
			string truncated = stringData,
				result = stringData;
			if (stringData.Length > commitmentTotalValue.Length)
			{
				truncated = stringData.Substring(0, commitmentTotalValue.Length);
				if (truncated.IndexOf(",") != -1)
					result = truncated.Remove(truncated.IndexOf(","), 1);
				else
					result = truncated;

			}
			return result;
		}

		/// <summary>
		/// Reads a response as T. A failed request gives empty content, or an error page that is
		/// not JSON, and both give null.
		/// </summary>
		public static T parseResponse<T>(object response) where T : class
		{
			try
			{
				return JsonConvert.DeserializeObject<T>((string)response);
			}
			catch (JsonException)
			{
				return null;
			}
		}

		/// <summary>
		/// Compares the strings as numbers; if stringData is larger it drops the last character and
		/// the first comma, so "105" against "100" gives "10".
		/// </summary>
		private static string checkIosFormatFix(string stringData, string commitmentTotalValue)
		{
			string result = stringData;

			float formatted = float.Parse(stringData);
			float commited = float.Parse(commitmentTotalValue);

			if (formatted > commited)
			{
				string formattedString = stringData.Substring(0, stringData.Length - 1);
				if (formattedString.IndexOf(",") != -1)
				{
					result = formattedString.Remove(formattedString.IndexOf(","), 1);
				}
				else
				{
					result = formattedString;
				}
			}

			return result;
		}
	}
}
