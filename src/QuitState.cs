/*
 * Panel state for STATE_QUIT bound to "quitpanel", pushed when Escape is released on the main
 * menu; Prepare hides the object in advance.
 */
using jalriNor.Unity;
using jalriNor.UI;

public class QuitState : FlipMasterUIPanelState
{
    public QuitState()
    {
    }

    public override string Key()
    {
        return DoodleGameUIManager.STATE_QUIT;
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
        return "quitpanel";
    }
}
