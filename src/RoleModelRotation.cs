/*
 * Lets the role model be spun by Rotate calls; when the mouse button is released after a spin, it
 * waits half a second and then eases the Y angle back to 180 degrees.
 */
using System.Collections;
using UnityEngine;

public class RoleModelRotation : MonoBehaviour
{
    private bool isInRotation;

    public RoleModelRotation()
    {
    }

    private void Start()
    {
    }

    private System.Collections.IEnumerator back()
    {
        float time = 0.5f;
        while (time > 0)
        {
            time -= Time.deltaTime;
            yield return null;
        }
        float rY = transform.localEulerAngles.y;
        Vector3 localRotation = new Vector3(transform.localEulerAngles.x, transform.localEulerAngles.y, transform.localEulerAngles.z);
        // The return duration scales with distance: from 90 degrees it takes 0.5 s, from 0 degrees
        // a full second, and at 180 the loop is skipped.
        float Alltime = Mathf.Abs(rY - 180);
        Alltime = Alltime / 180f;
        time = Alltime;
        while (time > 0)
        {
            time -= Time.deltaTime;
            localRotation.y = BezierCurve.easeOutSine(180, rY, time / Alltime);
            transform.localEulerAngles = localRotation;
            yield return null;
        }
        this.isInRotation = false;
    }

    public void Rotate(float angle)
    {
        // Stopping coroutines cancels any pending return, so a new spin is not pulled back partway
        // through.
        StopAllCoroutines();
        this.isInRotation = true;
        if (angle != 0)
        {
            transform.Rotate(Vector3.up * angle);
        }
    }

    private void Update()
    {
        if (Input.GetMouseButtonUp(0) && this.isInRotation)
        {
            StopAllCoroutines();
            StartCoroutine(back());
        }
    }
}
