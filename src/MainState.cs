/*
 * Panel state for STATE_MAIN bound to "mainpanel", entered by loadingEnd; Prepare hides the object
 * ahead of time, and Escape from here pushes the quit panel.
 */
using jalriNor.Unity;
using jalriNor.UI;

public class MainState : FlipMasterUIPanelState
{
    public MainState()
    {
    }

    public override string Key()
    {
        return DoodleGameUIManager.STATE_MAIN;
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
        return "mainpanel";
    }
}
