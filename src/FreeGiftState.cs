/*
 * Dialog state for STATE_FREEGIFT tied to "freegiftpanel"; Prepare hides the object ahead of use,
 * and the empty Reset leaves opening to the base dialog behaviour.
 */
using jalriNor.Unity;
using jalriNor.UI;

public class FreeGiftState : FlipMasterUIDialogState
{
    public FreeGiftState()
    {
    }

    public override string Key()
    {
        return DoodleGameUIManager.STATE_FREEGIFT;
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
        return "freegiftpanel";
    }
}
