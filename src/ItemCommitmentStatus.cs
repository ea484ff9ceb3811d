/// <summary>
/// Same names and values as CommitmentStatus up to Closed, with no Archived.
/// </summary>
public enum ItemCommitmentStatus
{

    In_Progress = 0,
    Open = 1,
    Pay_Claim = 2,
    Pay_Failed = 3,
    Pay_Approved = 4,
    Closed = 5,
}
