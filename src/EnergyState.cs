/*
 * Dialog state for STATE_ENERGY bound to "energypanel"; Prepare hides the object ahead of time,
 * and the empty Reset leaves opening and closing entirely to FlipMasterUIDialogState.
 */
using jalriNor.Unity;
using jalriNor.UI;

public class EnergyState : FlipMasterUIDialogState
{
    public EnergyState()
    {
    }

    public override string Key()
    {
        return DoodleGameUIManager.STATE_ENERGY;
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
        return "energypanel";
    }
}
