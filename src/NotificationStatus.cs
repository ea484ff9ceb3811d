/// <summary>
/// Notification read state, with NOT_VIEWED as 0 and VIEWED as 1.
/// </summary>
public enum NotificationStatus
{
  NOT_VIEWED, 
  VIEWED
}
