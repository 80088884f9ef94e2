/*
 * Generic base for MonoBehaviour singletons, where each subclass passes itself as TInstance.
 * Instance returns the cached component, or finds or creates an object named underscore plus the
 * type name and adds the component. Awake gives the static slot to the first instance and destroys
 * later duplicates, either the component alone or its whole GameObject, depending on
 * IsDestroyGameObject.
 */
using UnityEngine;

namespace jalriNor.Unity
{
    public class SingletonScript<TInstance> : MonoBehaviour
        where TInstance : SingletonScript<TInstance>
    {
        /// <summary>
        /// Each closed generic type has its own static field, so every subclass keeps a separate
        /// instance.
        /// </summary>
        private static TInstance sInstance;
        public bool IsDontDestroy = false;
        public bool IsDestroyGameObject = false;
        public static TInstance Instance
        {
            get
            {
                if (sInstance == null)
                {
                    // For a subclass named DataManger the object is called _DataManger.
                    GameObject go = GameObject.Find("_" + typeof(TInstance).Name);
                    if (go == null)
                    {
                        go = new GameObject("_" + typeof(TInstance).Name);
                    }

                    TInstance script = go.GetComponent<TInstance>();
                    if (script == null)
                    {
                        script = go.AddComponent<TInstance>();
                    }
                    sInstance = script;
                    return script;
                }
                return sInstance;
            }
        }

        public virtual void Awake()
        {
            if (sInstance == null || sInstance == this)
            {
                sInstance = this as TInstance;
            }
            else
            {
                if (IsDestroyGameObject)
                {
                    Destroy(gameObject);
                }
                else
                {
                    Destroy(this);
                }
            }

            // Only the surviving instance is kept across scene loads.
            if (IsDontDestroy && sInstance == this)
            {
                DontDestroyOnLoad(gameObject);
            }
        }

    }
}
