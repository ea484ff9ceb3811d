/*
 * Data shapes for users, login results, friends and payments that are read from or written to XML
 * and JSON, with each serialized property mapped to an explicit attribute or JSON name. Most types
 * implement ICloneable by building a new instance and copying property values one by one, so
 * reference-typed members end up shared between the copy and the original. ContactManager and
 * OwnerAndDebtorLists derive from SingletonBase. The contact manager's lookups return new empty
 * lists on every call. UserFriend instances are gathered into owner and debtor lists and can carry
 * a payment split.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using MireZa.BL.Commitments;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace MireZa.BL.Contacts{
	/* I need userId, FBUserID Name, profilePicture URL, Valance(neg or position), Meme
	 * UserItemHome is used for user's commitment list
	 * */
	public class UserItemHome :ICloneable
	{
		/// <summary>
		/// XML and JSON use different names for several fields here, for example name versus Name
		/// and img versus ImageUrl, so a rename must keep both in step.
		/// </summary>
		[XmlAttribute("name")]
		[JsonProperty(PropertyName="Name")]
		public string Name{ get; set; }
		[XmlAttribute("commitmentList")]
		[JsonProperty(PropertyName="CommitmentList")]
		public string CommitmentList{ get; set; }
		[XmlAttribute("commitmentValue")]
		[JsonProperty(PropertyName="CommitmentValue")]
		public string CommitmentValue{ get; set; }
		[XmlAttribute("img")]
		[JsonProperty(PropertyName="ImageUrl")]
		public string ImageUrl{ get; set; }
		[XmlAttribute("id")]
		[JsonProperty(PropertyName="id")]
		public string id{ get; set; }
		[XmlAttribute("fbId")]
		[JsonProperty(PropertyName="fbId")]
		public string fbId{ get; set; }

		/// <summary>
		/// Copies every property into a new instance; all of them are strings, so the copy shares
		/// no mutable state with the original.
		/// </summary>
		public object Clone(){
			return new UserItemHome () {
				Name = this.Name,
				CommitmentList = this.CommitmentList, 
				CommitmentValue = this.CommitmentValue,
				ImageUrl = this.ImageUrl, 
				id = this.id,
				fbId = this.fbId
			};
		}
	}
	//use the following object when login
	public class UserInfo:ICloneable
	{
		public string FBAuthToken{ get; set; }
		[XmlAttribute("id")]
		[JsonProperty(PropertyName="id")]
		public string id{ get; set; }
		[XmlAttribute("user")]
		[JsonProperty(PropertyName="user")]
		public User user{ get; set; }
		[XmlAttribute("userIsnew")]
		[JsonProperty(PropertyName="userIsnew")]
		public bool UserIsNew{ get; set; }
		[XmlAttribute("authToken")]
		[JsonProperty(PropertyName="authToken")]
		public string DMauthToken{ get; set; }
		[XmlAttribute("appState")]
		[JsonProperty(PropertyName="appState")]
		public appState AppState{ get; set; }

		/// <summary>
		/// Builds a shallow copy: user and AppState are copied as references, so editing them
		/// through the clone also changes the original.
		/// </summary>
		public object Clone(){
			return new UserInfo () {
				id = this.id,
				user = this.user,
				UserIsNew = this.UserIsNew,
				DMauthToken = this.DMauthToken,
				AppState = this.AppState
			};
		}

		public class appState{
			public string version{ get; set; }
			public string id{ get; set; }
		}
	}

	/* I need userId and name
	 * */
	internal class ContactManager:SingletonBase<ContactManager>
	{	
		/// <summary>
		/// Private so no code outside this class can create an instance with new.
		/// </summary>
		private ContactManager() { }
		#region VelraliaAPI
		#region contacts
		/// <summary>
		/// Returns a new empty list on every call, so a caller can add to it without affecting any
		/// other caller.
		/// </summary>
		public IList<User> GetContacts()
		{
			return new List<User> ();
		}
		#endregion

		#region Groups
		public IList<MireZa.BL.Commitments.Commitment> GetGroups()
		{
			return new List<MireZa.BL.Commitments.Commitment> ();
		}
		#endregion

		#region Facebook Friends
		public IList<User> GetFacebookFriends()
		{
			return new List<User> ();
		}
		#endregion

		#endregion
	}

	public class User:ICloneable
	{
		[XmlAttribute("name")]
		[JsonProperty(PropertyName="Name")]
		public string Name{ get; set; }
		[XmlAttribute("rating")]
		[JsonProperty(PropertyName="Rating")]
		public float Rating{ get; set; }
		[XmlAttribute("img")]
		[JsonProperty(PropertyName="ImageUrl")]
		public string ImageUrl{ get; set; }
		[XmlAttribute("id")]
		[JsonProperty(PropertyName="id")]
		public string id{ get; set; }
		[XmlAttribute("fbId")]
		[JsonProperty(PropertyName="fbId")]
		public string fbId{ get; set; }

		/// <summary>
		/// All members are strings or a float, so this copy is fully independent of the original.
		/// </summary>
		public object Clone(){
			return new User(){Name = this.Name, Rating = this.Rating, ImageUrl = this.ImageUrl, id = this.id, fbId = this.fbId};
		}
	}

	public class FriendPayment{
		public double totalPayment;
		/// <summary>
		/// Split entries are keyed and valued by strings; only totalPayment is numeric.
		/// </summary>
		public Dictionary<string, string> splitedPayment;
	}

	public class OwnerAndDebtorLists:SingletonBase<OwnerAndDebtorLists>
	{
		/// <summary>
		/// Both lists are null until assigned; nothing in this class creates them.
		/// </summary>
		public List<UserFriend> OwnerList {get; set;}
		public List<UserFriend> DebtorList {get; set;}

	}

	public class UserFriend:ICloneable
	{
		[XmlAttribute("ImageUrl")]
		[JsonProperty(PropertyName="ImageUrl")]
		public string ImageUrl{ get; set; }
		[XmlAttribute("Name")]
		[JsonProperty(PropertyName="Name")]
		public string name { get; set; }
		[XmlAttribute("Rating")]
		[JsonProperty(PropertyName="Rating")]
		public string rating { get; set; }

		[XmlAttribute("bck")]
		[JsonProperty(PropertyName="bck")]
		public int bck { get; set; }

		[XmlAttribute("status")]
		[JsonProperty(PropertyName="status")]
		public string status { get; set; }

		[XmlAttribute("time")]
		[JsonProperty(PropertyName="time")]
		public int time { get; set; }

		[XmlAttribute("id")]
		[JsonProperty(PropertyName="id")]
		public string id { get; set; }

		[XmlAttribute("fbId")]
		[JsonProperty(PropertyName="fbId")]
		public string fbId { get; set; }

		public FriendPayment debtOrCredit{ get; set; }

		public bool selected{ get; set; }
		/// <summary>
		/// The copy always starts unselected, so a cloned friend is not carried into an existing
		/// selection.
		/// </summary>
		public object Clone(){
			return new UserFriend () {
				ImageUrl = this.ImageUrl,
				name = this.name,
				rating = this.rating,
				bck = this.bck,
				fbId = this.fbId,
				status = this.status,
				time = this.time,
				id = this.id,
				selected = false
			};
		}

	}
}
