/// <summary>
/// Easing curves: each gives the value between start and end at t, from 0 to 1.
/// </summary>
public static class BezierCurve
{
    public static float easeInOutQuad(float start, float end, float t)
    {
        t *= 2;
        if (t < 1)
        {
            return start + (end - start) / 2 * t * t;
        }
        t--;
        return start - (end - start) / 2 * (t * (t - 2) - 1);
    }

    public static float easeOutCubic(float start, float end, float t)
    {
        t--;
        return start + (end - start) * (t * t * t + 1);
    }

    public static float easeOutQuart(float start, float end, float t)
    {
        t--;
        return start - (end - start) * (t * t * t * t - 1);
    }

    public static float easeOutSine(float start, float end, float t)
    {
        return start + (end - start) * (float)System.Math.Sin(t * System.Math.PI / 2);
    }
}
