// The notification models UserSession posts and the home and notification screens read.
namespace MireZa.BL.Contacts
{
	public class UserNotification
	{
		public string id { get; set; }
		public string senderId { get; set; }
		public string receiverId { get; set; }
		public NotificationData Data { get; set; }
	}

	public class NotificationData
	{
		/// <summary>
		/// The commitment's, item commitment's or meme's id.
		/// </summary>
		public string commitmentID { get; set; }
		public NotificationEvent eventType { get; set; }
		public NotificationType commitmentType { get; set; }
		public NotificationStatus Status { get; set; }
		public string commitmentName { get; set; }
	}
}
