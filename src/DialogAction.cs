/*
 * Plays a short pop-in scale tween on the assigned panel each time this component is enabled; with
 * no panel assigned, nothing happens.
 */
using UnityEngine;

public class DialogAction : MonoBehaviour
{
    public GameObject panel;

    public DialogAction()
    {
    }

    public void OnEnable()
    {
        if (panel != null)
        {
            TweenScale tween = panel.GetComponent<TweenScale>();
            // The tween is created and configured only once, growing from 0.9 to full scale over
            // 0.2 seconds; later enables only rewind and restart it.
            if (tween == null)
            {
                tween = panel.AddComponent<TweenScale>();
                panel.transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
                tween.from = new Vector3(0.9f, 0.9f, 0.9f);
                tween.to = Vector3.one;
                tween.duration = 0.2f;
                tween.ease = UITweener.Ease.InSine;
                tween.style = UITweener.Style.Once;
                tween.ignoreTimeScale = false;
            }
            tween.ResetToBeginning();
            tween.enabled = true;
        }
    }
}
