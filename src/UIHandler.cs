/*
 * Bridges UIActionHandler events to AllUIManger, passing the name of the touched object as the
 * button name for the current UI state.
 */
using UnityEngine;
using jalriNor.UI;
using jalriNor.Unity;

public class UIHandler : MonoBehaviour {
	public void Start() {
		// Subscribes in Start; no unsubscription appears here.
		SingletonScript<UIActionHandler>.Instance.onHandleAction += new UIActionHandler.OnHandleAction(OnHandleAction);
		SingletonScript<UIActionHandler>.Instance.onPressed += new UIActionHandler.OnPressed(HandlePressed);
		SingletonScript<UIActionHandler>.Instance.onDrag += new UIActionHandler.OnDrag(DragAction);
        SingletonScript<UIActionHandler>.Instance.onClick += new UIActionHandler.OnClick(Click);
    }


    public void Click(GameObject go)
    {
    }

	public virtual bool OnHandleAction(UIAction uiAction, string actionValue, UIEvent uiEvent) {
		// Treats every UI action as a press on the control named by the event, and always reports
		// it as handled.
		SingletonScript<AllUIManger>.Instance.PressButton(uiEvent.name);
		
		return true;
	}

	public void HandlePressed(GameObject go, bool pressed) {
		// Only the press-down edge counts as a hold; release is ignored.
		if (pressed) {
			SingletonScript<AllUIManger>.Instance.HoldButton(go.name);
		}
	}
	
	public void DragAction(GameObject go, Vector2 delta) {
		SingletonScript<AllUIManger>.Instance.Drag(go.name, delta);
	}
}
