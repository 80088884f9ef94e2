/*
 * Base for the game's popups: on open it activates the pooled object, passes its key to
 * AllUIManger.getIn, runs Reset and plays the "open" sound; on close it hides the object, calls
 * getOut and plays "close".
 */
using jalriNor.Unity;
using jalriNor.UI;
using System.Collections;

public abstract class FlipMasterUIDialogState : AbsDialogState
{
    protected FlipMasterUIDialogState()
    {
    }

    public override IEnumerator PushIn(IUIState state, params object[] messages)
    {
        GameObjectPool.Instance.Find(GoName()).SetActiveRecursively(true);
        SingletonScript<AllUIManger>.Instance.getIn(Key());
        Reset(state, messages);
        SingletonScript<SoundManager>.Instance.PlayingSoundOnce("open", 0.2f);
        yield return null;
    }

    public override IEnumerator PushOut(IUIState state, params object[] messages)
    {
        GameObjectPool.Instance.Find(GoName()).SetActiveRecursively(false);
        SingletonScript<AllUIManger>.Instance.getOut(Key());
        SingletonScript<SoundManager>.Instance.PlayingSoundOnce("close", 0.2f);
        yield return null;
    }
}
