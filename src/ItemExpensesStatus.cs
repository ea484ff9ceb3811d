/// <summary>
/// Item expense states with the same names and values as ExpensesStatus.
/// </summary>
public enum ItemExpensesStatus
{
    NOT_PAID = 0,
    PENDING,
    PAID
}
