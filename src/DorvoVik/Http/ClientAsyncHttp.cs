/*
 * Tracks outstanding HTTP requests from Unity's per-frame Update on one lazily created object that
 * persists across scene loads. Request.Send adds each request to _listRequest. Every frame,
 * finished requests have their callback run on the main thread and are then removed. Waiting
 * requests past their timeout are failed first and removed on a later frame.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

namespace DorvoVik.Http
{
	public class ClientAsyncHttp : MonoBehaviour
	{
		private static ClientAsyncHttp _inst;
		private static GameObject _instobj;

		public List<Request> _listRequest = new List<Request>();

		public static ClientAsyncHttp mIns{
			get{
				if(_inst == null){
					_instobj = new GameObject("ClientAsyncHttp");
					GameObject.DontDestroyOnLoad(_instobj);
					_inst = _instobj.AddComponent<ClientAsyncHttp>();
				}
				return _inst;
			}
		}

		private static object _objlock = new object();

		private bool CheckCanRemove(Request temrequest){
			bool blnremove = false;
			if(temrequest == null){
				blnremove = true;
				return blnremove;
			}
			else if(temrequest._reqstate == RequestState.Done){
				blnremove = true;
				return blnremove;
			}
			else if(temrequest._reqstate == RequestState.Waiting){
				//超时
				if(temrequest._curcall.ElapsedMilliseconds >= temrequest._timeout){
					temrequest.OnResponseCallback(-1,null,"连接超时:" + temrequest._url + " " + temrequest._curcall.ElapsedMilliseconds );
				}
			}
			return blnremove;
		}

		void Update(){
		    if(_listRequest.Count<=0){
				return;
			}
			Request temrequest;
			// Walking backward keeps RemoveAt from shifting entries not yet visited; null entries
			// are dropped without any callback.
			for(int i=_listRequest.Count-1;i >=0;i--){
				temrequest = _listRequest[i];
				if(CheckCanRemove(temrequest)){
					if(temrequest!=null){
						temrequest._responsecallback(temrequest);
					}
					_listRequest.RemoveAt(i);
				}
			}
		}
	}
}
