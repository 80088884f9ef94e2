/*
 * Receives string messages by method name, converts them and forwards them. Lifecycle messages
 * become Message values for onHandle, server time is parsed to a long, claim data passes through
 * unchanged, and purchases go straight to a GameUnityHandler on the same GameObject. Instance
 * finds the object named _UnityHandler and adds the component when it is missing. Every level load
 * drops all subscribers, so listeners must register again after each scene change.
 */
using System;
using UnityEngine;
using jalriNor.Unity.GameObjects;
using jalriNor.Unity;

public class UnityHandler : MonoBehaviour
{
    public enum Message { onCreate, onStart, onResume, onPause, onStop, onDestroy, onFullScreenClosed };

    private static UnityHandler sInstance;

    public delegate void OnHandle(Message message);
    public event OnHandle onHandle;
    public delegate void OnPurchaseSuccess(int id);
    public event OnPurchaseSuccess onPurchaseSuccess;
    public delegate void OnGetServerTime(long time);
    public event OnGetServerTime onGetServerTime;
    public delegate void OnClaim(string data);
    public event OnClaim onClaim;

    public static UnityHandler Instance
    {
        get
        {
            // The first caller caches whichever component it finds or adds, and Awake then keeps
            // that reference.
            if (sInstance == null)
            {
                GameObject go = GameObject.Find("_UnityHandler");
                UnityHandler script = go.GetComponentOrNew<UnityHandler>();
                sInstance = script;
                return script;
            }
            return sInstance;
        }
    }

    // Use this for initialization
    public virtual void Awake()
    {
        // Only the first instance to wake, or the one already cached, takes the static slot; later
        // instances stay alive but Instance ignores them.
        if (sInstance == null || sInstance == this)
        {
            sInstance = this;
        }
    }


    public void OnLevelWasLoaded(int level)
    {
        // Drops every subscriber on each loaded level.
        Clear();
    }

    /// <summary>
    /// 这个消息将在运行线程中被调用, 你的操作将会影响到主线程
    /// 如，unity object堆积
    /// </summary>
    public void Handle(String message)
    {
        if (onHandle != null)
        {
            // GetMessage throws when the text is not an exact Message name, so an unknown message
            // fails before onHandle runs.
            onHandle(GetMessage(message));
        }
    }

    /// <summary>
    /// 消息将在主线程中被调用
    /// </summary>
    public void PurchaseSuccess(String id)
    {
        GameUnityHandler gameUnityHandler = base.GetComponent<GameUnityHandler>();
        // Parses the id and passes it straight to the GameUnityHandler on this GameObject, e.g.
        // "6" unlocks player 3; int.Parse throws on non-numeric text.
        gameUnityHandler.OnPurchaseSuccess(int.Parse(id));
    }

    /// <summary>
    /// 消息将在线程中被调用
    /// </summary>
    public void GetServerTime(String time)
    {
        if (onGetServerTime != null)
        {
            // The text is parsed with long.Parse before any listener sees it.
            onGetServerTime(long.Parse(time));
        }
    }

    public void Claim(String data)
    {
        if (onClaim != null)
        {
            onClaim(data);
        }
    }

    public void Clear()
    {
        onHandle = null;
        onPurchaseSuccess = null;
        onGetServerTime = null;
        onClaim = null;
    }

    public static Message GetMessage(string message)
    {
        // The match is case-sensitive: "onStart" parses but "OnStart" throws.
        return (Message)Enum.Parse(typeof(Message), message);
    }
}
