using System;
using System.Collections.Generic;
using jalriNor.Unity;

namespace jalriNor.UI
{
    /// <summary>
    /// State machine of the screens. Next makes the current state the new state's LastState, then the
    /// current state pushes out and the new one pushes in; Last pops back to LastState (or the named
    /// state). The new state is current as soon as the change starts. Going on to the state that the
    /// current one came from is a return: it keeps where that state itself came from; going on to the
    /// current state keeps its LastState as it was.
    /// </summary>
    public abstract class AbsUIManager<T> : SingletonScript<T>, IUIManager where T : AbsUIManager<T>
    {
        protected Dictionary<String, IUIState> uiStates = new Dictionary<String, IUIState>();
        protected IUIState currentState;

        public Boolean IsLocked { get; set; }

        public IUIState CurrentState
        {
            get { return currentState; }
            set { currentState = value; }
        }

        public String CurrentStateKey
        {
            get { return currentState == null ? null : currentState.Key(); }
        }

        public override void Awake()
        {
            base.Awake();
            Init();
        }

        public virtual void Init()
        {
        }

        public virtual void Update()
        {
        }

        public IUIState GetState(String key)
        {
            IUIState state;
            return key != null && uiStates.TryGetValue(key, out state) ? state : null;
        }

        public void Next(String key, params object[] messages)
        {
            Next(GetState(key), null, null, null, null, true, messages);
        }

        public void Next(String key, Action onLastStart, Action onLastFinish, Action onStart, Action onFinish, Boolean isParallel, params object[] messages)
        {
            Next(GetState(key), onLastStart, onLastFinish, onStart, onFinish, isParallel, messages);
        }

        public void Next(IUIState uiState, Action onLastStart = null, Action onLastFinish = null, Action onStart = null, Action onFinish = null, Boolean isParallel = true, params object[] messages)
        {
            if (IsLocked || uiState == null)
            {
                return;
            }
            IUIState last = currentState;
            if (last != uiState && (last == null || last.LastState != uiState))
            {
                uiState.LastState = last;
            }
            currentState = uiState;
            Change(last, uiState, onLastStart, onLastFinish, onStart, onFinish, isParallel, true, messages);
        }

        public void Last(String key = null, params object[] messages)
        {
            Last(key, null, null, null, null, true, messages);
        }

        public void Last(String key, Action onLastStart, Action onLastFinish, Action onStart, Action onFinish, Boolean isParallel, params object[] messages)
        {
            Last(key == null ? (currentState == null ? null : currentState.LastState) : GetState(key), onLastStart, onLastFinish, onStart, onFinish, isParallel, messages);
        }

        public void Last(IUIState uiState, Action onLastStart = null, Action onLastFinish = null, Action onStart = null, Action onFinish = null, Boolean isParallel = true, params object[] messages)
        {
            if (IsLocked || uiState == null)
            {
                return;
            }
            IUIState last = currentState;
            currentState = uiState;
            Change(last, uiState, onLastStart, onLastFinish, onStart, onFinish, isParallel, false, messages);
        }

        /// <summary>
        /// Runs the old state's step out and the new state's step in, together or one after the other.
        /// </summary>
        private void Change(IUIState last, IUIState next, Action onLastStart, Action onLastFinish, Action onStart, Action onFinish, Boolean isParallel, Boolean forward, object[] messages)
        {
            Action stepIn = () =>
            {
                if (forward)
                {
                    next.PushIn(last, onStart, onFinish, messages);
                }
                else
                {
                    next.PopIn(last, onStart, onFinish, messages);
                }
            };
            if (last == null)
            {
                stepIn();
                return;
            }
            Action lastFinish = isParallel ? onLastFinish : () =>
            {
                if (onLastFinish != null)
                {
                    onLastFinish();
                }
                stepIn();
            };
            if (forward)
            {
                last.PushOut(next, onLastStart, lastFinish, messages);
            }
            else
            {
                last.PopOut(next, onLastStart, lastFinish, messages);
            }
            if (isParallel)
            {
                stepIn();
            }
        }
    }
}
