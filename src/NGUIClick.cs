using UnityEngine;
using LitJson;

using jalriNor.Unity;

public class NGUIClick : jalriNor.UI.UIEvent
{
#if UNITY_SERIALIZATION
	[SerializeField]
#endif
    public object obj;
    public static float sLastTime;
    /// <summary>
    /// 是否能点击，整个游戏对点击控制
    /// </summary>
    public static bool sIsEnable = true;
    public delegate void OnClick(GameObject go, object obj);
#if UNITY_SERIALIZATION
	[SerializeField]
#endif
    public event OnClick onClick;

    void Awake()
    {
        UIEventListener.Get(gameObject).onClick += ButtonClick;
        UIEventListener.Get(gameObject).onPress += ButtonPressed;
        UIEventListener.Get(gameObject).onDrag += ButtonDeag;
    }

    void ButtonClick(GameObject button)
    {
        if (!sIsEnable)
        {
            return;
        }
        if (Time.realtimeSinceStartup - sLastTime > 0.3f)
        {
            sLastTime = Time.realtimeSinceStartup;
            DoAction();
            if ( onClick != null )
            {
                onClick(gameObject, obj);
            }
            jalriNor.Unity.SingletonScript<UIActionHandler>.Instance.ButtonClick(button);
        }
    }

    void ButtonPressed(GameObject button, bool state)
    {
        if (!sIsEnable)
        {
            return;
        }
        jalriNor.Unity.SingletonScript<UIActionHandler>.Instance.HandlePressed(button, state);
    }

    public void ButtonDeag(GameObject go,Vector2 delta)
    {
        jalriNor.Unity.SingletonScript<UIActionHandler>.Instance.DragAction(go, delta);
    }

    /** 
	 * @brief 清除监听器 
	 */
    public void ClearListener()
    {
        this.onClick = null;
    }
}
