/*
 * Base for full-screen panel states: pushing shows or hides the pooled object unless the state
 * passed in is a dialog, and Reset runs on every push-in either way.
 */
using jalriNor.Unity;
using jalriNor.UI;
using System.Collections;

public abstract class AbsPanelState : AbsDoodleGameUIState
{
    protected AbsPanelState()
    {
    }

    public override IEnumerator PushIn(IUIState state, params object[] messages)
    {
        // A dialog passed in leaves the panel object's active flag exactly as it was.
        if (state is AbsDialogState)
        {
        }
        else
        {
            GameObjectPool.Instance.Find(GoName()).SetActiveRecursively(true);
        }
        Reset(state, messages);
        yield return null;
    }

    public override IEnumerator PushOut(IUIState state, params object[] messages)
    {
        if (state is AbsDialogState)
        {
        }
        else
        {
            GameObjectPool.Instance.Find(GoName()).SetActiveRecursively(false);
        }
        yield return null;
    }
}
