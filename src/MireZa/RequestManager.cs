/*
 * A single shared entry point that builds a Request with RequestResponse as its callback, awaits
 * getRawAsync and returns the raw content. Every response that is not a success is written to the
 * console.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using System.Threading.Tasks;

namespace MireZa
{
	public class RequestManager:SingletonBase<RequestManager>
	{
		Dictionary<Request, Action<Object>> RequestDict;

		/// <summary>
		/// Private; construction goes through SingletonBase, whose Activator call allows non-public
		/// constructors.
		/// </summary>
		private RequestManager() {
			RequestDict = new Dictionary<Request, Action<Object>>();
		}

		public async Task<Object> request(Method method = Method.GET, String endpoint = null, 
			String parameter = null, String parameter2 = null, String header = null, Object data = null) {

			Request req = new Request(RequestResponse, method, endpoint, parameter, parameter2, header, data);

			return await req.getRawAsync();
		}

		public void RequestResponse(RequestReturnType rt, String errMessage) {
			if(!rt.Equals(RequestReturnType.SUCCESS)) {
				Console.WriteLine("Error with a REST request");
				Console.WriteLine(errMessage);
			}
		}

	}
}
