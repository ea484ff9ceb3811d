/*
 * Wraps one REST call to the API root in Constants. The constructor stores a callback, the method,
 * a path template, up to two parameters, an auth token and a body. getRawAsync fills the template,
 * sends the call through getRaw, reports success or server error to the callback and returns the
 * raw response text. getRaw turns RestSharp's callback-style ExecuteAsync into a Task. Execute is
 * a blocking variant that returns a typed result.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using Newtonsoft.Json;
namespace MireZa
{
	public class Request
	{

		Action<RequestReturnType, String> DataReceivedCallback;

		String m_currentEndpoint;
		Method m_currentMethod;

		Object ReceivedData;

		Object SentData;
		Object SentParameter, SentParameter2;
		String SentHeader;

		/// <summary>
		/// A null argument leaves the matching field at its default, so later steps skip that part
		/// of the request.
		/// </summary>
		public Request(Action<RequestReturnType, String> callback, Method method = Method.GET, String endpoint = null, 
			String parameter = null, String parameter2 = null, String header = null, Object data = null ) {
			this.DataReceivedCallback = callback;
			if (endpoint != null)
				this.setEndPoint(endpoint);
			this.setMethod(method);

			if (data != null)
				this.SentData = data;

			if(header != null)
				this.SentHeader = header;

			if (parameter != null)
				SentParameter = parameter;

			if (parameter2 != null)
				SentParameter2 = parameter2;
		}

		public void setSentData(Object data) {
			if(data != null)
				this.SentData = data;
		}

		public Object getData() {

			return this.ReceivedData;
		}

		public void setEndPoint(String endpoint) {
			this.m_currentEndpoint = endpoint;
		}

		public void setMethod(Method method) {
			this.m_currentMethod = method;
		}

		/// <summary>
		/// Async void, so callers cannot await it or catch its exceptions. It uses the path without
		/// filling placeholders and reports SUCCESS with an empty message whatever the response
		/// holds.
		/// </summary>
		public async void run() {
			GC.Collect();
			var request = new RestRequest( m_currentEndpoint, m_currentMethod);
			request.RequestFormat = DataFormat.Json;
			request.AddBody(this.SentData);

			if (this.SentHeader != null)
			{
				request.AddHeader(Constants.DEFAULT_HEADER, this.SentHeader);
			}

			await getRaw(request);

			this.DataReceivedCallback(RequestReturnType.SUCCESS, "");
		}


		public async Task<Object> getRawAsync() {

			GC.Collect();
			// RestSharp 106 moves a query string out of the resource before it fills segments, so
			// the placeholders are filled into the path here as well.
			String endpoint = SentParameter == null ? m_currentEndpoint : m_currentEndpoint.Replace("{urlParameter}", (String)SentParameter);
			// With no second parameter, "{urlParameter2}" stays in the path as literal text.
			if (SentParameter2 != null)
				endpoint = endpoint.Replace("{urlParameter2}", (String)SentParameter2);
			var request = new RestRequest(endpoint, m_currentMethod);
			request.RequestFormat = DataFormat.Json;

			if (SentData != null)
				request.AddBody(this.SentData);

			if(SentParameter != null)
				request.AddParameter( "urlParameter", this.SentParameter, ParameterType.UrlSegment );

			if (SentParameter2 != null)
				request.AddParameter("urlParameter2", this.SentParameter2, ParameterType.UrlSegment);

			if (SentHeader != null) {
				request.AddHeader(Constants.DEFAULT_HEADER, this.SentHeader);
			}

			Console.WriteLine("Will get raw stuff");
			Object content = await getRaw(request);
			// Null or empty content, including what getRaw yields when the call fails, is reported
			// as SERVER_ERROR; the content is still returned, so callers see the same value.
			if (!String.IsNullOrEmpty((String)content)) {
				DataReceivedCallback(RequestReturnType.SUCCESS, "SUCESS");
			} else {
				DataReceivedCallback(RequestReturnType.SERVER_ERROR, "SERVE ERROR");
			}
			Console.WriteLine("Got raw stuff");

			return content;
		}

		/// <summary>
		/// Blocks until the response arrives. It returns default(T) only when the call did not
		/// complete and an exception was recorded; otherwise it returns whatever RestSharp
		/// deserialized.
		/// </summary>
		public T Execute<T>(RestRequest request) where T : new()
		{
			GC.Collect();
			var client = new RestClient(Constants.REST_BASE);
			var response = client.Execute<T>(request);

			if (response.ResponseStatus != ResponseStatus.Completed && response.ErrorException != null)
			{
				Console.WriteLine("exception here!");
				return default(T);
			}

			return response.Data;
		}

		public Task<Object> getRaw(RestRequest request)
		{
			GC.Collect();
			var client = new RestClient(Constants.REST_BASE);
			var tcs = new TaskCompletionSource<Object>();
			// The task is completed only through SetResult with the response content. A failed
			// call therefore shows up in the content, never as a faulted task, and callers need no
			// try/catch around the await.
			client.ExecuteAsync(request, response =>
			{
				tcs.SetResult(response.Content);
			});
			return tcs.Task;
		}
	}
}
