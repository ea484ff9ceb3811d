/// <summary>
/// Notification event kinds; sharing a meme creates one RECEIVED_MEME notification per receiver.
/// </summary>
public enum NotificationEvent
{
    NEW_COMMITMENT,
    PAYMENT_MADE,
    PAYMENT_CONFIRMATION,
    COMMITMENT_EDITED,
    COMMITMENT_CLOSED,
    RECEIVED_MEME

}
