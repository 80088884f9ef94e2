/*
 * Interface for a typed event bus. Listeners register per event type and a post calls them in
 * registration order. A post can be delayed by a number of seconds, using a MonoBehaviour to run
 * the wait, and listeners can be cleared per type or all at once.
 */
using System;
using UnityEngine;

namespace jalriNor.Events
{
    public interface IBus
    {

        /// <summary>
        /// 注册事件监听, 调用顺序的先后根据注册顺序
        /// </summary>
        void Register<T>(Action<T> eventListener);

        /// <summary>
        /// 取消注册事件监听
        /// </summary>
        void Unregister<T>(Action<T> eventListener);

        /// <summary>
        /// 发送一个事件, 调用顺序优先根据注册顺序,后根据发送顺序
        /// </summary>
        /// <param name="theEvent"></param>
        void Post<T>(T theEvent);

        /// <summary>
        /// 延迟发送一个事件
        /// </summary>
        void Post<T>(T theEvent, float delaySec, MonoBehaviour mono);

        /// <summary>
        /// 清除事件列表
        /// </summary>
        void Clear<T>();
        void ClearAll();
    }
}
