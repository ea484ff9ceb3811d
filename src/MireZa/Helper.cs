using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace MireZa
{
	public static class Helper
	{
		/// <summary>
		/// Treats the input as cents: "1234" gives "12.34" and "5" gives "0.05". Null or empty
		/// input gives "".
		/// </summary>
		public static string formatAsNumber(string num)
		{
			String value2;
			if (!String.IsNullOrEmpty(num))
				value2 = String.Format("{0:#0.00}", Convert.ToDecimal(num) / 100).Replace(",", ".");
			else
				value2 = "";
			return value2;
		}

		/// <summary>
		/// Cuts stringData to the length of commitmentTotalValue, then removes its first comma. For
		/// example "12,345" with total "1234" gives "12,3", then "123".
		/// </summary>
		public static string formatFix(string stringData, string commitmentTotalValue)
		{
			string stringData2 = stringData,
				stringData3 = stringData;
			if (stringData.Length > commitmentTotalValue.Length)
			{
				stringData2 = stringData.Substring(0, commitmentTotalValue.Length);
				if (stringData2.IndexOf(",") != -1)
					stringData3 = stringData2.Remove(stringData2.IndexOf(","), 1);
				else
					stringData3 = stringData2;

			}
			return stringData3;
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

		private static string checkIosFormatFix(string stringData, string commitmentTotalValue)
		{
			string stringData2 = stringData;

			float formatted = float.Parse(stringData);
			float commited = float.Parse(commitmentTotalValue);

			if (formatted > commited)
			{
				string formattedString = stringData;
				formattedString = stringData.Substring(0, stringData.Length - 1);
				if (formattedString.IndexOf(",") != -1)
				{
					stringData2 = formattedString.Remove(formattedString.IndexOf(","), 1);
				}
				else
				{
					stringData2 = formattedString;
				}
			}

			return stringData2;
		}
	}
}
