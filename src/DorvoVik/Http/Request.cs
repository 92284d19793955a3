/*
 * Builds and sends one HTTP request with HttpWebRequest, receives the answer on a background
 * thread and stores it for main-thread polling. Send registers the request with ClientAsyncHttp
 * and starts BeginGetResponse. OnResultResponse reads the whole body, or the length for HEAD.
 * Every outcome goes through OnResponseCallback, which keeps only the first result. Post data must
 * be added before Send, because Send writes it.
 */
using System;
using System.Net;
using System.IO;
using System.Text;
using System.Threading;
using System.Security.Cryptography.X509Certificates;
using System.Security.Authentication;
using System.Net.Sockets;
using System.Collections.Generic;
using System.Diagnostics;

namespace DorvoVik.Http
{
	public class Request
	{
		public string _url;
		public int _timeout = 0;
		public string _method = "GET";
		public Action<Request> _responsecallback;
		public Stopwatch _curcall = new Stopwatch();

		public RequestState _reqstate = RequestState.Init;

		public Response _classresponse;

		private int ERR_EXCEPTION = -1;

		protected int _range = -1;

		private HttpWebRequest _request;
		private HttpWebResponse _response;
		private KeyValuePair<string, int> _proxy;
		private string _contentType;
		private StringBuilder _postBuilder;

		public static byte[] _EOL = new byte[]{0x0D, 0x0A};
		private int bufferSize = 1024*4;
		/// <summary>
		/// Set by the first OnResponseCallback, so a later answer cannot replace its result.
		/// </summary>
		private int _answered;


		public Request(string method, string url, int timeout)
		{
			_method = method;
			_url = url;
			_timeout = timeout;
		}

		public void SetPostData(string data)
		{
			if (_postBuilder == null)
				_postBuilder = new StringBuilder(data.Length );
			if(_postBuilder.Length>0){
				//&
				_postBuilder.Append("&");
			}
			// Data is appended raw, with & between calls; unlike AddPostData, it is not encoded.
			_postBuilder.Append(data);
		}

		public void AddPostData(string key, string value)
		{
			if (_postBuilder == null)
				_postBuilder = new StringBuilder();
			//append & sign
			if(_postBuilder.Length>0){
				//&
				_postBuilder.Append("&");
			}
			// Every byte of value is percent-encoded, e.g. key "k" and value "a b" give
			// k=%61%20%62.
			_postBuilder.Append(key).Append("=").Append(UrlEncode(value));
		}

		public void SetProxy(string ip, int port)
		{
			_proxy = new KeyValuePair<string, int>(ip, port);
		}

		public virtual void Send(Action<Request> callback)
		{
			try
			{
				// Registering before setup means that an exception thrown below still reports
				// through OnResponseCallback and is polled like any other result.
				_reqstate  = RequestState.Waiting;
				_curcall.Start();
				ClientAsyncHttp.mIns._listRequest.Add(this);
				_responsecallback = callback;

				_request = WebRequest.Create(_url) as HttpWebRequest;

				// The same _timeout drives ClientAsyncHttp's elapsed-time check; with 0, the first
				// Update after Send times the request out.
				_request.Timeout = _timeout;
				_request.ReadWriteTimeout = 60000;
				_request.Method = _method;

				// A default KeyValuePair has a null key, so no proxy is used unless SetProxy was
				// called.
				if (_proxy.Key != null)
				{
					_request.Proxy = new WebProxy(_proxy.Key, _proxy.Value);
				}

				if (_contentType != null)
				{
					_request.ContentType = _contentType;
				}

				// _range is protected and -1 means no Range header; otherwise bytes from that
				// offset onward are requested.
				if(_range!=-1){
					_request.AddRange(_range);
				}

				if (_method.Equals("POST"))
				{
					WritePostData();
				}
				AsyncCallback estateIs = new AsyncCallback(OnResultResponse);
				_request.BeginGetResponse(estateIs, null);
			}
			catch (System.Exception error)
			{
				OnResponseCallback(ERR_EXCEPTION, null, error.Message);
			}
		}

		private void OnResultResponse(IAsyncResult result)
		{
			try
			{
				_response = _request.EndGetResponse(result) as HttpWebResponse;
				if (_response.StatusCode == HttpStatusCode.OK)
				{
					if("HEAD".Equals(_method)){
						// HEAD answers with the length as decimal text, e.g. 1024 becomes the
						// UTF-8 bytes of "1024".
						long contentLegth = _response.ContentLength;
						byte[] headers = Encoding.UTF8.GetBytes(contentLegth.ToString());
						OnResponseCallback((int)_response.StatusCode, headers, null );
					}
					else{
						_reqstate = RequestState.Reading;
						Stream stream = _response.GetResponseStream();

						byte[] bufferBytes = new byte[bufferSize];
						MemoryStream memoryStream = new MemoryStream ();
		                
						int readBytes = -1;
						// Reads in 4 KB chunks until Read returns 0, collecting the full body in
						// memory.
						while ((readBytes = stream.Read (bufferBytes, 0, bufferBytes.Length)) > 0) {
							memoryStream.Write (bufferBytes, 0, readBytes);
						}

						stream.Close();
						OnResponseCallback((int)_response.StatusCode, memoryStream.ToArray(), null);
					}
				}
				else
				{
					OnResponseCallback((int)_response.StatusCode, null, string.Empty);
				}
			}
			catch (System.Exception error)
			{
				OnResponseCallback(ERR_EXCEPTION, null, error.Message);
			}
		}

		public void OnResponseCallback(int code, byte[] bytecnt, string errmsg)
		{
			// This also runs on timeout, so aborting here stops the still-pending request. That
			// request then fails on its own thread and calls back again, which changes nothing.
			if(Interlocked.Exchange(ref _answered, 1) == 1){
				return;
			}
			if(_request != null){
				_request.Abort();
			}
			if(_response!=null){
				_response.Close();
				_response = null;
			}
			_classresponse = new Response(bytecnt);
			_classresponse.StatusCode = code;
			// Error's setter ignores null or empty text, so a success keeps Error as string.Empty.
			_classresponse.Error = errmsg;
			// Done is set after _classresponse is filled, since Update treats Done as the signal
			// to hand the request to its callback.
			_reqstate = RequestState.Done;
		}

		private void WritePostData()
		{
			if (_postBuilder != null && _postBuilder.Length > 0)
			{
				byte[] bytes = Encoding.UTF8.GetBytes(_postBuilder.ToString());
				Stream stream = _request.GetRequestStream();
				stream.Write(bytes, 0, bytes.Length);
				stream.Close();
			}
		}

		private string UrlEncode(string value)
		{
			StringBuilder result = new StringBuilder();
			byte[] data = Encoding.UTF8.GetBytes(value);
			for (int i = 0; i < data.Length; i++)
			{
				result.Append("%" + data[i].ToString("x2"));
			}
			return result.ToString();
		}
	}
}
