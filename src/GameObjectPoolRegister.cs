/*
 * Adds its own GameObject to the shared GameObjectPool on Awake, unless isRegistered is already
 * set.
 */
using UnityEngine;
using System;

public class GameObjectPoolRegister : MonoBehaviour
{
    public Boolean isRegistered = false;
    // Use this for initialization
    void Awake()
    {
        if (!isRegistered)
        {
            GameObjectPool.Instance.Add(this.gameObject);
        }
    }
}
