/*
 * Dialog state for STATE_SPECIAL bound to the pooled object "speciallpanel"; Prepare hides it in
 * advance, and the empty Reset does no setup on opening.
 */
using jalriNor.Unity;
using jalriNor.UI;

public class SpecialState : FlipMasterUIDialogState
{
    public SpecialState()
    {
    }

    public override string Key()
    {
        return DoodleGameUIManager.STATE_SPECIAL;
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
        return "speciallpanel";
    }
}
