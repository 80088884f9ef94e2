/*
 * Dialog state stored under STATE_CONGRATULATION and bound to the pooled object
 * "congratulationpanel"; Prepare hides it ahead of use, and the empty Reset adds nothing to the
 * base open and close steps.
 */
using jalriNor.Unity;
using jalriNor.UI;

public class CongratulationState : FlipMasterUIDialogState
{
    public CongratulationState()
    {
    }

    public override string Key()
    {
        return DoodleGameUIManager.STATE_CONGRATULATION;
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
        return "congratulationpanel";
    }
}
