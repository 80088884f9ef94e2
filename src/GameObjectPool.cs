/*
 * Keeps one scene-wide list of GameObjects that can be looked up by name. Instance finds or
 * creates an object named "GAMEOBJECTPOOL" and attaches this component on first use. Name lookups
 * go through GameObjectExtensions.GetGameObject, which searches the list first, then searches the
 * scene and adds any hit to the list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using jalriNor.Unity.GameObjects;

public class GameObjectPool : MonoBehaviour
{

    private static GameObjectPool sGameObjectPool;
    public List<GameObject> gameObjects;

    public static GameObjectPool Instance
    {
        get
        {
            if (sGameObjectPool == null)
            {
                GameObject go = GameObjectExtensions.FindOrNew("GAMEOBJECTPOOL");
                sGameObjectPool = go.GetComponentOrNew<GameObjectPool>();
            }
            return sGameObjectPool;
        }
    }

    // Use this for initialization
    void Awake()
    {
        sGameObjectPool = this;
        if (gameObjects == null)
        {
            gameObjects = new List<GameObject>();
        }
    }

    void OnDestroy()
    {
        // Only the instance held in the static field clears it, so destroying a second copy leaves
        // the live reference in place.
        if (sGameObjectPool == this)
        {
            sGameObjectPool = null;
        }
    }

    /// <summary>
    /// Adds the requested component to the found object when it lacks one.
    /// </summary>
    public T FindComponent<T>(String name) where T : Component
    {
        GameObject go = GameObjectExtensions.GetGameObject(name, gameObjects);
        return go.GetComponentOrNew<T>();
    }

    public Component FindComponent(String name, Type type)
    {
        GameObject go = GameObjectExtensions.GetGameObject(name, gameObjects);
        return go.GetComponentOrNew(type);
    }

    public GameObject Find(String name)
    {
        return GameObjectExtensions.GetGameObject(name, gameObjects);
    }

    public void Add(GameObject go)
    {
        gameObjects.Add(go);
    }

    public void Remove(GameObject go)
    {
        gameObjects.Remove(go);
    }
}
