/// <summary>
/// Expense payment states numbered implicitly: NOT_PAID 0, PENDING 1, PAID 2.
/// </summary>
public enum ExpensesStatus
{
    NOT_PAID = 0,
    PENDING,
    PAID
}
