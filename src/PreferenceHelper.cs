/*
 * Keeps notification timer keys and an on/off notification setting in PlayerPrefs.
 */
using UnityEngine;

/// <summary>
/// 通知
/// </summary>
public class PreferenceHelper : MonoBehaviour
{
	public static string TIMER_SESSION = "TIMER_SESSION";
	public static string TIMER_ENERGY = "TIMER_ENERGY";

	public PreferenceHelper()
	{
	}
	

	public void init()
	{
		PlayerPrefs.SetString("BG_TIMER_KEYS", TIMER_SESSION + "," + TIMER_ENERGY);
	}
	

	internal void SetNotiTime(string key, long time)
	{
		PlayerPrefs.SetString(key, key + "," + time);
	}
	
	/// <summary>
	/// Flips setting_notify and returns the new value. With nothing stored it reads 1, so the first
	/// call stores and returns 0.
	/// </summary>
	public int NotificationSwitch()
	{
		int flag = PlayerPrefs.GetInt("setting_notify", 1);
		flag = ((flag == 0) ? 1 : 0);
		PlayerPrefs.SetInt("setting_notify", flag);
		return flag;
	}
	
	public int GetNotifiction()
	{
		return PlayerPrefs.GetInt("setting_notify", 1);
	}
}
