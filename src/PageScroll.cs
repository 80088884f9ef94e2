/*
 * Lays out a fixed set of stage-group UI anchors side by side as a wrapping carousel and animates
 * it one page left or right. SetPage places the groups directly. LeftScroll and RightScroll change
 * the 1-based current page at once, then start a coroutine that eases every anchor's x offset by
 * one Interval and moves the group that left one edge to the other. The shared isInAction flag
 * makes calls made during an animation return the page unchanged. OnEnable must run first to fill
 * groups.
 */
using System.Collections;

using UnityEngine;

public class PageScroll : MonoBehaviour
{
    public delegate void End();

    public static int MAX_PAGE_CONUT = StageUIManger.ALL_PAGE_COUNT;
    private const float Interval = 1.2f; // 每屏间隔 （物理距离）
    private const float ActionTime = 0.3f; // 动作时间

    private UIAnchor[] groups;
    private bool isInAction;
    private int index = 1;  // 当前页

    public void OnEnable()
    {
        groups = new UIAnchor[MAX_PAGE_CONUT];

        for (int i = 0; i < groups.Length; i++)
        {
            groups[i] = GameObject.Find("UI Root/Camera/Anchor/stagepanel/stage_groups/stage_group" + (i + 1)).GetComponent<UIAnchor>();
        }
    }

    // 跳转到对应页
    public void SetPage(int pageCount)
    {
        if (pageCount < 1 || pageCount > MAX_PAGE_CONUT)
            return;

        index = pageCount;
        // The group before the current page takes the first slot at -0.7, the current page takes
        // 0.5, and each later group is one Interval further right; e.g. with 5 pages and page 3,
        // group 1 sits at -0.7 and group 2 at 0.5.
        int startIndex = (index - 2 + MAX_PAGE_CONUT) % MAX_PAGE_CONUT;
        for (int i = 0; i < MAX_PAGE_CONUT; i++)
        {
            int tmp = startIndex + i;
            tmp %= MAX_PAGE_CONUT;
            groups[tmp].relativeOffset.x = -0.7f + Interval * i;
        }
    }

    // 左滑
    public int LeftScroll(End end)
    {
        if (isInAction)
            return index;

        // The new page is returned before the animation runs; end is called only after it
        // finishes.
        --index;
        index = index <= 0 ? MAX_PAGE_CONUT : index;

        StartCoroutine(leftScroll(end));

        return index;
    }
    IEnumerator leftScroll(End end)
    {
        isInAction = true;

        yield return null;

        float time = ActionTime;
        float interval = Interval;
        // Start positions are saved so each frame adds the eased distance to them, not to the last
        // frame's value.
        float[] xs = new float[MAX_PAGE_CONUT];
        for (int i = 0; i < xs.Length; i++)
            xs[i] = groups[i].relativeOffset.x;

        while (time > 0)
        {
            interval = BezierCurve.easeInOutQuad(Interval, 0, time / ActionTime);
            for (int i = 0; i < MAX_PAGE_CONUT; i++)
                groups[i].relativeOffset.x = xs[i] + interval;

            time -= Time.deltaTime;
            yield return null;
        }
        // Sets each group to exactly one Interval from its start, since the loop ends on a frame
        // step.
        for (int i = 0; i < MAX_PAGE_CONUT; i++)
            groups[i].relativeOffset.x = xs[i] + Interval;

        // Moves the group that went off the right edge to the leftmost slot; e.g. with 5 pages and
        // new page 3, group 1 goes from 5.3 to -0.7.
        groups[index < 2 ? index + 3 : index - 2].relativeOffset.x = -0.7f;

        isInAction = false;
        if (null != end)
            end();
    }

    // 右滑
    public int RightScroll(End end)
    {
        if (isInAction)
            return index;

        ++index;
        index = index > MAX_PAGE_CONUT ? 1 : index;

        StartCoroutine(rightScroll(end));

        return index;
    }
    IEnumerator rightScroll(End end)
    {
        isInAction = true;

        yield return null;

        float time = ActionTime;
        float interval = Interval;
        float[] xs = new float[MAX_PAGE_CONUT];
        for (int i = 0; i < xs.Length; i++)
            xs[i] = groups[i].relativeOffset.x;

        while (time > 0)
        {
            interval = BezierCurve.easeOutCubic(Interval, 0, time / ActionTime);
            for (int i = 0; i < MAX_PAGE_CONUT; i++)
                groups[i].relativeOffset.x = xs[i] - interval;

            time -= Time.deltaTime;
            yield return null;
        }
        for (int i = 0; i < MAX_PAGE_CONUT; i++)
            groups[i].relativeOffset.x = xs[i] - Interval;

        // Moves the group that went off the left edge to the far right; e.g. new page 4 moves
        // group 1 from -1.9 to 4.1.
        groups[index < 3 ? index + 2 : index - 3].relativeOffset.x = 4.1f;

        isInAction = false;
        if (null != end)
            end();
    }
}
