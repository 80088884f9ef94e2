/*
 * Interface for one UI screen in the manager's flow. PushIn and PushOut run when moving forward
 * from A to B, and PopIn and PopOut run when going back from B to A, each with start and finish
 * callbacks. LastState links to the state to return to, and Key names this state.
 */
using System;

namespace jalriNor.UI
{
    public interface IUIState
    {
        void Prepare();
        IUIState LastState { get; set; }
        Boolean IsAvailable { get; set; }
        String Key();

        /// <summary>
        /// 片头, state新状态的头切入
        /// 调用时机, 状态由A切到B时, 由B调用
        /// </summary>
        void PushIn(IUIState state, Action onStart, Action onFinish, params object[] messages);

        /// <summary>
        /// 片头, state原状态的头切出
        /// 调用时机, 状态由A切到B时, 由B调用
        /// </summary>
        void PushOut(IUIState state, Action onStart, Action onFinish, params object[] messages);

        /// <summary>
        /// 片尾, state原状态的尾切入
        /// 调用时机, 状态由B切到A时, 由B调用
        /// </summary>
        void PopIn(IUIState state, Action onStart, Action onFinish, params object[] messages);

        /// <summary>
        /// 片尾, state新状态的尾切出
        /// 调用时机, 状态由B切到A时, 由B调用
        /// </summary>
        void PopOut(IUIState state, Action onStart, Action onFinish, params object[] messages);
    }
}
