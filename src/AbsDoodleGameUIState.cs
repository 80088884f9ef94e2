/*
 * Base for the game's UI states: subclasses name their scene object through GoName and refresh its
 * contents in Reset, while popping in or out replays the matching push coroutine.
 */
using System.Collections;
using UnityEngine;
using jalriNor.Unity;
using jalriNor.UI;

public abstract class AbsDoodleGameUIState : AbsCoroutineUIState
{
    public abstract string GoName();

    public abstract void Reset(IUIState state, params object[] messages);

    protected AbsDoodleGameUIState()
    {
    }

    public override IEnumerator PopIn(IUIState state, params object[] messages)
    {
        // Steps the push coroutine by hand and forwards each yielded value, so a pop takes the
        // same frames as a push.
        IEnumerator coroutine = PushIn(state, messages);
        while (coroutine.MoveNext())
        {
            yield return coroutine.Current;
        }
    }

    public override IEnumerator PopOut(IUIState state, params object[] messages)
    {
        IEnumerator coroutine = PushOut(state, messages);
        while (coroutine.MoveNext())
        {
            yield return coroutine.Current;
        }
    }
}
