/*
 * Dialog state for STATE_NEED bound to the pooled object "trampolineNeedpanel"; Prepare hides it
 * in advance, and the empty Reset adds no setup to the base open and close steps.
 */
using jalriNor.Unity;
using jalriNor.UI;

public class NeedUIState : FlipMasterUIDialogState
{
    public NeedUIState()
    {
    }

    public override string Key()
    {
        return DoodleGameUIManager.STATE_NEED;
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
        return "trampolineNeedpanel";
    }
}
