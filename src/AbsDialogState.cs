/*
 * Base for dialog states: entering activates the pooled object named by GoName and then runs
 * Reset, leaving deactivates it, and each hook finishes after yielding a single frame.
 */
using jalriNor.Unity;
using jalriNor.UI;
using System.Collections;

public abstract class AbsDialogState : AbsDoodleGameUIState
{
    protected AbsDialogState()
    {
    }

    public override IEnumerator PushIn(IUIState state, params object[] messages)
    {
        GameObjectPool.Instance.Find(GoName()).SetActiveRecursively(true);
        Reset(state, messages);
        yield return null;
    }

    public override IEnumerator PushOut(IUIState state, params object[] messages)
    {
        GameObjectPool.Instance.Find(GoName()).SetActiveRecursively(false);
        yield return null;
    }
}
