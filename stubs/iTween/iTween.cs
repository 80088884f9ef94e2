// Stand-in for iTween: MoveTo moves the target to "position" at "speed" (units per second) or
// over "time", after "delay", sending the "onstart" and "onallcomplete"/"oncomplete" messages.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeInQuad, easeOutQuad, easeInOutQuad, easeInSine, easeOutSine }

    Vector3 start, end;
    float delay, time, elapsed = -1f;
    string onStart, onComplete;
    GameObject onStartTarget, onCompleteTarget;

    public static void MoveTo(GameObject target, Hashtable args)
    {
        iTween tween = target.AddComponent<iTween>();
        tween.end = (Vector3)args["position"];
        tween.delay = args.ContainsKey("delay") ? System.Convert.ToSingle(args["delay"]) : 0f;
        float distance = Vector3.Distance(target.transform.position, tween.end);
        tween.time = args.ContainsKey("speed") ? distance / System.Convert.ToSingle(args["speed"])
            : args.ContainsKey("time") ? System.Convert.ToSingle(args["time"]) : 1f;
        tween.onStart = args["onstart"] as string;
        tween.onStartTarget = args["onstarttarget"] as GameObject ?? target;
        tween.onComplete = (args["onallcomplete"] ?? args["oncomplete"]) as string;
        tween.onCompleteTarget = (args["onallcompletetarget"] ?? args["oncompletetarget"]) as GameObject ?? target;
    }

    void Update()
    {
        if (delay > 0) { delay -= Time.deltaTime; return; }
        if (elapsed < 0)
        {
            elapsed = 0;
            start = transform.position;
            if (onStart != null) onStartTarget.SendMessage(onStart);
        }
        elapsed += Time.deltaTime;
        // Movement is always a linear Lerp, because EaseType is never read. iTween shapes the
        // motion by the chosen ease.
        transform.position = Vector3.Lerp(start, end, time > 0 ? elapsed / time : 1f);
        if (elapsed >= time)
        {
            Destroy(this);
            if (onComplete != null) onCompleteTarget.SendMessage(onComplete);
        }
    }
}
