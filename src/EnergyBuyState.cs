/*
 * Dialog state for STATE_ENERGYBUY that uses the pooled object "energybuypanel"; Prepare hides it
 * in advance, and opening needs nothing beyond the base dialog hooks.
 */
using jalriNor.Unity;
using jalriNor.UI;

public class EnergyBuyState : FlipMasterUIDialogState
{
    public EnergyBuyState()
    {
    }

    public override string Key()
    {
        return DoodleGameUIManager.STATE_ENERGYBUY;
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
        return "energybuypanel";
    }
}
