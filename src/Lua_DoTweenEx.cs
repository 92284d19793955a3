/*
 * Makes the public methods of the DoTweenEx component callable from Lua scripts through SLua.
 * Every wrapper follows one pattern: it takes the receiver from stack slot 1 with checkSelf,
 * converts the arguments from slot 2 upward, calls the DoTweenEx method of the same name, pushes
 * true and then any result, and returns how many values it pushed. Any exception thrown along the
 * way goes to LuaObject.error instead of escaping into native code. reg collects the wrappers into
 * the Lua type table for DoTweenEx, so a wrapper not added there cannot be reached from Lua.
 */
using System;
using UnityEngine;
using SLua;
/// <summary>
/// Preserve keeps Unity's managed code stripping from removing this class and its members, which
/// are reached through registration rather than through direct C# calls.
/// </summary>
[UnityEngine.Scripting.Preserve]
public class Lua_DoTweenEx : LuaObject {

	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Play(System.IntPtr l) {
		try {
			// Lua's colon call syntax puts the object in slot 1; if checkSelf returns something
			// that is not a DoTweenEx, the cast throws and the catch below turns that into the
			// Lua-side error.
			DoTweenEx self = (DoTweenEx)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			DoTweenEx ret = self.Play(a1);
			pushValue(l,true);
			// The int count returned by a Lua C function must match what was pushed, so the
			// leading true plus this DoTweenEx make 2; Lua can call another wrapper on the
			// returned object in the same expression.
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			// A C# exception must not unwind through native Lua frames, so it is caught here and
			// LuaObject.error produces this wrapper's return value; the same catch closes every
			// wrapper in this class.
			return LuaObject.error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Stop(System.IntPtr l) {
		try {
			DoTweenEx self = (DoTweenEx)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			self.Stop(a1);
			pushValue(l,true);
			// Stop has no result, so only true is on the stack and the count is 1; returning 2
			// here would make Lua take an extra value from below the top of the stack.
			return 1;
		}
		catch(Exception e) {
			return LuaObject.error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int StopAll(System.IntPtr l) {
		try {
			DoTweenEx self = (DoTweenEx)checkSelf(l);
			// StopAll reads nothing past slot 1 and, like Stop, reports only the true value.
			self.StopAll();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return LuaObject.error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetLoops(System.IntPtr l) {
		try {
			DoTweenEx self = (DoTweenEx)checkSelf(l);
			int a1;
			// Slots 2 and 3 are read in order into the two int parameters, so Lua must pass them
			// in the order the C# method declares; obj:SetLoops(3, 1) gives a1 = 3 and a2 = 1.
			checkType(l,2,out a1);
			int a2;
			checkType(l,3,out a2);
			DoTweenEx ret = self.SetLoops(a1,a2);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return LuaObject.error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetUpdate(System.IntPtr l) {
		try {
			DoTweenEx self = (DoTweenEx)checkSelf(l);
			bool a1;
			// checkType with a bool out parameter converts the Lua value in slot 2 into the flag
			// SetUpdate receives.
			checkType(l,2,out a1);
			DoTweenEx ret = self.SetUpdate(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return LuaObject.error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetEase(System.IntPtr l) {
		try {
			DoTweenEx self = (DoTweenEx)checkSelf(l);
			int a1;
			// The ease arrives as a plain int and is passed through unchanged, so Lua must use the
			// same numbering that DoTweenEx.SetEase expects.
			checkType(l,2,out a1);
			DoTweenEx ret = self.SetEase(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return LuaObject.error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetRelative(System.IntPtr l) {
		try {
			DoTweenEx self = (DoTweenEx)checkSelf(l);
			// SetRelative takes nothing but the receiver; its returned DoTweenEx is still pushed
			// so Lua can keep calling methods on it. DOComplete below has the same shape.
			DoTweenEx ret = self.SetRelative();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return LuaObject.error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetAutoKill(System.IntPtr l) {
		try {
			DoTweenEx self = (DoTweenEx)checkSelf(l);
			bool a1;
			checkType(l,2,out a1);
			DoTweenEx ret = self.SetAutoKill(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return LuaObject.error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetDelay(System.IntPtr l) {
		try {
			DoTweenEx self = (DoTweenEx)checkSelf(l);
			float a1;
			// The delay is read as a float, so a Lua integer such as 2 arrives as 2.0f.
			checkType(l,2,out a1);
			DoTweenEx ret = self.SetDelay(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return LuaObject.error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int DOComplete(System.IntPtr l) {
		try {
			DoTweenEx self = (DoTweenEx)checkSelf(l);
			DoTweenEx ret = self.DOComplete();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return LuaObject.error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int OnStepComplete(System.IntPtr l) {
		try {
			DoTweenEx self = (DoTweenEx)checkSelf(l);
			System.Action a1;
			// checkDelegate turns the Lua function in slot 2 into a System.Action, so the callback
			// runs Lua code whenever DoTweenEx invokes it; OnComplete and OnUpdate below read
			// their callback the same way.
			checkDelegate(l,2,out a1);
			DoTweenEx ret = self.OnStepComplete(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return LuaObject.error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int OnComplete(System.IntPtr l) {
		try {
			DoTweenEx self = (DoTweenEx)checkSelf(l);
			System.Action a1;
			checkDelegate(l,2,out a1);
			DoTweenEx ret = self.OnComplete(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return LuaObject.error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int OnUpdate(System.IntPtr l) {
		try {
			DoTweenEx self = (DoTweenEx)checkSelf(l);
			System.Action a1;
			checkDelegate(l,2,out a1);
			DoTweenEx ret = self.OnUpdate(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return LuaObject.error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int DOMoveX(System.IntPtr l) {
		try {
			DoTweenEx self = (DoTweenEx)checkSelf(l);
			float a1;
			// In Lua, obj:DOMoveX(5, 0.5, false) places obj in slot 1, so a1 = 5, a2 = 0.5 and a3
			// = false are read from slots 2, 3 and 4 before DOMoveX is called. The Y, Z and local
			// variants that follow use the same three slots.
			checkType(l,2,out a1);
			float a2;
			checkType(l,3,out a2);
			bool a3;
			checkType(l,4,out a3);
			DoTweenEx ret = self.DOMoveX(a1,a2,a3);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return LuaObject.error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int DOMoveY(System.IntPtr l) {
		try {
			DoTweenEx self = (DoTweenEx)checkSelf(l);
			float a1;
			checkType(l,2,out a1);
			float a2;
			checkType(l,3,out a2);
			bool a3;
			checkType(l,4,out a3);
			DoTweenEx ret = self.DOMoveY(a1,a2,a3);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return LuaObject.error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int DOMoveZ(System.IntPtr l) {
		try {
			DoTweenEx self = (DoTweenEx)checkSelf(l);
			float a1;
			checkType(l,2,out a1);
			float a2;
			checkType(l,3,out a2);
			bool a3;
			checkType(l,4,out a3);
			DoTweenEx ret = self.DOMoveZ(a1,a2,a3);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return LuaObject.error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int DOLocalMoveX(System.IntPtr l) {
		try {
			DoTweenEx self = (DoTweenEx)checkSelf(l);
			float a1;
			checkType(l,2,out a1);
			float a2;
			checkType(l,3,out a2);
			bool a3;
			checkType(l,4,out a3);
			DoTweenEx ret = self.DOLocalMoveX(a1,a2,a3);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return LuaObject.error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int DOLocalMoveY(System.IntPtr l) {
		try {
			DoTweenEx self = (DoTweenEx)checkSelf(l);
			float a1;
			checkType(l,2,out a1);
			float a2;
			checkType(l,3,out a2);
			bool a3;
			checkType(l,4,out a3);
			DoTweenEx ret = self.DOLocalMoveY(a1,a2,a3);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return LuaObject.error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int DOLocalMoveZ(System.IntPtr l) {
		try {
			DoTweenEx self = (DoTweenEx)checkSelf(l);
			float a1;
			checkType(l,2,out a1);
			float a2;
			checkType(l,3,out a2);
			bool a3;
			checkType(l,4,out a3);
			DoTweenEx ret = self.DOLocalMoveZ(a1,a2,a3);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return LuaObject.error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int DOMove(System.IntPtr l) {
		DoTweenEx self;
		UnityEngine.Vector3 a1;
		try {
			self = (DoTweenEx)checkSelf(l);
			// Slot 2 is converted to a Vector3, so Lua passes one vector value here rather than
			// three separate numbers; the duration and flag then follow in slots 3 and 4, as in
			// the scalar move wrappers above.
			checkType(l,2,out a1);
			float a2;
			checkType(l,3,out a2);
			bool a3;
			checkType(l,4,out a3);
			DoTweenEx ret = self.DOMove(a1,a2,a3);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return LuaObject.error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int DOAnchorPos(System.IntPtr l) {
		DoTweenEx self;
		UnityEngine.Vector3 a1;
		try {
			self = (DoTweenEx)checkSelf(l);
			// Same slot layout as DOMove: a Vector3, a float and a bool.
			checkType(l,2,out a1);
			float a2;
			checkType(l,3,out a2);
			bool a3;
			checkType(l,4,out a3);
			DoTweenEx ret = self.DOAnchorPos(a1,a2,a3);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return LuaObject.error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int DOLocalMove(System.IntPtr l) {
		DoTweenEx self;
		UnityEngine.Vector3 a1;
		try {
			self = (DoTweenEx)checkSelf(l);
			checkType(l,2,out a1);
			float a2;
			checkType(l,3,out a2);
			bool a3;
			checkType(l,4,out a3);
			DoTweenEx ret = self.DOLocalMove(a1,a2,a3);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return LuaObject.error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int DoJump(System.IntPtr l) {
		DoTweenEx self;
		UnityEngine.Vector3 a1;
		try {
			self = (DoTweenEx)checkSelf(l);
			checkType(l,2,out a1);
			float a2;
			checkType(l,3,out a2);
			bool a3;
			checkType(l,4,out a3);
			float a4;
			// DoJump reads five arguments from slots 2 through 6: a Vector3, a float, a bool, a
			// float and an int. A call obj:DoJump(v, 1, false, 2, 3) gives a4 = 2 and a5 = 3.
			// DOLocalJump below uses the same layout.
			checkType(l,5,out a4);
			int a5;
			checkType(l,6,out a5);
			DoTweenEx ret = self.DoJump(a1,a2,a3,a4,a5);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return LuaObject.error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int DoPath(System.IntPtr l) {
		try {
			DoTweenEx self = (DoTweenEx)checkSelf(l);
			UnityEngine.Vector3[] a1;
			// checkArray converts the Lua value in slot 2 into a Vector3 array, which DoPath
			// receives as its sequence of points in the order Lua supplied them.
			checkArray(l,2,out a1);
			float a2;
			checkType(l,3,out a2);
			DoTweenEx ret = self.DoPath(a1,a2);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return LuaObject.error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int DOLocalJump(System.IntPtr l) {
		DoTweenEx self;
		UnityEngine.Vector3 a1;
		try {
			self = (DoTweenEx)checkSelf(l);
			checkType(l,2,out a1);
			float a2;
			checkType(l,3,out a2);
			bool a3;
			checkType(l,4,out a3);
			float a4;
			checkType(l,5,out a4);
			int a5;
			checkType(l,6,out a5);
			DoTweenEx ret = self.DOLocalJump(a1,a2,a3,a4,a5);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return LuaObject.error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int DoScale(System.IntPtr l) {
		DoTweenEx self;
		UnityEngine.Vector3 a1;
		try {
			self = (DoTweenEx)checkSelf(l);
			// DoScale, DoRotate and DoLocalRotate take only a Vector3 and a float, so they read no
			// further than slot 3.
			checkType(l,2,out a1);
			float a2;
			checkType(l,3,out a2);
			DoTweenEx ret = self.DoScale(a1,a2);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return LuaObject.error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int DOScaleX(System.IntPtr l) {
		try {
			DoTweenEx self = (DoTweenEx)checkSelf(l);
			float a1;
			// The X, Y and Z scale wrappers each read two floats from slots 2 and 3 and nothing
			// else.
			checkType(l,2,out a1);
			float a2;
			checkType(l,3,out a2);
			DoTweenEx ret = self.DOScaleX(a1,a2);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return LuaObject.error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int DOScaleY(System.IntPtr l) {
		try {
			DoTweenEx self = (DoTweenEx)checkSelf(l);
			float a1;
			checkType(l,2,out a1);
			float a2;
			checkType(l,3,out a2);
			DoTweenEx ret = self.DOScaleY(a1,a2);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return LuaObject.error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int DOScaleZ(System.IntPtr l) {
		try {
			DoTweenEx self = (DoTweenEx)checkSelf(l);
			float a1;
			checkType(l,2,out a1);
			float a2;
			checkType(l,3,out a2);
			DoTweenEx ret = self.DOScaleZ(a1,a2);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return LuaObject.error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int DOSizeDelta(System.IntPtr l) {
		DoTweenEx self;
		UnityEngine.Vector2 a1;
		try {
			self = (DoTweenEx)checkSelf(l);
			// DOSizeDelta reads a Vector2 rather than a Vector3 from slot 2.
			checkType(l,2,out a1);
			float a2;
			checkType(l,3,out a2);
			DoTweenEx ret = self.DOSizeDelta(a1,a2);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return LuaObject.error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int DoRotate(System.IntPtr l) {
		DoTweenEx self;
		UnityEngine.Vector3 a1;
		try {
			self = (DoTweenEx)checkSelf(l);
			checkType(l,2,out a1);
			float a2;
			checkType(l,3,out a2);
			DoTweenEx ret = self.DoRotate(a1,a2);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return LuaObject.error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int DoLocalRotate(System.IntPtr l) {
		DoTweenEx self;
		UnityEngine.Vector3 a1;
		try {
			self = (DoTweenEx)checkSelf(l);
			checkType(l,2,out a1);
			float a2;
			checkType(l,3,out a2);
			DoTweenEx ret = self.DoLocalRotate(a1,a2);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return LuaObject.error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int DoSprFade(System.IntPtr l) {
		try {
			DoTweenEx self = (DoTweenEx)checkSelf(l);
			float a1;
			// The sprite, image, text and parent fade wrappers share one shape: two floats from
			// slots 2 and 3 passed straight to the matching DoTweenEx method.
			checkType(l,2,out a1);
			float a2;
			checkType(l,3,out a2);
			DoTweenEx ret = self.DoSprFade(a1,a2);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return LuaObject.error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int DoImgFade(System.IntPtr l) {
		try {
			DoTweenEx self = (DoTweenEx)checkSelf(l);
			float a1;
			checkType(l,2,out a1);
			float a2;
			checkType(l,3,out a2);
			DoTweenEx ret = self.DoImgFade(a1,a2);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return LuaObject.error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int DoTextFade(System.IntPtr l) {
		try {
			DoTweenEx self = (DoTweenEx)checkSelf(l);
			float a1;
			checkType(l,2,out a1);
			float a2;
			checkType(l,3,out a2);
			DoTweenEx ret = self.DoTextFade(a1,a2);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return LuaObject.error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int DoParentFade(System.IntPtr l) {
		try {
			DoTweenEx self = (DoTweenEx)checkSelf(l);
			float a1;
			checkType(l,2,out a1);
			float a2;
			checkType(l,3,out a2);
			DoTweenEx ret = self.DoParentFade(a1,a2);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return LuaObject.error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int DoMeshMaterialFade(System.IntPtr l) {
		try {
			DoTweenEx self = (DoTweenEx)checkSelf(l);
			UnityEngine.MeshRenderer a1;
			// DoMeshMaterialFade reads a MeshRenderer from slot 2 as an object separate from the
			// receiver in slot 1, then two floats and a string from slots 3 to 5.
			checkType(l,2,out a1);
			float a2;
			checkType(l,3,out a2);
			float a3;
			checkType(l,4,out a3);
			string a4;
			checkType(l,5,out a4);
			DoTweenEx ret = self.DoMeshMaterialFade(a1,a2,a3,a4);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return LuaObject.error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int DOLookAt(System.IntPtr l) {
		DoTweenEx self;
		UnityEngine.Vector3 a1;
		float a2;
		int a3;
		UnityEngine.Vector3 a4;
		try {
			self = (DoTweenEx)checkSelf(l);
			// DOLookAt reads a Vector3, a float, an int and a second Vector3 from slots 2 to 5;
			// all are read before the call, so a bad argument stops the wrapper before DOLookAt
			// runs.
			checkType(l,2,out a1);
			checkType(l,3,out a2);
			checkType(l,4,out a3);
			checkType(l,5,out a4);
			DoTweenEx ret = self.DOLookAt(a1,a2,a3,a4);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return LuaObject.error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int DOToRiseNum(System.IntPtr l) {
		try {
			DoTweenEx self = (DoTweenEx)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			int a2;
			checkType(l,3,out a2);
			float a3;
			checkType(l,4,out a3);
			System.Action<int> a4;
			// checkDelegate builds an Action<int> from the Lua function in slot 5, so that Lua
			// function receives an int each time DoTweenEx calls it.
			checkDelegate(l,5,out a4);
			DoTweenEx ret = self.DOToRiseNum(a1,a2,a3,a4);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return LuaObject.error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int DOSliderMove(System.IntPtr l) {
		try {
			DoTweenEx self = (DoTweenEx)checkSelf(l);
			float a1;
			checkType(l,2,out a1);
			float a2;
			checkType(l,3,out a2);
			float a3;
			checkType(l,4,out a3);
			System.Action<float> a4;
			// Same layout as DOToRiseNum, but the three leading values are floats and the callback
			// built from slot 5 takes a float.
			checkDelegate(l,5,out a4);
			DoTweenEx ret = self.DOSliderMove(a1,a2,a3,a4);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return LuaObject.error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int DoText(System.IntPtr l) {
		try {
			DoTweenEx self = (DoTweenEx)checkSelf(l);
			string a1;
			// The string in slot 2 and the float in slot 3 go to DoText unchanged.
			checkType(l,2,out a1);
			float a2;
			checkType(l,3,out a2);
			DoTweenEx ret = self.DoText(a1,a2);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return LuaObject.error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int DOScrollRectMove(System.IntPtr l) {
		DoTweenEx self;
		UnityEngine.UI.ScrollRect a1;
		UnityEngine.Vector2 a2;
		try {
			self = (DoTweenEx)checkSelf(l);
			// DOScrollRectMove needs a ScrollRect object from slot 2 and a Vector2 from slot 3.
			checkType(l,2,out a1);
			checkType(l,3,out a2);
			DoTweenEx ret = self.DOScrollRectMove(a1,a2);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return LuaObject.error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ShakePosition(System.IntPtr l) {
		try {
			DoTweenEx self = (DoTweenEx)checkSelf(l);
			float a1;
			// ShakePosition reads a float, a float, an int, a float and a bool from slots 2 to 6;
			// ShadeRotation below uses the identical layout.
			checkType(l,2,out a1);
			float a2;
			checkType(l,3,out a2);
			int a3;
			checkType(l,4,out a3);
			float a4;
			checkType(l,5,out a4);
			bool a5;
			checkType(l,6,out a5);
			DoTweenEx ret = self.ShakePosition(a1,a2,a3,a4,a5);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return LuaObject.error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ShadeRotation(System.IntPtr l) {
		try {
			DoTweenEx self = (DoTweenEx)checkSelf(l);
			float a1;
			checkType(l,2,out a1);
			float a2;
			checkType(l,3,out a2);
			int a3;
			checkType(l,4,out a3);
			float a4;
			checkType(l,5,out a4);
			bool a5;
			checkType(l,6,out a5);
			DoTweenEx ret = self.ShadeRotation(a1,a2,a3,a4,a5);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return LuaObject.error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ShakeTrans(System.IntPtr l) {
		DoTweenEx self;
		UnityEngine.Transform a1;
		float a2;
		UnityEngine.Vector3 a3;
		try {
			self = (DoTweenEx)checkSelf(l);
			// ShakeTrans takes a Transform from slot 2, separate from the receiver in slot 1,
			// followed by a float and a Vector3.
			checkType(l,2,out a1);
			checkType(l,3,out a2);
			checkType(l,4,out a3);
			DoTweenEx ret = self.ShakeTrans(a1,a2,a3);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return LuaObject.error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		// getTypeTable opens the table Lua knows by the name DoTweenEx; each addMember below
		// registers one wrapper in it, and a wrapper left out of this list is unreachable from
		// Lua.
		getTypeTable(l,"DoTweenEx");
		addMember(l,Play);
		addMember(l,Stop);
		addMember(l,StopAll);
		addMember(l,SetLoops);
		addMember(l,SetUpdate);
		addMember(l,SetEase);
		addMember(l,SetRelative);
		addMember(l,SetAutoKill);
		addMember(l,SetDelay);
		addMember(l,DOComplete);
		addMember(l,OnStepComplete);
		addMember(l,OnComplete);
		addMember(l,OnUpdate);
		addMember(l,DOMoveX);
		addMember(l,DOMoveY);
		addMember(l,DOMoveZ);
		addMember(l,DOLocalMoveX);
		addMember(l,DOLocalMoveY);
		addMember(l,DOLocalMoveZ);
		addMember(l,DOMove);
		addMember(l,DOAnchorPos);
		addMember(l,DOLocalMove);
		addMember(l,DoJump);
		addMember(l,DoPath);
		addMember(l,DOLocalJump);
		addMember(l,DoScale);
		addMember(l,DOScaleX);
		addMember(l,DOScaleY);
		addMember(l,DOScaleZ);
		addMember(l,DOSizeDelta);
		addMember(l,DoRotate);
		addMember(l,DoLocalRotate);
		addMember(l,DoSprFade);
		addMember(l,DoImgFade);
		addMember(l,DoTextFade);
		addMember(l,DoParentFade);
		addMember(l,DoMeshMaterialFade);
		addMember(l,DOLookAt);
		addMember(l,DOToRiseNum);
		addMember(l,DOSliderMove);
		addMember(l,DoText);
		addMember(l,DOScrollRectMove);
		addMember(l,ShakePosition);
		addMember(l,ShadeRotation);
		addMember(l,ShakeTrans);
		// createTypeMetatable runs last, after every addMember, and ties the table to
		// typeof(DoTweenEx) with MonoBehaviour as parent type, so members not listed here are
		// looked up through the MonoBehaviour binding. Null is passed where a constructor function
		// would go, so this table gives Lua no way to construct a DoTweenEx.
		createTypeMetatable(l,null, typeof(DoTweenEx),typeof(UnityEngine.MonoBehaviour));
	}
}
