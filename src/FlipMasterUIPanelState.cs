/*
 * Base for panels: on push-in it activates the pooled object and passes its key to
 * AllUIManger.getIn before Reset, whatever state is passed in; on push-out it hides the object and
 * calls getOut only when another panel is passed in.
 */
using jalriNor.Unity;
using jalriNor.UI;
using System.Collections;

public abstract class FlipMasterUIPanelState : AbsPanelState
{
    protected FlipMasterUIPanelState()
    {
    }

    public override IEnumerator PushIn(IUIState state, params object[] messages)
    {
        if (state is AbsPanelState || state == null)
        {
            GameObjectPool.Instance.Find(GoName()).SetActiveRecursively(true);
            SingletonScript<AllUIManger>.Instance.getIn(Key());
        }
        else
        {
            GameObjectPool.Instance.Find(GoName()).SetActiveRecursively(true);
            SingletonScript<AllUIManger>.Instance.getIn(Key());
        }
        Reset(state, messages);
        yield return null;
    }

    public override IEnumerator PushOut(IUIState state, params object[] messages)
    {
        // With a dialog or null passed in, the panel stays active and AllUIManger.getOut is not
        // called.
        if (state is AbsPanelState)
        {
            GameObjectPool.Instance.Find(GoName()).SetActiveRecursively(false);
            SingletonScript<AllUIManger>.Instance.getOut(Key());
        }
        yield return null;
    }
}
