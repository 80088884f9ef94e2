// Stand-in for NGUI's input: UICamera sends the host's clicks, presses and drags to an object as
// NGUI does (OnClick/OnPress/OnDrag messages), and UIEventListener turns them into its delegates.
using UnityEngine;

public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);
    public delegate void BoolDelegate(GameObject go, bool state);
    public delegate void VectorDelegate(GameObject go, Vector2 delta);

    public VoidDelegate onClick;
    public BoolDelegate onPress;
    public VectorDelegate onDrag;

    void OnClick() { if (onClick != null) onClick(gameObject); }
    void OnPress(bool isPressed) { if (onPress != null) onPress(gameObject, isPressed); }
    void OnDrag(Vector2 delta) { if (onDrag != null) onDrag(gameObject, delta); }

    public static UIEventListener Get(GameObject go)
    {
        UIEventListener listener = go.GetComponent<UIEventListener>();
        return listener != null ? listener : go.AddComponent<UIEventListener>();
    }
}

public class UICamera : MonoBehaviour
{
    /// <summary>The widget under the pointer while the host delivers a touch to it.</summary>
    public static GameObject hoveredObject;

    /// <summary>True when the pointer is over a widget.</summary>
    public static bool Raycast(Vector3 inPos, out RaycastHit hit)
    {
        hit = default(RaycastHit);
        return hoveredObject != null;
    }

    public static void Click(GameObject go) { Send(go, "OnClick"); }
    public static void Press(GameObject go, bool pressed) { Send(go, "OnPress", pressed); }
    public static void Drag(GameObject go, Vector2 delta) { Send(go, "OnDrag", delta); }

    static void Send(GameObject go, string message, params object[] args)
    {
        if (!go.activeInHierarchy) return;
        foreach (MonoBehaviour mb in go.GetComponents<MonoBehaviour>()) Engine.Call(mb, message, args);
    }
}
