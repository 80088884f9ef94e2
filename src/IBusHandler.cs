/*
 * Interface for per-type event handlers that return a Boolean. Handlers for an event type are
 * called in the order they were registered, and they can be cleared per type or all at once.
 */
using System;

public interface IBusHandler
{
    /// <summary>
    /// 注册事件监听, 调用顺序的先后根据注册顺序
    /// </summary>
    void RegisterHandler<T>(Func<T, Boolean> handler);

    /// <summary>
    /// 取消注册事件监听
    /// </summary>
    void UnregisterHandler<T>(Func<T, Boolean> handler);

    /// <summary>
    /// 当收到事件后的回调
    /// </summary>
    /// <param name="theEvent"></param>
    /// <returns></returns>
    Boolean OnHandle<T>(T theEvent);

    void ClearHandler<T>();

    void ClearHandlerAll();
}
