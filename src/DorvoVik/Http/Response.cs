/*
 * Holds one request's result and turns its bytes into text or LitJson data. Text is decoded and
 * logged with the status code on every call, while JsonData parses once and caches.
 */
using System;
using System.Text;
using System.IO;
using LitJson;
using DorvoVik.Utils;

namespace DorvoVik.Http
{
	public class Response
	{
		private byte[] responseBytes;
		private string _error = string.Empty;
		private int _statusCode;
		private JsonData _jsonData;

		public Response()
		{

		}

		public Response(byte[] content)
		{
			this.responseBytes = content;
		}

		public string Error{
			get{
				return _error;
			}
			set{
				if (!string.IsNullOrEmpty(value))
				{
					_error = value;
				}
			}
		}

		public int StatusCode{
			get{
				return _statusCode;
			}
			
			set{
				_statusCode = value;
			}
		}

		public JsonData JsonData
		{
			get
			{
				if (_jsonData == null)
				{
					string text = ExecData(responseBytes);
					_jsonData = JsonMapper.ToObject(text);
				}
				return _jsonData;
			}
			set{
				_jsonData = value;
			}
		}

		public string GetResponseText()
		{
			return ExecData(responseBytes);
		}

		private string ExecData(byte[] data)
		{
			string strcontent;
			if (data == null)
			{
				// With no body, a small JSON object carrying Error is built so that JsonData still
				// parses, e.g. {"code":0,"msg":"..."}.
				strcontent = "{\"code\":0,\"msg\":\"" + Error + "\"}";
			}
			else{
				strcontent = Encoding.UTF8.GetString(data);
				strcontent = UnityEngine.WWW.UnEscapeURL(strcontent);
				// A body that starts with a quote loses its first and last characters, e.g. "ok"
				// in quotes becomes ok.
				if (strcontent.StartsWith("\""))
				{
					strcontent = strcontent.Substring(1, strcontent.Length-2);
				}
			}
			CLog.Log(String.Format("{0}: {1}", StatusCode, strcontent), null);
			return strcontent;
		}



		public void SaveResponseToFile(string fileName){
			// With no body, nothing is written; otherwise FileMode.Create replaces any existing
			// file of that name.
			if(responseBytes == null){
				return;
			}
			string fullPath = CUtils.PathCombine( CUtils.GetTemSavePath(),fileName);
			FileStream fs = new FileStream(fullPath,FileMode.Create);
			BinaryWriter bw= new BinaryWriter(fs);
			bw.Write(responseBytes);
			bw.Flush();
			bw.Close();
			fs.Close();
		}
	}
}
