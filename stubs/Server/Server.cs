// Stand-in for the app's backend (<base>/api.php/...) and for the sign-in service (OAuth dialog, Graph me, friends, picture).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.StaticFiles;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SkiaSharp;

public static class Server
{
	public static void Main(string[] args)
	{
		Build(args).Run();
	}

	/// <summary>
	/// The server with empty data; people come from people.json beside the assembly. Start it with
	/// StartAsync (args e.g. "--urls", "http://127.0.0.1:0"; app.Urls then gives the bound address).
	/// Blobs are served over https too, on the next port (or a free one), with a certificate made at start
	/// and given at /cert.pem, since the app fetches stored images over https.
	/// </summary>
	public static WebApplication Build(string[] args)
	{
		var builder = WebApplication.CreateBuilder(args);
		builder.Logging.AddFilter("Microsoft.AspNetCore", LogLevel.Warning);
		string http = builder.WebHost.GetSetting(WebHostDefaults.ServerUrlsKey) ?? "http://127.0.0.1:5000";
		int port = new Uri(http).Port;
		builder.WebHost.UseUrls(http, "https://127.0.0.1:" + (port == 0 ? 0 : port + 1));
		var certificate = Certificate();
		// A selector, not ServerCertificate: that one loads the trusted roots at start, before an in-process client can trust this certificate.
		builder.WebHost.ConfigureKestrel(k => k.ConfigureHttpsDefaults(h => h.ServerCertificateSelector = (_, _) => certificate));
		var app = builder.Build();

		var people = JObject.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "people.json")))["people"].ToDictionary(p => (string)p["id"]);
		var signIns = new Dictionary<string, string>();
		var tokens = new Dictionary<string, string>();
		var users = new List<JObject>();
		var commitments = new List<JObject>();
		var itemCommitments = new List<JObject>();
		var notifications = new List<JObject>();
		var memes = new List<JObject>();
		var blobs = new Dictionary<string, byte[]>();
		int lastId = 0;
		Func<string, string> newId = prefix => prefix + ++lastId;
		Func<List<JObject>, string, JObject> find = (list, id) => list.Find(o => (string)o["id"] == id);
		Func<List<JObject>, string, IResult> remove = (list, id) => find(list, id) is JObject found && list.Remove(found) ? Json(found) : Missing();

		// One request at a time over the shared data; the body is read here as JSON.
		var gate = new SemaphoreSlim(1);
		app.Use(async (c, next) =>
		{
			string text = await new StreamReader(c.Request.Body).ReadToEndAsync();
			c.Items["body"] = JsonConvert.DeserializeObject<JToken>(text, new JsonSerializerSettings { DateParseHandling = DateParseHandling.None }) as JObject ?? new JObject();
			await gate.WaitAsync();
			try { await next(c); } finally { gate.Release(); }
		});

		// Sign-in service: the dialog, Graph me, me/friends and pictures.
		app.MapGet("/dialog/oauth", (HttpContext c) =>
		{
			string person = c.Request.Cookies["signin"];
			if (person == null || !people.ContainsKey(person))
				return Results.Content("<html><body><form>Log in to continue: email <input name=\"email\"> password <input name=\"pass\" type=\"password\"></form></body></html>", "text/html");
			string token = Guid.NewGuid().ToString("N");
			signIns[token] = person;
			return Results.Redirect(c.Request.Query["redirect_uri"] + "#access_token=" + token);
		});
		Func<HttpContext, JToken> me = c => signIns.TryGetValue(c.Request.Query["access_token"].ToString(), out string id) ? people[id] : null;
		IResult badToken = Results.Text("{\"error\":{\"message\":\"Invalid OAuth access token.\",\"type\":\"OAuthException\",\"code\":190}}", "application/json", null, 400);
		app.MapGet("/me", (HttpContext c) => me(c) is JToken p ? Json(new JObject { ["id"] = p["id"], ["first_name"] = p["first_name"], ["last_name"] = p["last_name"] }) : badToken);
		app.MapGet("/me/friends", (HttpContext c) => me(c) is JToken p ? Json(new JObject { ["data"] = new JArray(p["friends"].Select(f => new JObject { ["id"] = f })) }) : badToken);
		app.MapGet("/{id}/picture", (string id, HttpContext c) =>
			Results.Bytes(Picture(int.TryParse(c.Request.Query["width"], out int width) ? width : 50, id), "image/png"));

		// Backend: POST /user signs in with the sign-in id; every other call needs the token it hands out.
		app.MapPost("/api.php/user", (HttpContext c) =>
		{
			string signInId = (string)Field(c, "id");
			var user = users.Find(u => (string)u["fbId"] == signInId);
			bool isNew = user == null;
			if (isNew)
				users.Add(user = new JObject { ["id"] = newId("u"), ["Name"] = null, ["Rating"] = 0, ["ImageUrl"] = null, ["fbId"] = signInId });
			string token = Guid.NewGuid().ToString("N");
			tokens[token] = (string)user["id"];
			return Json(new JObject { ["id"] = user["id"], ["user"] = user.DeepClone(), ["userIsnew"] = isNew, ["authToken"] = token });
		});
		app.MapGet("/cert.pem", () => Results.Text(certificate.ExportCertificatePem(), "application/x-pem-file"));
		app.MapGet("/blob/{name}", (string name) =>
			blobs.TryGetValue(name, out byte[] data) ? Results.Bytes(data, new FileExtensionContentTypeProvider().TryGetContentType(name, out string type) ? type : "application/octet-stream") : Missing());

		var api = app.MapGroup("/api.php").AddEndpointFilter(async (f, next) =>
			tokens.ContainsKey(f.HttpContext.Request.Headers["X-Auth-Token"].ToString()) ? await next(f) : Results.Unauthorized());

		// Users: GET answers both as a UserFriend and wrapped in "user", as the two callers read it.
		api.MapGet("/user", (string userId) =>
		{
			var user = find(users, userId);
			if (user == null)
				return Missing();
			var answer = (JObject)user.DeepClone();
			answer["user"] = user.DeepClone();
			return Json(answer);
		});
		api.MapPut("/user/{id}", (string id, HttpContext c) =>
		{
			var user = find(users, id);
			if (user == null)
				return Missing();
			user["Name"] = Field(c, "name");
			user["Rating"] = (double?)Field(c, "rating") ?? 0;
			user["ImageUrl"] = Field(c, "imageUrl");
			return Json(user);
		});
		api.MapPost("/friends", (HttpContext c) =>
		{
			var signInIds = Items(Body(c), "friends").Select(f => (string)f.GetValue("id", StringComparison.OrdinalIgnoreCase)).ToList();
			return Json(new JObject { ["Friends"] = new JArray(users.Where(u => signInIds.Contains((string)u["fbId"])).Select(u => u.DeepClone())) });
		});

		// Commitments: the body as sent, with ids for it, each expense, payment and debt, and its members.
		Func<HttpContext, string, JObject> commitment = (c, id) =>
		{
			var body = Body(c);
			body["id"] = id;
			foreach (var expense in Items(body, "splitPayments"))
				expense["id"] = newId("e");
			foreach (var payment in Items(body, "unitaryPayments"))
			{
				payment["Id"] = newId("p");
				foreach (var debt in Items(payment, "debts"))
					debt["id"] = newId("d");
			}
			var members = new[] { body.GetValue("admin", StringComparison.OrdinalIgnoreCase) }
				.Concat(Items(body, "splitPayments").Select(e => e.GetValue("OwnerId", StringComparison.OrdinalIgnoreCase)))
				.Concat(Items(body, "unitaryPayments").SelectMany(p => new[] { p.GetValue("owner", StringComparison.OrdinalIgnoreCase) }
					.Concat(Items(p, "debts").Select(d => d.GetValue("debtor", StringComparison.OrdinalIgnoreCase)))));
			body["friends"] = Members(members);
			return body;
		};
		Func<JObject, IEnumerable<JObject>> debts = c => Items(c, "unitaryPayments").SelectMany(p => Items(p, "debts"));
		// List, get, create, replace and delete under /<key>, for the money and the item commitments alike.
		void Commitments(string key, List<JObject> list, string prefix, Func<HttpContext, string, JObject> build)
		{
			string path = "/" + key.ToLowerInvariant();
			api.MapGet(path + "s", (string userId) =>
				Json(new JObject { [key + "s"] = new JArray(list.Where(c => c["friends"].Any(f => (string)f == userId)).Select(c => c.DeepClone())) }));
			api.MapGet(path, (HttpContext c) =>
				find(list, c.Request.Query[key + "Id"]) is JObject found ? Json(new JObject { [key] = found.DeepClone() }) : Missing());
			api.MapPost(path, (HttpContext c) =>
			{
				var created = build(c, newId(prefix));
				list.Add(created);
				return Json(created);
			});
			api.MapPut(path + "/{id}", (string id, HttpContext c) =>
			{
				int index = list.FindIndex(o => (string)o["id"] == id);
				if (index < 0)
					return Missing();
				list[index] = build(c, id);
				return Json(list[index]);
			});
			api.MapDelete(path + "/{id}", (string id) => remove(list, id));
		}
		Commitments("commitment", commitments, "c", commitment);
		api.MapPut("/debt/status/{id}", (string id, HttpContext c) =>
		{
			var debt = commitments.SelectMany(debts).FirstOrDefault(d => (string)d["id"] == id);
			if (debt == null)
				return Missing();
			debt["status"] = Field(c, "status");
			return Json(debt);
		});
		// Closed (5) when every debt is PAID (2), else Open (1).
		api.MapPut("/commitment/status/{id}", (string id) =>
		{
			var found = find(commitments, id);
			if (found == null)
				return Missing();
			found["status"] = debts(found).All(d => (int)d.GetValue("status", StringComparison.OrdinalIgnoreCase) == 2) ? 5 : 1;
			return Json(found);
		});

		// Item commitments: members are the owners and the debtors.
		Func<HttpContext, string, JObject> itemCommitment = (c, id) =>
		{
			var body = Body(c);
			body["id"] = id;
			body["friends"] = Members(new[] { "owners", "debtors" }.SelectMany(list => (IEnumerable<JToken>)Field(c, list) ?? new JArray()));
			return body;
		};
		Commitments("itemCommitment", itemCommitments, "i", itemCommitment);

		// Notifications: listed for their receiver.
		api.MapPost("/notification", (HttpContext c) =>
		{
			var created = Body(c);
			created["id"] = newId("n");
			notifications.Add(created);
			return Json(created);
		});
		api.MapGet("/notifications", (string userId) =>
			Json(new JObject { ["notifications"] = new JArray(notifications.Where(n => (string)n["receiverId"] == userId).Select(n => n.DeepClone())) }));
		api.MapPut("/notification/status/{id}", (string id, HttpContext c) =>
		{
			var found = find(notifications, id);
			if (found == null)
				return Missing();
			found["data"]["status"] = Field(c, "Status");
			return Json(found);
		});
		api.MapDelete("/notification/{id}", (string id) => remove(notifications, id));

		// Memes: the editor sends {Creator, Receiver, Photo}, the share picker {sender, receivers, memeUrl}.
		api.MapPost("/meme", (HttpContext c) =>
		{
			var created = new JObject
			{
				["id"] = newId("m"),
				["Sender"] = Field(c, "sender") ?? Field(c, "Creator"),
				["Receiver"] = Field(c, "receivers") ?? Field(c, "Receiver"),
				["Meme"] = Field(c, "memeUrl") ?? Field(c, "Photo")
			};
			memes.Add(created);
			return Json(created);
		});
		api.MapGet("/meme", (string userId) =>
			Json(new JObject { ["memes"] = new JArray(memes.Where(m => (string)m["Sender"] == userId || m["Receiver"].Any(r => (string)r == userId)).Select(m => m.DeepClone())) }));
		api.MapDelete("/meme/{id}", (string id) => remove(memes, id));

		// Blobs: base64 data and an extension, served back from /blob/{name}.
		api.MapPost("/blob", (HttpContext c) =>
		{
			string name = newId("b") + "." + (string)Field(c, "extension");
			blobs[name] = Convert.FromBase64String((string)Field(c, "data"));
			return Json(new JObject { ["url"] = app.Urls.First(u => u.StartsWith("https:")) + "/blob/" + name });
		});

		return app;
	}

	static X509Certificate2 Certificate()
	{
		var request = new CertificateRequest("CN=localhost", ECDsa.Create(ECCurve.NamedCurves.nistP256), HashAlgorithmName.SHA256);
		var names = new SubjectAlternativeNameBuilder();
		names.AddIpAddress(IPAddress.Loopback);
		names.AddDnsName("localhost");
		request.CertificateExtensions.Add(names.Build());
		return request.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddDays(3));
	}

	static JObject Body(HttpContext c)
	{
		return (JObject)c.Items["body"];
	}

	static JToken Field(HttpContext c, string name)
	{
		return Body(c).GetValue(name, StringComparison.OrdinalIgnoreCase);
	}

	static IEnumerable<JObject> Items(JObject o, string name)
	{
		return (o.GetValue(name, StringComparison.OrdinalIgnoreCase) as JArray ?? new JArray()).OfType<JObject>();
	}

	static JArray Members(IEnumerable<JToken> members)
	{
		return new JArray(members.Select(m => (string)m).Where(m => !string.IsNullOrEmpty(m)).Distinct());
	}

	static IResult Json(JToken json)
	{
		return Results.Text(json.ToString(Formatting.None), "application/json");
	}

	static IResult Missing()
	{
		return Results.Text("Not found", "text/plain", null, 404);
	}

	/// <summary>
	/// A PNG square of the given size in a colour made from the id.
	/// </summary>
	static byte[] Picture(int size, string id)
	{
		uint rgb = 0;
		foreach (char ch in id)
			rgb = rgb * 31 + ch;
		using var bitmap = new SKBitmap(size, size);
		bitmap.Erase(new SKColor(rgb | 0xFF000000));
		using var png = bitmap.Encode(SKEncodedImageFormat.Png, 100);
		return png.ToArray();
	}
}
