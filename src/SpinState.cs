/*
 * Panel state for STATE_SPIN bound to "spinpanel"; Prepare hides it ahead of use, and Escape from
 * here jumps to the main state instead of stepping back.
 */
using jalriNor.Unity;
using jalriNor.UI;

public class SpinState : FlipMasterUIPanelState
{
    public SpinState()
    {
    }

    public override string Key()
    {
        return DoodleGameUIManager.STATE_SPIN;
    }

    public override void Prepare()
    {
        GameObjectPool.Instance.Find(GoName()).SetActiveRecursively(false);
    }

    public override void Reset(IUIState state, params object[] messages)
    {
    }

    public override string GoName()
    {
        return "spinpanel";
    }
}
