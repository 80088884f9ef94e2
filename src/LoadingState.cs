/*
 * Panel state for STATE_LOADING using the pooled object "loadingpanel"; Prepare hides it ahead of
 * use, and the empty Reset leaves the work to FlipMasterUIPanelState.
 */
using jalriNor.Unity;
using jalriNor.UI;

public class LoadingState : FlipMasterUIPanelState
{
    public LoadingState()
    {
    }

    public override string Key()
    {
        return DoodleGameUIManager.STATE_LOADING;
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
        return "loadingpanel";
    }
}
