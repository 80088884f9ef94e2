/*
 * Interface for a UI state manager. Next moves to a state by key or instance, and Last returns to
 * a given state or, by default, the previous one. Both accept callbacks for the start and finish
 * of the outgoing and incoming states, a parallel flag and extra messages.
 */
using System;

namespace jalriNor.UI
{
    public interface IUIManager
    {
        Boolean IsLocked { get; set; }

        IUIState CurrentState { get; set; }
        String CurrentStateKey { get; }

        IUIState GetState(String key);
        void Next(String key, params object[] messages);
        void Next(String key, Action onLastStart, Action onLastFinish, Action onStart, Action onFinish, Boolean isParallel, params object[] messages);
        /// <summary>
        /// By default no callbacks are passed and isParallel is true.
        /// </summary>
        void Next(IUIState uiState, Action onLastStart = null, Action onLastFinish = null, Action onStart = null, Action onFinish = null, Boolean isParallel = true, params object[] messages);

        void Last(String key = null, params object[] messages);
        void Last(String key, Action onLastStart, Action onLastFinish, Action onStart, Action onFinish, Boolean isParallel, params object[] messages);
        void Last(IUIState uiState, Action onLastStart = null, Action onLastFinish = null, Action onStart = null, Action onFinish = null, Boolean isParallel = true, params object[] messages);
    }
}
