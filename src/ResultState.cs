/*
 * Dialog state for STATE_RESULT bound to "successpanel"; Prepare hides it in advance, and Escape
 * here steps back and calls the game manager's Back.
 */
using jalriNor.Unity;
using jalriNor.UI;

public class ResultState : FlipMasterUIDialogState
{
    public ResultState()
    {
    }

    public override string Key()
    {
        return DoodleGameUIManager.STATE_RESULT;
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
        return "successpanel";
    }
}
