/*
 * Plays the idle clip on enable. Whenever the countdown runs out, it cross-fades to the show clip
 * with idle queued after it; the first show comes after 8 seconds, and later ones after a random
 * delay drawn from MinAllTime and MaxAllTime.
 */
using System;
using UnityEngine;

public class RoleAnimation : MonoBehaviour
{
    public AnimationClip idle;
    public AnimationClip show;
    private float time= 8;
    private float MaxAllTime = 7;
    private float MinAllTime = 9;

    public RoleAnimation()
    {
    }

    private void Start()
    {
    }

    public void OnEnable()
    {
        this.animation.CrossFade(idle.name);
    }

    private void Update()
    {
        this.time -= Time.deltaTime;
        if (this.time < 0.0f)
        {
            this.animation.CrossFade(this.show.name);
            this.animation.CrossFadeQueued(this.idle.name);
            this.time = UnityEngine.Random.Range(this.MinAllTime, this.MaxAllTime);
        }
    }
}
