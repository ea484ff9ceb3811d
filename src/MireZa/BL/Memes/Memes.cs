/*
 * Meme messages passed between users, serialized to XML and JSON under sender, receiver, meme and
 * id names. MyMeme holds a list of receivers while MemeData holds a single receiver string; both
 * copy themselves by assigning each property into a new instance.
 */
using System;
using System.Xml;

using System.Xml.Serialization;
using System.Collections.Generic;
using Newtonsoft;
using Newtonsoft.Json;


namespace MireZa.BL.Memes
{
	/*@"meme":[] 
	 	* "receiver":["104","103"], 
		"sender":"5", 
		"meme":"one meme for all of us.  whatsapp is doomed"*/
	public class MyMeme : ICloneable
	{
		[XmlAttribute("sender")]
		[JsonProperty(PropertyName="Sender")]
		public string Sender{ get; set; } 
		[XmlAttribute("receiver")]
		[JsonProperty(PropertyName="Receiver")]
		public List<string> Receiver{ get; set; } 
		[XmlAttribute("meme")]
		[JsonProperty(PropertyName="Meme")]
		public string Meme{ get; set; } 
		[XmlAttribute("id")]
		[JsonProperty(PropertyName="id")]
		public string id{ get; set; } 

		/// <summary>
		/// Shallow copy: the Receiver list is shared, so adding a receiver through the clone also
		/// changes the original.
		/// </summary>
		public object Clone(){return new MyMeme(){Sender = this.Sender, Receiver = this.Receiver, Meme = this.Meme, id = this.id};}
	}

	public class MemeData : ICloneable{
		[XmlAttribute("sender")]
		[JsonProperty(PropertyName="Sender")]
		public string Sender{ get; set; } 
		[XmlAttribute("receiver")]
		[JsonProperty(PropertyName="Receiver")]
		public string Receiver{ get; set; } 
		[XmlAttribute("meme")]
		[JsonProperty(PropertyName="Meme")]
		public string Meme{ get; set; } 
		[XmlAttribute("id")]
		[JsonProperty(PropertyName="id")]
		public string id{ get; set; } 

		public object Clone(){
			return new MemeData () {
				Sender = this.Sender,
				Receiver = this.Receiver,
				Meme = this.Meme,
				id = this.id
			};
		}
	}
}
