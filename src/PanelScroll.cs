/*
 * Carousel of three pages, moved by animating each UIAnchor's horizontal relativeOffset. init
 * spaces the pages one unit apart. LeftScroll and RightScroll shift every page by one unit over
 * half a second, then wrap the page that ran off one edge around to the other. GetMiddle works out
 * the centred page from the offsets, and isInAction stays true while a scroll runs.
 */
using System.Collections;
using UnityEngine;

public class PanelScroll : MonoBehaviour
{
    private const float Interval = 1f;
    private const float ActionTime = 0.5f;
    public int MAX_PAGE_CONUT = 3;
    public UIAnchor[] panels;
    [HideInInspector]
    public bool isInAction;
    [HideInInspector]
    public bool isInited;
    [HideInInspector]
    public int index;

    public PanelScroll()
    {
    }

    public void OnEnable()
    {
        // Only exactly three pages set isInited; any other count makes init do nothing.
        isInited = panels != null && panels.Length == 3;
    }

    public void init()
    {
        if (!isInited)
        {
            return;
        }
        for (int i = 0; i < 3; i++)
        {
            // The offsets become -0.5, 0.5 and 1.5, for which GetMiddle reports page 1.
            panels[i].relativeOffset.x = -0.5f + Interval * i;
        }
    }

    public int GetMiddle()
    {
        float maxX = float.MinValue;
        int index = 0;
        for (int i = 0; i < MAX_PAGE_CONUT; i++)
        {
            if (maxX < panels[i].relativeOffset.x)
            {
                maxX = panels[i].relativeOffset.x;
                index = i;
            }
        }
        // The middle page is the one just left of the rightmost: rightmost 2 gives 1, 1 gives 0,
        // and 0 wraps to 2.
        return index == 0 ? 2 : index - 1;
    }

    public void RightScroll(END end)
    {
        StartCoroutine(rightScroll(end));
    }

    public void LeftScroll(END end)
    {
        StartCoroutine(leftScroll(end));
    }

    private System.Collections.IEnumerator leftScroll(END end)
    {
        isInAction = true;
        yield return null;
        float time = ActionTime;
        float interval = Interval;
        float[] xs = new float[MAX_PAGE_CONUT];
        for (int i = 0; i < xs.Length; i++)
        {
            xs[i] = panels[i].relativeOffset.x;
        }
        while (time > 0)
        {
            // Each frame places the pages at their start offsets plus the eased amount; after the
            // loop, every page is snapped to exactly one unit right of its start.
            interval = BezierCurve.easeInOutQuad(Interval, 0, time / ActionTime);
            for (int i = 0; i < MAX_PAGE_CONUT; i++)
            {
                panels[i].relativeOffset.x = xs[i] + interval;
            }
            time = time - Time.deltaTime;
            yield return null;
        }
        float maxX = float.MinValue;
        for (int i = 0; i < MAX_PAGE_CONUT; i++)
        {
            panels[i].relativeOffset.x = xs[i] + Interval;
            if (maxX < xs[i] + Interval)
            {
                maxX = xs[i] + Interval;
                index = i;
            }
        }
        // The page pushed past the right end wraps to -0.5: starting from -0.5, 0.5, 1.5, the
        // pages end at 0.5, 1.5, -0.5, and GetMiddle then gives page 0.
        panels[index].relativeOffset.x = -0.5f;
        if (end != null)
        {
            end();
        }
        isInAction = false;
    }

    private System.Collections.IEnumerator rightScroll(END end)
    {
        isInAction = true;
        yield return null;
        float time = ActionTime;
        float interval = Interval;
        float[] xs = new float[MAX_PAGE_CONUT];
        for (int i = 0; i < xs.Length; i++)
        {
            xs[i] = panels[i].relativeOffset.x;
        }
        while (time > 0)
        {
            interval = BezierCurve.easeOutCubic(Interval, 0, time / ActionTime);
            for (int i = 0; i < MAX_PAGE_CONUT; i++)
            {
                panels[i].relativeOffset.x = xs[i] - interval;
            }
            time = time - Time.deltaTime;
            yield return null;
        }
        float minX = float.MaxValue;
        for (int i = 0; i < MAX_PAGE_CONUT; i++)
        {
            panels[i].relativeOffset.x = xs[i] - Interval;
            if (minX > xs[i] + Interval)
            {
                minX = xs[i] + Interval;
                index = i;
            }
        }
        // The page pushed past the left end wraps to 1.5: starting from -0.5, 0.5, 1.5, the pages
        // end at 1.5, -0.5, 0.5, and GetMiddle then gives page 2.
        panels[index].relativeOffset.x = 1.5f;
        if (end != null)
        {
            end();
        }
        isInAction = false;
    }

    public delegate void END();
}
