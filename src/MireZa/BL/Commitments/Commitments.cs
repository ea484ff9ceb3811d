// The commitment models the server sends and the create/edit screens fill.
using System.Collections.Generic;
using Newtonsoft.Json;

namespace MireZa.BL.Commitments
{
	public class Commitment
	{
		public string id { get; set; }
		public string Name { get; set; }
		/// <summary>
		/// The commitment's date, "dd/MM/yyyy".
		/// </summary>
		public string Description { get; set; }
		public string ImageUrl { get; set; }
		[JsonProperty(PropertyName = "splitPayments")]
		public List<MireZa.BL.Expenses.Expense> Expenses { get; set; }
		[JsonProperty(PropertyName = "unitaryPayments")]
		public List<MireZa.BL.Expenses.Payment> Payments { get; set; }
		/// <summary>
		/// Ids of everyone in the commitment; not sent, the server derives it.
		/// </summary>
		public List<string> Friends { get; set; }
		public CommitmentStatus Status { get; set; }
		public string Admin { get; set; }
		public bool Single { get; set; }
		public bool Split { get; set; }
		public int time { get; set; }
	}

	public class ItemCommitment
	{
		public string id { get; set; }
		public string Name { get; set; }
		public string Date { get; set; }
		public string ImageUrl { get; set; }
		[JsonProperty(PropertyName = "owners")]
		public List<string> ownerList { get; set; }
		[JsonProperty(PropertyName = "debtors")]
		public List<string> debtorList { get; set; }
		/// <summary>
		/// Owners and debtors together; not sent, the server derives it.
		/// </summary>
		public List<string> Friends { get; set; }
		public CommitmentStatus Status { get; set; }
		public string Admin { get; set; }
	}

	public class CreateNewCommitment
	{
		public Commitment newCommitment { get; set; }
	}

	public class CreateNewItemCommitment
	{
		public ItemCommitment newItemCommitment { get; set; }
	}
}
