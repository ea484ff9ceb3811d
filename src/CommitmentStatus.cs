/// <summary>
/// Commitment states with explicit values 0 to 6; Archived is the only one past Closed.
/// </summary>
public enum CommitmentStatus
{
    In_Progress = 0,
    Open = 1,
    Pay_Claim = 2,
    Pay_Failed = 3,
    Pay_Approved = 4,
    Closed = 5,
    Archived = 6

}
