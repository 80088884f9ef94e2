/*
 * Spins a propeller and plays a looping sound while the game is playing. Update starts
 * HelicoperAction once for each stretch of play. The coroutine first spins up over maxTime seconds
 * from speed 10 and pitch 1.1, then keeps swinging speed and pitch between their minimum and
 * maximum, and stops the sound when play ends.
 */
using UnityEngine;
using System.Collections;
using jalriNor.Unity;

public class Helicopter : MonoBehaviour {
    public GameObject propeller;
    public AudioSource sound;

    /// <summary>
    /// Set when the coroutine starts and cleared when it ends, so Update does not start a second
    /// one.
    /// </summary>
    private bool isInPlaying = false;
    private const float maxSpeed = 20;
    private const float maxSoundPitch = 2;
    private const float minSoundPitch = 0.3f;
    const float maxTime = 10;

    void Update()
    {
        if (SingletonScript<GameManger>.Instance.IsPlaying && !isInPlaying)
        {
            StartCoroutine(HelicoperAction());
        }
    }

    IEnumerator HelicoperAction()
    {
        isInPlaying = true;
        sound.loop = true;
        sound.Play();
        float speed = 0;
        float pitch = minSoundPitch;
        bool isFlip = false;
        bool isStart = true;
        double time = 0;
        while (SingletonScript<GameManger>.Instance.IsPlaying)
        {
            if (isStart)
            {
                // Speed is in degrees per frame; at time 5, speed = Lerp(10, 20, 0.5) = 15 and
                // pitch = 1.55.
                speed = Mathf.Lerp(10, maxSpeed, (float)(time / maxTime));
                pitch = Mathf.Lerp(1.1f, maxSoundPitch, (float)(time / maxTime));
                propeller.transform.Rotate(Vector3.up, speed);
                sound.pitch = pitch;
                time += Time.deltaTime;
                if (time > maxTime) { isStart = false; }
            }
            else
            {
                // After warm-up, time runs back and forth between 0 and maxTime, so speed swings
                // between 0 and 20 and pitch between 0.3 and 2. Mathf.Lerp clamps the fraction
                // when time slightly overshoots.
                speed = Mathf.Lerp(0, maxSpeed, (float)(time / maxTime));
                pitch = Mathf.Lerp(minSoundPitch, maxSoundPitch, (float)(time / maxTime));
                propeller.transform.Rotate(Vector3.up, speed);
                sound.pitch = pitch;
                if (isFlip)
                {
                    time -= Time.deltaTime;
                }
                else
                {
                    time += Time.deltaTime;
                }
                if (time < 0 && isFlip)
                {
                    isFlip = false;
                }
                if (time > maxTime && !isFlip)
                {
                    isFlip = true;
                }
            }
            yield return null;
        }
        sound.Stop();
        isInPlaying = false;
    }
}
