// The expense, payment and debt models inside a commitment.
using System.Collections.Generic;
using Newtonsoft.Json;

namespace MireZa.BL.Expenses
{
	public class Expense
	{
		public string id { get; set; }
		public string Name { get; set; }
		public string OwnerID { get; set; }
		/// <summary>
		/// In cents.
		/// </summary>
		public float Value { get; set; }
		public ExpensesStatus Status { get; set; }
	}

	public class Payment
	{
		public string Id { get; set; }
		public string Owner { get; set; }
		public int Status { get; set; }
		public List<Debt> Debts { get; set; }
	}

	public class Debt
	{
		/// <summary>
		/// The debt's own server id, used by /debt/status/{id}.
		/// </summary>
		[JsonProperty(PropertyName = "id")]
		public string PaymentId { get; set; }
		public string Debtor { get; set; }
		/// <summary>
		/// Signed cents, as text.
		/// </summary>
		public string Value { get; set; }
		public DebtStatus Status { get; set; }
	}

	public class ExpenseList
	{
		public List<Expense> expenseList { get; set; }
	}
}
