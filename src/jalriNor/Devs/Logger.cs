using UnityEngine;

namespace jalriNor.Devs
{
    /// <summary>
    /// Debug (D) and error (E) logging through Unity's Debug.
    /// </summary>
    public static class Logger
    {
        /// <summary>
        /// An exception is logged by its message alone.
        /// </summary>
        public static void D(object message)
        {
            Debug.Log(message is System.Exception ? ((System.Exception)message).Message : message);
        }

        public static void E(object message)
        {
            Debug.LogError(message);
        }
    }
}
