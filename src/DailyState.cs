/*
 * Panel state stored under STATE_DAILY and bound to "dailypanel"; Prepare hides that object ahead
 * of use, and the empty Reset leaves showing and hiding to FlipMasterUIPanelState.
 */
using jalriNor.Unity;
using jalriNor.UI;

public class DailyState : FlipMasterUIPanelState
{
    public DailyState()
    {
    }

    public override string Key()
    {
        return DoodleGameUIManager.STATE_DAILY;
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
        return "dailypanel";
    }
}
