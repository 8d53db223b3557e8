/*
 * Exposes the SdkManager singleton to Lua through the ToLua binding layer. Register binds each
 * Lua-visible name to a static wrapper. When Lua calls one, the wrapper checks the argument count
 * and types on the Lua stack, takes the SdkManager instance from index 1, converts the rest and
 * forwards them to the SdkManager method of the same name, then pushes any return value back.
 * Login, pay, restore and video-ad calls hand a Lua table and function to SdkManager, and matching
 * callback-named entry points are registered alongside them.
 */
using System;
using LuaInterface;
using UnityEngine;
using GalvaTra;

/// <summary>
/// Holds no state of its own. Every wrapper reads its inputs from the Lua stack passed in as L and
/// reports any C# exception back as a Lua error instead of letting it escape into native code.
/// </summary>
public class SdkManagerWrap
{
	/// <summary>
	/// Every RegFunction and RegVar must sit between BeginClass and EndClass so the names land in
	/// the SdkManager class table. Passing UnityAllSceneSingleton&lt;SdkManager&gt; as the base
	/// type lets Lua resolve inherited members through the base class.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(SdkManager), typeof(UnityAllSceneSingleton<SdkManager>), null);
		L.RegFunction("doAction", new LuaCSFunction(SdkManagerWrap.doAction));
		L.RegFunction("initUserInfo", new LuaCSFunction(SdkManagerWrap.initUserInfo));
		L.RegFunction("hasAds", new LuaCSFunction(SdkManagerWrap.hasAds));
		L.RegFunction("getPlatform", new LuaCSFunction(SdkManagerWrap.getPlatform));
		L.RegFunction("initAds", new LuaCSFunction(SdkManagerWrap.initAds));
		L.RegFunction("startLogin", new LuaCSFunction(SdkManagerWrap.startLogin));
		L.RegFunction("loginCallBack", new LuaCSFunction(SdkManagerWrap.loginCallBack));
		L.RegFunction("startPay", new LuaCSFunction(SdkManagerWrap.startPay));
		L.RegFunction("payCallBack", new LuaCSFunction(SdkManagerWrap.payCallBack));
		L.RegFunction("restorePay", new LuaCSFunction(SdkManagerWrap.restorePay));
		L.RegFunction("restorePayCallback", new LuaCSFunction(SdkManagerWrap.restorePayCallback));
		L.RegFunction("ExitGame", new LuaCSFunction(SdkManagerWrap.ExitGame));
		L.RegFunction("ClipData", new LuaCSFunction(SdkManagerWrap.ClipData));
		L.RegFunction("showBannerAd", new LuaCSFunction(SdkManagerWrap.showBannerAd));
		L.RegFunction("closeBannerAd", new LuaCSFunction(SdkManagerWrap.closeBannerAd));
		L.RegFunction("playGoogleInsertAd", new LuaCSFunction(SdkManagerWrap.playGoogleInsertAd));
		L.RegFunction("playGoogleVideoAd", new LuaCSFunction(SdkManagerWrap.playGoogleVideoAd));
		L.RegFunction("playVideoCallback", new LuaCSFunction(SdkManagerWrap.playVideoCallback));
		L.RegFunction("TGLogin", new LuaCSFunction(SdkManagerWrap.TGLogin));
		L.RegFunction("TGOnChargeRequest", new LuaCSFunction(SdkManagerWrap.TGOnChargeRequest));
		L.RegFunction("TGOnChargeSuccess", new LuaCSFunction(SdkManagerWrap.TGOnChargeSuccess));
		L.RegFunction("TGOnReward", new LuaCSFunction(SdkManagerWrap.TGOnReward));
		L.RegFunction("TGOnPurchase", new LuaCSFunction(SdkManagerWrap.TGOnPurchase));
		L.RegFunction("TGOnUse", new LuaCSFunction(SdkManagerWrap.TGOnUse));
		L.RegFunction("TGOnEvent", new LuaCSFunction(SdkManagerWrap.TGOnEvent));
		// With this __eq entry, comparing two SdkManager values with == in Lua runs op_Equality
		// instead of relying on userdata identity alone.
		L.RegFunction("__eq", new LuaCSFunction(SdkManagerWrap.op_Equality));
		// Uses ToLua's shared converter, so tostring(sdk) needs no dedicated wrapper here.
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// The null setter registers TalkDataManger as read-only from Lua.
		L.RegVar("TalkDataManger", new LuaCSFunction(SdkManagerWrap.get_TalkDataManger), null);
		// Static field with both accessors, so Lua can read and overwrite the shared value.
		L.RegVar("currentTime", new LuaCSFunction(SdkManagerWrap.get_currentTime), new LuaCSFunction(SdkManagerWrap.set_currentTime));
		L.EndClass();
	}

	/// <summary>
	/// MonoPInvokeCallback lets ahead-of-time builds such as IL2CPP emit a native entry point for
	/// this static method, so the Lua runtime can call it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int doAction(IntPtr L)
	{
		int result;
		try
		{
			// The count includes the receiver at index 1, so Lua must call sdk:doAction(name).
			// Calling sdk.doAction(name) passes only one argument and fails this check.
			ToLua.CheckArgsCount(L, 2);
			// If index 1 is not an SdkManager, CheckObject raises an error, which is caught below
			// like any other.
			SdkManager sdkManager = (SdkManager)ToLua.CheckObject<SdkManager>(L, 1);
			string action = ToLua.CheckString(L, 2);
			sdkManager.doAction(action);
			// The return value is the number of results pushed onto the Lua stack, and 0 means
			// nothing is returned to Lua.
			result = 0;
		}
		catch (Exception e)
		{
			// toluaL_exception converts the C# exception into a Lua error. Its return value goes
			// straight back to the runtime.
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int initUserInfo(IntPtr L)
	{
		int result;
		try
		{
			// Eight slots: the receiver plus the seven user fields, in exactly this order.
			ToLua.CheckArgsCount(L, 8);
			SdkManager sdkManager = (SdkManager)ToLua.CheckObject<SdkManager>(L, 1);
			// Read as a 64-bit integer instead of through a double, so ids above 2^53 keep every
			// digit.
			long userid = LuaDLL.tolua_checkint64(L, 2);
			string username = ToLua.CheckString(L, 3);
			// luaL_checknumber yields a double, and the cast truncates toward zero. A Lua value of
			// 3.9 arrives as 3, and -2.5 as -2. The same applies to the next four fields.
			int level = (int)LuaDLL.luaL_checknumber(L, 4);
			int game_score = (int)LuaDLL.luaL_checknumber(L, 5);
			int game_diamonds = (int)LuaDLL.luaL_checknumber(L, 6);
			int vip = (int)LuaDLL.luaL_checknumber(L, 7);
			int gold = (int)LuaDLL.luaL_checknumber(L, 8);
			sdkManager.initUserInfo(userid, username, level, game_score, game_diamonds, vip, gold);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int hasAds(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SdkManager sdkManager = (SdkManager)ToLua.CheckObject<SdkManager>(L, 1);
			bool b = sdkManager.hasAds();
			// One boolean is pushed, so the method reports one result.
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getPlatform(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SdkManager sdkManager = (SdkManager)ToLua.CheckObject<SdkManager>(L, 1);
			string platform = sdkManager.getPlatform();
			// The platform string becomes this call's single Lua return value.
			LuaDLL.lua_pushstring(L, platform);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int initAds(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SdkManager sdkManager = (SdkManager)ToLua.CheckObject<SdkManager>(L, 1);
			sdkManager.initAds();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int startLogin(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			SdkManager sdkManager = (SdkManager)ToLua.CheckObject<SdkManager>(L, 1);
			// The table and function pass to startLogin unchanged. This wrapper keeps no reference
			// and does not dispose them, so their lifetime is up to SdkManager.
			LuaTable data = ToLua.CheckLuaTable(L, 2);
			LuaFunction func = ToLua.CheckLuaFunction(L, 3);
			sdkManager.startLogin(data, func);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int loginCallBack(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SdkManager sdkManager = (SdkManager)ToLua.CheckObject<SdkManager>(L, 1);
			// The body string passes through untouched, and any parsing is left to SdkManager.
			string body = ToLua.CheckString(L, 2);
			sdkManager.loginCallBack(body);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int startPay(IntPtr L)
	{
		int result;
		try
		{
			// Ten slots: the receiver, seven strings, then the table and function. A missing or
			// misplaced argument fails the count or the type checks that follow.
			ToLua.CheckArgsCount(L, 10);
			SdkManager sdkManager = (SdkManager)ToLua.CheckObject<SdkManager>(L, 1);
			string dataJson = ToLua.CheckString(L, 2);
			string iap = ToLua.CheckString(L, 3);
			// The price stays a string, and no numeric conversion happens here.
			string price = ToLua.CheckString(L, 4);
			string productName = ToLua.CheckString(L, 5);
			string userId = ToLua.CheckString(L, 6);
			string serialNo = ToLua.CheckString(L, 7);
			string promote = ToLua.CheckString(L, 8);
			LuaTable data = ToLua.CheckLuaTable(L, 9);
			LuaFunction func = ToLua.CheckLuaFunction(L, 10);
			sdkManager.startPay(dataJson, iap, price, productName, userId, serialNo, promote, data, func);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int payCallBack(IntPtr L)
	{
		int result;
		try
		{
			// Only the receiver is expected, so any extra arguments from Lua fail the count check.
			ToLua.CheckArgsCount(L, 1);
			SdkManager sdkManager = (SdkManager)ToLua.CheckObject<SdkManager>(L, 1);
			sdkManager.payCallBack();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int restorePay(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			SdkManager sdkManager = (SdkManager)ToLua.CheckObject<SdkManager>(L, 1);
			// Same table-and-function handoff as startLogin, with no reference kept by the
			// wrapper.
			LuaTable data = ToLua.CheckLuaTable(L, 2);
			LuaFunction func = ToLua.CheckLuaFunction(L, 3);
			sdkManager.restorePay(data, func);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int restorePayCallback(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SdkManager sdkManager = (SdkManager)ToLua.CheckObject<SdkManager>(L, 1);
			// The restore result arrives as a single string, not a table.
			string data = ToLua.CheckString(L, 2);
			sdkManager.restorePayCallback(data);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ExitGame(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SdkManager sdkManager = (SdkManager)ToLua.CheckObject<SdkManager>(L, 1);
			sdkManager.ExitGame();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ClipData(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SdkManager sdkManager = (SdkManager)ToLua.CheckObject<SdkManager>(L, 1);
			string text = ToLua.CheckString(L, 2);
			sdkManager.ClipData(text);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int showBannerAd(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SdkManager sdkManager = (SdkManager)ToLua.CheckObject<SdkManager>(L, 1);
			sdkManager.showBannerAd();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int closeBannerAd(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SdkManager sdkManager = (SdkManager)ToLua.CheckObject<SdkManager>(L, 1);
			sdkManager.closeBannerAd();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int playGoogleInsertAd(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SdkManager sdkManager = (SdkManager)ToLua.CheckObject<SdkManager>(L, 1);
			sdkManager.playGoogleInsertAd();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int playGoogleVideoAd(IntPtr L)
	{
		int result;
		try
		{
			// Four slots: the receiver, a string, then a table and a function in the same handoff
			// pattern as the login and pay calls.
			ToLua.CheckArgsCount(L, 4);
			SdkManager sdkManager = (SdkManager)ToLua.CheckObject<SdkManager>(L, 1);
			string body = ToLua.CheckString(L, 2);
			LuaTable data = ToLua.CheckLuaTable(L, 3);
			LuaFunction func = ToLua.CheckLuaFunction(L, 4);
			sdkManager.playGoogleVideoAd(body, data, func);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int playVideoCallback(IntPtr L)
	{
		int result;
		try
		{
			// Takes no payload, so only the receiver is checked.
			ToLua.CheckArgsCount(L, 1);
			SdkManager sdkManager = (SdkManager)ToLua.CheckObject<SdkManager>(L, 1);
			sdkManager.playVideoCallback();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int TGLogin(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			SdkManager sdkManager = (SdkManager)ToLua.CheckObject<SdkManager>(L, 1);
			string accountId = ToLua.CheckString(L, 2);
			// The type number is truncated toward zero like the level fields, so 1.7 becomes 1.
			int type = (int)LuaDLL.luaL_checknumber(L, 3);
			sdkManager.TGLogin(accountId, type);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int TGOnChargeRequest(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 4);
			SdkManager sdkManager = (SdkManager)ToLua.CheckObject<SdkManager>(L, 1);
			string orderId = ToLua.CheckString(L, 2);
			string iapId = ToLua.CheckString(L, 3);
			// The amount is forwarded as text and is never parsed in this wrapper.
			string currencyAmount = ToLua.CheckString(L, 4);
			sdkManager.TGOnChargeRequest(orderId, iapId, currencyAmount);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int TGOnChargeSuccess(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SdkManager sdkManager = (SdkManager)ToLua.CheckObject<SdkManager>(L, 1);
			// Takes just the order id string after the receiver.
			string orderId = ToLua.CheckString(L, 2);
			sdkManager.TGOnChargeSuccess(orderId);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int TGOnReward(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			SdkManager sdkManager = (SdkManager)ToLua.CheckObject<SdkManager>(L, 1);
			string currencyType = ToLua.CheckString(L, 2);
			// Both currency values stay strings.
			string currencyAmount = ToLua.CheckString(L, 3);
			sdkManager.TGOnReward(currencyType, currencyAmount);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int TGOnPurchase(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 4);
			SdkManager sdkManager = (SdkManager)ToLua.CheckObject<SdkManager>(L, 1);
			string item = ToLua.CheckString(L, 2);
			string itemNumber = ToLua.CheckString(L, 3);
			// All three purchase values are forwarded as strings, including the count and price.
			string priceInVirtualCurrency = ToLua.CheckString(L, 4);
			sdkManager.TGOnPurchase(item, itemNumber, priceInVirtualCurrency);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int TGOnUse(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			SdkManager sdkManager = (SdkManager)ToLua.CheckObject<SdkManager>(L, 1);
			string item = ToLua.CheckString(L, 2);
			// Two strings after the receiver, with no numeric parsing.
			string itemNumber = ToLua.CheckString(L, 3);
			sdkManager.TGOnUse(item, itemNumber);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int TGOnEvent(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 4);
			SdkManager sdkManager = (SdkManager)ToLua.CheckObject<SdkManager>(L, 1);
			string eventId = ToLua.CheckString(L, 2);
			string label = ToLua.CheckString(L, 3);
			// The parameters arrive as one string, and any structure inside it is for SdkManager
			// to interpret.
			string parameters = ToLua.CheckString(L, 4);
			sdkManager.TGOnEvent(eventId, label, parameters);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// Uses ToObject instead of CheckObject, so nil on either side is accepted and read as
			// null, and two nils compare equal.
			UnityEngine.Object x = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object y = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Unity's overloaded == treats a destroyed object as equal to null, so a destroyed
			// SdkManager compared with nil yields true.
			bool b = x == y;
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_TalkDataManger(IntPtr L)
	{
		int result;
		try
		{
			// No argument check is made, because the getter reads only the static field and
			// ignores what is on the stack.
			LuaDLL.lua_pushstring(L, SdkManager.TalkDataManger);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_currentTime(IntPtr L)
	{
		int result;
		try
		{
			// Pushed as int64 so the full long range reaches Lua without passing through a double.
			LuaDLL.tolua_pushint64(L, SdkManager.currentTime);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_currentTime(IntPtr L)
	{
		int result;
		try
		{
			// The new value sits at index 2 because index 1 holds the object or class the field is
			// assigned on. That slot is ignored, since currentTime is static.
			long currentTime = LuaDLL.tolua_checkint64(L, 2);
			SdkManager.currentTime = currentTime;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
}
