/*
 * Holds the app's shared settings: date bounds, the auth header name, font names, a base address
 * and REST path templates. The base address is read once from an environment variable, with a
 * built-in fallback, and the API root and newsletter image address are built from it. The path
 * templates carry {urlParameter} and {urlParameter2} placeholders. Request.getRawAsync fills these
 * from its parameters before appending the path to REST_BASE.
 */
using System;

namespace MireZa
{
	class Constants
	{
		public static readonly DateTime StartDateMin = new DateTime(2014, 1, 1, 0, 0, 1);
		public static readonly DateTime EndDateMax = new DateTime(2050, 12, 31, 23, 59, 59);
		/// <summary>
		/// Header name under which Request sends the token passed as its header argument, whenever
		/// that argument is not null.
		/// </summary>
		public static readonly String DEFAULT_HEADER = "X-Auth-Token";

		public static readonly string defaultTitleFontName = "LobsterTwo-Italic";
		public static readonly string defaultMemeFontName = "Impact";

		/// <summary>
		/// Evaluated once when the class is first used, so changing the variable later in the
		/// process has no effect.
		/// </summary>
		public static readonly string BASE_URL = Environment.GetEnvironmentVariable("VELRALIA_BASE_URL") ?? "https://velralia.example/";
		public static readonly string URL_GOOGLE_PLAY = "https://play.google.com/store/apps/details?id=com.google.android.googlequicksearchbox";
		public static readonly string URL_APP_STORE = "https://itunes.apple.com/us/app/sample-racer/id100000000?mt=8";

		/// <summary>
		/// Plain concatenation: the base must end with a slash, as the fallback does, or "api.php"
		/// gets glued onto its last path segment.
		/// </summary>
		public static readonly string REST_BASE = BASE_URL + "api.php";
		public static readonly string NEWSLETTER_IMAGE = BASE_URL + "newsletter.jpg";

		//user
		public static readonly String GET_USER = "/user?userId={urlParameter}";
		public static readonly String GET_COMMITMENT = "/commitment?commitmentId={urlParameter}";

		//commitment
		public static readonly String GET_COMMITMENTS = "/commitments?userId={urlParameter}";
		/// <summary>
		/// Same path as PUT_COMMITMENT; the two differ only by the HTTP method given to Request.
		/// </summary>
		public static readonly String DELETE_COMMITMENT = "/commitment/{urlParameter}";
		/// <summary>
		/// Both placeholders are filled only when both parameters are given; with userId "7" and
		/// friendId "9" this becomes "/commitments/friend?userId=7&amp;friendId=9".
		/// </summary>
		public static readonly String GET_COMMITMENT_W_FRIEND = "/commitments/friend?userId={urlParameter}&friendId={urlParameter2}";
		public static readonly String POST_COMMITMENT = "/commitment";
		public static readonly String PUT_COMMITMENT = "/commitment/{urlParameter}";
		public static readonly String PUT_COMMITMENT_STATUS = "/commitment/status/{urlParameter}";

		//login
		public static readonly String POST_LOGIN = "/user";
		public static readonly String PUT_USER = "/user/{urlParameter}";
		public static readonly String POST_FRIENDS = "/friends";
		public static readonly String POST_EMAIL = "/email";

		//debt
		public static readonly String PUT_DEBT_STATUS_FROM_ID = "/debt/status/{urlParameter}";

		//blob
		public static readonly String POST_FILE = "/blob";

		//notifications
		public static readonly String GET_NOTIFICATION = "/notifications?userId={urlParameter}";
		public static readonly String POST_NOTIFICATION = "/notification";
		public static readonly String PUT_NOTIFICATION_STATUS = "/notification/status/{urlParameter}";
		public static readonly String DELETE_NOTIFICATION = "/notification/{urlParameter}";

		//item commitment
		public static readonly String GET_ITEMCOMMITMENT = "/itemcommitment?itemCommitmentId={urlParameter}";
		public static readonly String POST_ITEMCOMMITMENT = "/itemcommitment";
		public static readonly String PUT_ITEMCOMMITMENT = "/itemcommitment/{urlParameter}";
		/// <summary>
		/// Same path as PUT_ITEMCOMMITMENT; only the HTTP method tells them apart, as with the item
		/// expense status pair below.
		/// </summary>
		public static readonly String DELETE_ITEMCOMMITMENT = "/itemcommitment/{urlParameter}";

		//item debt
		public static readonly String PUT_ITEMEXPENSE_STATUS = "/itemexpense/status/{urlParameter}";
		public static readonly String GET_ITEMEXPENSE_STATUS = "/itemexpense/status/{urlParameter}";

		//all item commitments
		public static readonly String GET_ITEMCOMMITMENTS = "/itemcommitments?userId={urlParameter}";

		//meme
		public static readonly String POST_MEME = "/meme";
		public static readonly String GET_MEME = "/meme?userId={urlParameter}";
		public static readonly String GET_MEME_BY_ID = "/meme?memeId={urlParameter}";
		public static readonly String DELETE_MEME = "/meme/{urlParameter}";
	}
}
