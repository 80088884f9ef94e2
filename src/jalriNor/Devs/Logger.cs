using UnityEngine;

namespace jalriNor.Devs
{
    /// <summary>
    /// Debug (D) and error (E) logging through Unity's Debug.
    /// </summary>
    public static class Logger
    {
        public static void D(object message)
        {
            Debug.Log(message);
        }

        public static void E(object message)
        {
            Debug.LogError(message);
        }
    }
}
