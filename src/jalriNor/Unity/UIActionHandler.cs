/*
 * Relays UI input to whoever subscribed. Each public method raises its matching event with the
 * same arguments, and does nothing when nobody has subscribed. The bool returned by onHandleAction
 * subscribers is discarded by HandleAction, and every subscriber runs whatever the others return.
 */
using UnityEngine;
using jalriNor.UI;

namespace jalriNor.Unity
{
    /// <summary>
    /// Hub of UI input: actions, presses, drags and clicks go to whoever registered for them.
    /// </summary>
    public class UIActionHandler : SingletonScript<UIActionHandler>
    {
        public delegate bool OnHandleAction(UIAction uiAction, string actionValue, UIEvent uiEvent);
        public delegate void OnPressed(GameObject go, bool pressed);
        public delegate void OnDrag(GameObject go, Vector2 delta);
        public delegate void OnClick(GameObject go);

        public event OnHandleAction onHandleAction;
        public event OnPressed onPressed;
        public event OnDrag onDrag;
        public event OnClick onClick;

        public void HandleAction(UIAction uiAction, string actionValue, UIEvent uiEvent)
        {
            if (onHandleAction != null)
            {
                onHandleAction(uiAction, actionValue, uiEvent);
            }
        }

        public void ButtonClick(GameObject button)
        {
            if (onClick != null)
            {
                onClick(button);
            }
        }

        public void HandlePressed(GameObject button, bool pressed)
        {
            if (onPressed != null)
            {
                onPressed(button, pressed);
            }
        }

        public void DragAction(GameObject go, Vector2 delta)
        {
            if (onDrag != null)
            {
                onDrag(go, delta);
            }
        }
    }
}
