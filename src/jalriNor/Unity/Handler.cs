using System;
using System.Collections;
using UnityEngine;

namespace jalriNor.Unity
{
    /// <summary>
    /// Calls back after a delay in game time; also the object that UI state coroutines run on.
    /// </summary>
    public class Handler : SingletonScript<Handler>
    {
        /// <summary>
        /// What a delayed callback is handed.
        /// </summary>
        public class Message
        {
        }

        public void HandleDelay(Action<Message> callback, float delaySec)
        {
            StartCoroutine(Delay(callback, delaySec));
        }

        private IEnumerator Delay(Action<Message> callback, float delaySec)
        {
            yield return new WaitForSeconds(delaySec);
            callback(new Message());
        }
    }
}
