/*
 * Keeps one Lua state for the app and passes Unity's frame and application events to delegates set
 * from Lua. The single PLua lives on a GameObject that survives scene loads; mIns creates it on
 * first use, together with the Coroutines host that runs Delay calls. Unity's Start builds the
 * state and runs the entry module, and that module's require calls read TextAssets from the
 * lanchcomres bundle. ReStart clears the delegates and delays, disposes the state and runs Start
 * again.
 */
using System;
using System.Collections;
using UnityEngine;
using SLua;
using DorvoVik.Loader;

namespace DorvoVik
{
    /// <summary>
    /// Holds the Lua state and hands the engine's events to Lua.
    /// </summary>
    [CustomLuaClass]
    public class PLua : MonoBehaviour
    {
        public static string enterLua = "main";
        public static bool firstEnter = true;

        protected static PLua _inst;
        private static LuaSvr _luaSvr;

        public Action<int, int> updateFn;
        public Action<PLua, bool> onAppPauseFn;
        public Action<PLua, bool> onAppFocusFn;
        public Action onAppQuitFn;
        public Action onDestroyFn;
        // 为true时操作被锁住，拖动交给列表
        public bool operatelock;

        /// <summary>
        /// Created on first access on an object kept across scene loads, with the Coroutines that
        /// mCoroutine returns.
        /// </summary>
        public static PLua mIns
        {
            get
            {
                if (_inst != null)
                {
                    return _inst;
                }
                GameObject obj = new GameObject("PLua");
                DontDestroyOnLoad(obj);
                // Coroutines is added first so that mCoroutine finds it on the same object.
                obj.AddComponent<Coroutines>();
                _inst = obj.AddComponent<PLua>();
                return _inst;
            }
        }

        public static Coroutines mCoroutine
        {
            get { return mIns.GetComponent<Coroutines>(); }
        }

        void Start()
        {
            PreInitLua();
            _luaSvr.start(enterLua);
        }

        /// <summary>
        /// Makes the Lua state with every binder registered; require reads a module as the
        /// TextAsset of that name in the entry bundle.
        /// </summary>
        public void PreInitLua()
        {
            _luaSvr = new LuaSvr();
            _luaSvr.init();
            // A module that is missing from the bundle, or is not a TextAsset, gives null to the
            // loader.
            LuaSvr.mainState.loaderDelegate = (name) =>
            {
                TextAsset asset = ResourcesLoader.mIns.LoadAsset("lanchcomres", name) as TextAsset;
                return asset != null ? asset.bytes : null;
            };
        }

        public static void ReStart()
        {
            PLua plua = mIns;
            // Delegates and pending delays are dropped before disposal, so nothing set by the old
            // state runs after it is disposed.
            plua.RemoveAllEvents();
            StopAllDelay();
            if (LuaSvr.mainState != null)
            {
                LuaSvr.mainState.Dispose();
            }
            // Calling Start directly makes a new LuaSvr and runs enterLua again.
            plua.Start();
        }

        /// <summary>
        /// Calls fn with args after that many seconds; the handle goes to StopDelay.
        /// </summary>
        public static object Delay(LuaFunction fn, float seconds, params object[] args)
        {
            return mCoroutine.StartCoroutine(DelayCall(fn, seconds, args));
        }

        private static IEnumerator DelayCall(LuaFunction fn, float seconds, object[] args)
        {
            // The wait uses scaled time, as WaitForSeconds does.
            yield return new WaitForSeconds(seconds);
            fn.call(args);
        }

        public static void StopDelay(object handle)
        {
            // A handle that is not a Coroutine is passed on as null.
            mCoroutine.StopCoroutine(handle as Coroutine);
        }

        public static void StopAllDelay()
        {
            mCoroutine.StopAllCoroutines();
        }

        public void RemoveAllEvents()
        {
            updateFn = null;
            onAppPauseFn = null;
            onAppFocusFn = null;
            onAppQuitFn = null;
            onDestroyFn = null;
        }

        void Update()
        {
            if (updateFn != null)
            {
                // The frame time reaches Lua in whole milliseconds, truncated: 0.0166 s gives 16.
                updateFn(Time.frameCount, (int)(Time.deltaTime * 1000));
            }
        }

        void OnApplicationPause(bool paused)
        {
            if (onAppPauseFn != null) { onAppPauseFn(this, paused); }
        }

        void OnApplicationFocus(bool focused)
        {
            if (onAppFocusFn != null) { onAppFocusFn(this, focused); }
        }

        void OnApplicationQuit()
        {
            if (onAppQuitFn != null) { onAppQuitFn(); }
        }

        void OnDestroy()
        {
            if (onDestroyFn != null) { onDestroyFn(); }
        }
    }
}
