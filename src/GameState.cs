/*
 * Panel state for STATE_GAME bound to "gaming1panel"; Escape handling in DoodleGameUIManager
 * pauses or dismisses tips while this state is current, and Prepare hides the object ahead of use.
 */
using jalriNor.Unity;
using jalriNor.UI;

public class GameState : FlipMasterUIPanelState
{
    public GameState()
    {
    }

    public override string Key()
    {
        return DoodleGameUIManager.STATE_GAME;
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
        return "gaming1panel";
    }
}
