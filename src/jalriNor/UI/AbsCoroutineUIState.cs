using System;
using System.Collections;
using jalriNor.Unity;

namespace jalriNor.UI
{
    /// <summary>
    /// An IUIState whose steps are coroutines: each runs on the Handler object from the next frame,
    /// after the code that asked for the change has run and in the order the changes were asked
    /// for, with onStart called before it and onFinish after its last step.
    /// </summary>
    public abstract class AbsCoroutineUIState : IUIState
    {
        public IUIState LastState { get; set; }
        public Boolean IsAvailable { get; set; } = true;

        public abstract String Key();
        public abstract void Prepare();
        public abstract IEnumerator PushIn(IUIState state, params object[] messages);
        public abstract IEnumerator PushOut(IUIState state, params object[] messages);

        public virtual IEnumerator PopIn(IUIState state, params object[] messages)
        {
            yield break;
        }

        public virtual IEnumerator PopOut(IUIState state, params object[] messages)
        {
            yield break;
        }

        void IUIState.PushIn(IUIState state, Action onStart, Action onFinish, params object[] messages)
        {
            Run(PushIn(state, messages), onStart, onFinish);
        }

        void IUIState.PushOut(IUIState state, Action onStart, Action onFinish, params object[] messages)
        {
            Run(PushOut(state, messages), onStart, onFinish);
        }

        void IUIState.PopIn(IUIState state, Action onStart, Action onFinish, params object[] messages)
        {
            Run(PopIn(state, messages), onStart, onFinish);
        }

        void IUIState.PopOut(IUIState state, Action onStart, Action onFinish, params object[] messages)
        {
            Run(PopOut(state, messages), onStart, onFinish);
        }

        private void Run(IEnumerator steps, Action onStart, Action onFinish)
        {
            SingletonScript<Handler>.Instance.StartCoroutine(Steps(steps, onStart, onFinish));
        }

        private IEnumerator Steps(IEnumerator steps, Action onStart, Action onFinish)
        {
            yield return null;
            if (onStart != null)
            {
                onStart();
            }
            while (steps.MoveNext())
            {
                yield return steps.Current;
            }
            if (onFinish != null)
            {
                onFinish();
            }
        }
    }
}
