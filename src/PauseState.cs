/*
 * Dialog state for STATE_PAUSE bound to "pausepanel", pushed by Escape during play after the game
 * is paused; Prepare hides the object ahead of use.
 */
using jalriNor.Unity;
using jalriNor.UI;

public class PauseState : FlipMasterUIDialogState
{
    public PauseState()
    {
    }

    public override string Key()
    {
        return DoodleGameUIManager.STATE_PAUSE;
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
        return "pausepanel";
    }
}
