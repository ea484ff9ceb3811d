/// <summary>
/// Notification categories; MEME is paired with RECEIVED_MEME when memes are shared.
/// </summary>
public enum NotificationType
{
    COMMITMENT,
    ITEM_COMMITMENT,
    MEME
}
