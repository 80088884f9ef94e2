/*
 * Helpers that find objects or components and create them when missing, plus name and path lookups
 * over the hierarchy. Name lookups check a caller's list before searching the scene, and they add
 * whatever the scene search finds to that list. GetFullPath and FindByPath both use the same
 * slash-separated path form. Delayed destruction is scheduled through the Handler singleton.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace jalriNor.Unity.GameObjects
{
    public static class GameObjectExtensions
    {
        /// <summary>
        /// 获取TypeName的组件, 没有就新建一个
        /// </summary>
        public static Component GetComponentOrNew(this GameObject gameObject, String typeName)
        {
            // Returns the existing component when present, so repeated calls never add a
            // duplicate.
            Component component = gameObject.GetComponent(typeName);
            if (component == null)
            {
                component = gameObject.AddComponent(typeName);
            }
            return component;
        }

        /// <summary>
        /// 获取Type的组件, 没有就新建一个
        /// </summary>
        public static Component GetComponentOrNew(this GameObject gameObject, Type type)
        {
            Component component = gameObject.GetComponent(type);
            if (component == null)
            {
                component = gameObject.AddComponent(type);
            }
            return component;
        }

        /// <summary>
        /// 获取泛型的组件, 没有就新建一个
        /// </summary>
        public static T GetComponentOrNew<T>(this GameObject gameObject) where T : Component
        {
            T t = gameObject.GetComponent<T>();
            if (t == null)
            {
                t = gameObject.AddComponent<T>();
            }
            return t;
        }

        /// <summary>
        /// A non-null object passed in is returned as is; otherwise the scene is searched by name,
        /// and if no active object has that name a new root object is created.
        /// </summary>
        public static GameObject FindOrNew(String name, GameObject gameObject)
        {
            if (gameObject == null)
            {
                gameObject = GameObject.Find(name);
            }
            if (gameObject == null)
            {
                gameObject = new GameObject(name);
            }
            return gameObject;
        }

        public static GameObject FindOrNew(String name, String path, GameObject parent)
        {
            GameObject goret = null;
            // path is relative to parent and may contain slashes, but a created object is named
            // name and sits directly under parent, so a later lookup by the same path finds it
            // only when path equals name.
            if (parent.transform.Find(path) == null)
            {
                goret = new GameObject(name);
                goret.transform.parent = parent.transform;

            }
            else
            {
                goret = parent.transform.Find(path).gameObject;
            }
            return goret;
        }

        public static GameObject FindOrNew(String name)
        {
            // Passing null makes the scene search run.
            return FindOrNew(name, null);
        }

        // 从列表中找到GameObject
        public static GameObject GetGameObject(String name, List<GameObject> list)
        {
            // Stays null through the loop because a match returns directly, so the scene fallback
            // runs whenever nothing in the list matched.
            GameObject gameObject = null;
            foreach (GameObject go in list)
            {
                try
                {
                    // Skips destroyed or unnamed entries; Unity's == null is also true for
                    // destroyed objects.
                    if (go == null || string.IsNullOrEmpty(go.name))
                    {
                        continue;
                    }

                    // Exact, case-sensitive name match; the first matching entry wins, so a later
                    // duplicate in the list is never returned.
                    if (go.name.Equals(name))
                    {
                        return go;
                    }
                }
                catch (Exception e)
                {
                    // Logs the error and moves on to the next entry.
                    Devs.Logger.E(e);
                }
            }

            if (gameObject == null)
            {
                // The scene search finds only active objects; a hit is added to the list so the
                // next lookup for this name is served from there.
                gameObject = GameObject.Find(name);
                if (gameObject != null)
                {
                    list.Add(gameObject);
                }
            }

            return gameObject;
        }

        public static String GetFullPath(this GameObject go)
        {
            // Builds the path by prepending each parent's name, e.g. Panel1 under Left under Top
            // gives Top/Left/Panel1.
            String path = go.name;
            while (go.transform.parent != null)
            {
                go = go.transform.parent.gameObject;
                path = go.name + "/" + path;
            }
            return path;
        }

        /// <summary>
        /// 通过路径来找到物体， 如, Top/Left/Panel1
        /// </summary>
        public static GameObject FindByPath(String path)
        {
            // Finds the first segment in the scene, then finds the rest of the path as a child of
            // it; e.g. Top/Left/Panel1 finds Top, then Left/Panel1 below it. With one segment the
            // scene result is returned directly, and a missing root or child gives null.
            String[] paths = path.Split(new char[] { '/' });
            GameObject go = GameObject.Find(paths[0]);
            if (paths.Length > 1 && go != null)
            {
                // Skips the first segment and its slash to get the child path relative to it.
                String subfix = path.Substring(paths[0].Length + 1);
                Transform child = go.transform.Find(subfix);
                go = child != null ? child.gameObject : null;
            }
            return go;
        }

        public static void DestroyDelay(this GameObject go, float delay)
        {
            // The null check covers an object destroyed elsewhere before the delay ends.
            SingletonScript<Handler>.Instance.HandleDelay((Handler.Message msg) =>
            {
                if (go != null)
                {
                    GameObject.Destroy(go);
                }
            }, delay);
        }
    }
}
