// Stand-in for NGUI's tweens: UITweener and TweenAlpha, TweenPosition, TweenRotation, TweenScale,
// TweenHeight move their value from `from` to `to` over simulated time while enabled.
using System;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
    public enum Style { Once, Loop, PingPong }
    public enum Ease { Linear, InSine, OutSine, InOutSine, InQuad, OutQuad, InOutQuad }

    public Ease ease = Ease.Linear;
    public Style style = Style.Once;
    public float delay, duration = 1f;
    public bool ignoreTimeScale = true;
    /// <summary>
    /// A single delegate, called once when a Once tween ends, whereas NGUI's onFinished is a list
    /// of EventDelegate entries.
    /// </summary>
    public Action onFinished;
    float factor, elapsed = -1f;
    int direction = 1;


    public void SetEase(Ease value) { ease = value; }
    public void ResetToBeginning() { factor = direction > 0 ? 0 : 1; elapsed = -1f; Sample(factor); }
    public void Play(bool forward) { direction = forward ? 1 : -1; enabled = true; }

    protected virtual void Update()
    {
        float dt = ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
        if (elapsed < 0) elapsed = 0;
        elapsed += dt;
        if (elapsed < delay) return;
        factor += direction * (duration > 0 ? dt / duration : 1f);
        if (style == Style.Loop && factor > 1) factor -= 1;
        else if (style == Style.PingPong && (factor > 1 || factor < 0)) { direction = -direction; factor = Mathf.Clamp01(factor); }
        bool done = style == Style.Once && (factor >= 1 || factor <= 0);
        factor = Mathf.Clamp01(factor);
        Sample(factor);
        if (done)
        {
            enabled = false;
            if (onFinished != null) onFinished();
        }
    }

    void Sample(float t)
    {
        switch (ease)
        {
            case Ease.InSine: t = 1 - Mathf.Cos(t * Mathf.PI / 2); break;
            case Ease.OutSine: t = Mathf.Sin(t * Mathf.PI / 2); break;
            case Ease.InOutSine: t = (1 - Mathf.Cos(t * Mathf.PI)) / 2; break;
            case Ease.InQuad: t = t * t; break;
            case Ease.OutQuad: t = t * (2 - t); break;
            case Ease.InOutQuad: t = t < 0.5f ? 2 * t * t : -1 + (4 - 2 * t) * t; break;
        }
        OnUpdate(t);
    }

    protected abstract void OnUpdate(float t);
}

public class TweenAlpha : UITweener
{
    public float from = 1f, to = 1f;
    /// <summary>
    /// Only a UIWidget on the same object is faded; without one, reads give 1 and writes are
    /// dropped. NGUI's TweenAlpha also drives panels and renderers.
    /// </summary>
    public float value { get { UIWidget w = GetComponent<UIWidget>(); return w != null ? w.alpha : 1f; } set { UIWidget w = GetComponent<UIWidget>(); if (w != null) w.alpha = value; } }
    protected override void OnUpdate(float t) { value = Mathf.Lerp(from, to, t); }
}

public class TweenPosition : UITweener
{
    public Vector3 from, to;
    public bool worldSpace;
    protected override void OnUpdate(float t)
    {
        Vector3 v = from + (to - from) * t;
        if (worldSpace) transform.position = v; else transform.localPosition = v;
    }
}

public class TweenRotation : UITweener
{
    public Vector3 from, to;
    protected override void OnUpdate(float t) { transform.localRotation = Quaternion.Euler(from + (to - from) * t); }
}

public class TweenScale : UITweener
{
    public Vector3 from = Vector3.one, to = Vector3.one;
    protected override void OnUpdate(float t) { transform.localScale = from + (to - from) * t; }
}

public class TweenHeight : UITweener
{
    public int from = 100, to = 100;
    protected override void OnUpdate(float t)
    {
        UIWidget w = GetComponent<UIWidget>();
        if (w != null) w.height = Mathf.RoundToInt(Mathf.Lerp(from, to, t));
    }
}
