/*
 * Bridges Unity C# calls to the Android activity. Each static method looks up
 * UnityPlayer.currentActivity through JNI and invokes one Java method of matching name, passing
 * along any int or string argument. No state is kept between calls, so they may come in any order.
 * Every call sits in a try/catch that logs the exception and then falls back to a fixed value or
 * does nothing, so failures never reach the caller.
 */
using UnityEngine;
using System;

public class DoodlePlatform{

	/// <summary>
	/// Three screnn display refrence.
	/// 1 --|--- just one play with down screen
	/// 2 --+--- play with down left screen
	/// 3 --|^-- play with up right screen
	/// </summary>
	public static int LAND_BOTTOM = 1;
	public static int LAND_BOTTOM_LEFT = 2;
	public static int LAND_TOP_RIGHT = 3;
	/// <summary>
	/// The portrait values start at 11. These fields are public static but not readonly, so any
	/// code can reassign them at runtime.
	/// </summary>
	public static int PORT_BOTTOM = 11;
	public static int PORT_TOP = 12;

	
	/// <summary>
	/// The Java method must return boolean. Call&lt;bool&gt; throws on a signature mismatch, and
	/// the catch then yields false.
	/// </summary>
	public static bool IsFullScreenSmallIsReady()
	{
		try
		{
			// currentActivity is read again on every call rather than cached, so each call reaches
			// whichever activity is current.
			AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");	
			AndroidJavaObject obj_UnityActivity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");  			
			return obj_UnityActivity.Call<bool>("isFullScreenSmallIsReady");			
		}
		catch(Exception e)
		{
			jalriNor.Devs.Logger.D(e);
		}
		// Reached only after the bridge threw. The caller cannot tell this false from a real "not
		// ready" answer.
		return false;
	}	
	
	/// <summary>
	/// Works like the readiness check but queries isFullScreenSmallIsShowing, and any failure also
	/// reports false.
	/// </summary>
	public static bool IsFullScreenSmallIsShowing()
	{
		try
		{
			AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");	
			AndroidJavaObject obj_UnityActivity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");  			
			return obj_UnityActivity.Call<bool>("isFullScreenSmallIsShowing");			
		}
		catch(Exception e)
		{
			jalriNor.Devs.Logger.D(e);
		}
		return false;
	}
	
	/// <summary>
	/// Queries isFullScreenShowing. A bridge failure looks the same as the ad simply not showing.
	/// </summary>
	public static bool IsFullScreenShowing()
	{
		try
		{
			AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");	
			AndroidJavaObject obj_UnityActivity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");  			
			return obj_UnityActivity.Call<bool>("isFullScreenShowing");			
		}
		catch(Exception e)
		{
			jalriNor.Devs.Logger.D(e);
		}
		return false;
	}
	
	/// <summary>
	/// Call without a type argument invokes a void Java method. Exceptions are logged and never
	/// rethrown, so the caller gets no sign of failure.
	/// </summary>
	public static void ShowExitAds()
	{
		try
		{
			AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");			
			AndroidJavaObject obj_UnityActivity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");  	
			obj_UnityActivity.Call("showExitAds");			
		}
		catch(Exception e)
		{
			jalriNor.Devs.Logger.D(e);
		}
	}
	
	/// <summary>
	/// Calls hideExitAds. Nothing here tracks whether ShowExitAds ran first.
	/// </summary>
	public static void HideExitAds()
	{
		try
		{
			AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");			
			AndroidJavaObject obj_UnityActivity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");  
			obj_UnityActivity.Call("hideExitAds");			
		}
		catch(Exception e)
		{
			jalriNor.Devs.Logger.D(e);
		}
	}
		
	/// <summary>
	/// The C# side keeps no visibility flag, so each repeated call reaches Java.
	/// </summary>
	public static void ShowAds()
	{
		try
		{
			AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");			
			AndroidJavaObject obj_UnityActivity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");  
			obj_UnityActivity.Call("showAds");			
		}
		catch(Exception e)
		{
			jalriNor.Devs.Logger.D(e);
		}
	}
	
	public static void HideAds()
	{
		try
		{
			AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");			
			AndroidJavaObject obj_UnityActivity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");  
			obj_UnityActivity.Call("hideAds");			
		}
		catch(Exception e)
		{
			jalriNor.Devs.Logger.D(e);
		}
	}
	
	public static void ShowFeatureview()
	{
		try
		{
			AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");			
			AndroidJavaObject obj_UnityActivity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");  
			obj_UnityActivity.Call("showFeatureview");			
		}
		catch(Exception e)
		{
			jalriNor.Devs.Logger.D(e);
		}
	}
	
	/// <summary>
	/// type is passed unchanged as a Java int with no range check. Any value, including ones
	/// outside the constants above, reaches showFeatureviewRect as is.
	/// </summary>
	public static void ShowFeatureviewRect(int type)
	{
		try
		{
			AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");			
			AndroidJavaObject obj_UnityActivity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");  
			obj_UnityActivity.Call("showFeatureviewRect", type);			
		}
		catch(Exception e)
		{
			jalriNor.Devs.Logger.D(e);
		}
	}
	
	/// <summary>
	/// Takes no type, so the same call is used whichever show method opened the view.
	/// </summary>
	public static void HideFeatureview()
	{
		try
		{
			AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");			
			AndroidJavaObject obj_UnityActivity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");  
			obj_UnityActivity.Call("hideFeatureview");			
		}
		catch(Exception e)
		{
			jalriNor.Devs.Logger.D(e);
		}
	}
	
	/// <summary>
	/// Forwards id as a Java int and returns at once. No purchase result comes back through this
	/// method.
	/// </summary>
	public static void Purchase(int id)
	{
		try
		{
			AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");			
			AndroidJavaObject obj_UnityActivity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");  
			obj_UnityActivity.Call("purchase", id);			
		}
		catch(Exception e)
		{
			jalriNor.Devs.Logger.D(e);
		}
	}
	
	
	public static bool IsNetworkOk()
	{
		try
		{
			AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");			
			AndroidJavaObject obj_UnityActivity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");  
			return obj_UnityActivity.Call<bool>("isNetworkOk");			
		}
		catch(Exception e)
		{
			jalriNor.Devs.Logger.D(e);
		}
		// On failure this reports the network as available, unlike the false fallback of the
		// full-screen queries. Callers therefore proceed as if online when the bridge is missing.
		return true;
	}
	
	public static string GetUuid()
	{
		try
		{
			AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");			
			AndroidJavaObject obj_UnityActivity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");  
			return obj_UnityActivity.Call<string>("getUuid");			
		}
		catch(Exception e)
		{
			jalriNor.Devs.Logger.D(e);
		}
		// When getUuid cannot be reached, every such device returns the same fixed string.
		return "Test";
	}
	
	public static string GetStorageRoot()
	{
		try
		{
			AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");			
			AndroidJavaObject obj_UnityActivity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");  
			return obj_UnityActivity.Call<string>("getStorageRoot");			
		}
		catch(Exception e)
		{
			jalriNor.Devs.Logger.D(e);
		}
		// This fallback is returned on any failure, so callers building paths from the result need
		// to handle it.
		return string.Empty;
	}
	
	public static void Rate(string packageName)
	{
		try
		{
			AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");			
			AndroidJavaObject obj_UnityActivity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");  
			// packageName is sent as a java.lang.String, with no null or empty check here.
			obj_UnityActivity.Call("rate",packageName);			
		}
		catch(Exception e)
		{
			jalriNor.Devs.Logger.D(e);
		}
	}
	
	public static void MoreGames()
	{
		try
		{
			AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");			
			AndroidJavaObject obj_UnityActivity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");  
			obj_UnityActivity.Call("moreGames");			
		}
		catch(Exception e)
		{
			jalriNor.Devs.Logger.D(e);
		}
	}
	
	public static void GetTime()
	{
		try
		{
			AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");			
			AndroidJavaObject obj_UnityActivity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");  
			// Invoked as a void call, so nothing comes back through this method.
			obj_UnityActivity.Call("getTime");			
		}
		catch(Exception e)
		{
			jalriNor.Devs.Logger.D(e);
		}
	}
	
	public static void ClearNotification()
	{
		try
		{
			AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");			
			AndroidJavaObject obj_UnityActivity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");  
			obj_UnityActivity.Call("clearNotification");			
		}
		catch(Exception e)
		{
			jalriNor.Devs.Logger.D(e);
		}
	}
	
	public static void ShowQuests(){
		try
		{
			AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");			
			AndroidJavaObject obj_UnityActivity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");  
			obj_UnityActivity.Call("showQuests");			
		}
		catch(Exception e)
		{
			jalriNor.Devs.Logger.D(e);
		}
	}
	
	public static void UpdateQuest(string eventId, int incr){
		try
		{
			AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");			
			AndroidJavaObject obj_UnityActivity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");  
			// eventId and incr are matched in that order to a (String, int) Java signature. A
			// mismatch throws and is only logged.
			obj_UnityActivity.Call("updateQuest", eventId, incr);			
		}
		catch(Exception e)
		{
			jalriNor.Devs.Logger.D(e);
		}
	}
	
	public static void showTotast(string message)
	{
		try
		{
			AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");			
			AndroidJavaObject obj_UnityActivity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");  
			// The Java method name must match this spelling exactly. If either side is renamed,
			// the lookup fails and the error is only logged.
			obj_UnityActivity.Call("showTotast", message);			
		}
		catch(Exception e)
		{
			jalriNor.Devs.Logger.D(e);
		}
	}
}
