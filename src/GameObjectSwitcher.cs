/*
 * Alternately activates two groups of objects on a timer while enabled. Each pass activates group1
 * and deactivates group2 when state is true, or the reverse when it is false, then flips state and
 * waits time seconds.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GameObjectSwitcher : MonoBehaviour {
    public List<GameObject> group1;
    public List<GameObject> group2;
    public float time;
    public bool state;
    // Use this for initialization
    void OnEnable()
    {
        // Started by name so that OnDisable can stop it with the matching string.
        StartCoroutine("SwitchC");
    }

    void OnDisable()
    {
        StopCoroutine("SwitchC");
    }

    IEnumerator SwitchC()
    {
        while (this.enabled)
        {
            for (int i = 0; i < group1.Count; i++)
            {
                group1[i].SetActiveRecursively(state);
            }
            for (int i = 0; i < group2.Count; i++)
            {
                group2[i].SetActiveRecursively(!state);
            }
            state = !state;
            yield return new WaitForSeconds(time);
        }
    }
}
