/*
 * Dialog state for STATE_RATE using the pooled object "ratepanel"; Prepare hides it up front, and
 * the empty Reset leaves everything to FlipMasterUIDialogState.
 */
using jalriNor.Unity;
using jalriNor.UI;

public class RateState : FlipMasterUIDialogState
{
    public RateState()
    {
    }

    public override string Key()
    {
        return DoodleGameUIManager.STATE_RATE;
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
        return "ratepanel";
    }
}
