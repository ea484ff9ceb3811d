/*
 * Holds one user's commitment summary for display: a name, a commitments text, a numeric value, an
 * image name and a user id. The constructor sets each field, paired get and set methods read or
 * replace it, and the value is also offered as a currency string.
 */
using System;

namespace NorreNex
{
	public class CommitmentByUserData
	{
		private string name;
		private string commitments;
		private string imageName;
		private float value;

		private int userId;


		/// <summary>
		/// Parameters go straight into the fields with no checks, so null strings are kept as
		/// given.
		/// </summary>
		public CommitmentByUserData(string userName, String userCommitments, float userValue, string imageName, int userId){
			this.name = userName;
			this.commitments = userCommitments;
			this.value = userValue;
			this.imageName = imageName;
			this.userId = userId;

		}

		public String getName()
		{
			return name;
		}

		public void setName(String name)
		{
			this.name = name;
		}

		public String getCommitments()
		{
			return commitments;
		}

		public void setcommitments(String commitments)
		{
			this.commitments = commitments;
		}

		public float getValue()
		{
			return value;
		}

		public void setValue(float value)
		{
			this.value = value;
		}

		/// <summary>
		/// Two decimals after a comma, so a value of 12.5 prints as "$ 12,50" and 12 as "$ 12,00".
		/// </summary>
		public String getFormattedValue()
		{
			return "$ " + value.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture).Replace(".", ",");
		}

		public String getImageName()
		{
			return imageName;
		}

		public void setImageName(String imageName)
		{
			this.imageName= imageName;
		}

		public int getUserId()
		{
			return userId;
		}

		public void setUserId(int userId)
		{
			this.userId= userId;
		}
	}
}
