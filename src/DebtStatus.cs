/// <summary>
/// Debt states numbered from 0; FINISH (3) follows NOT_PAID, PENDING and PAID.
/// </summary>
public enum DebtStatus
{
    NOT_PAID = 0,
    PENDING,
    PAID,
    FINISH
}
