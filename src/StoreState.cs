/// <summary>
/// Store panel state under STATE_STORE. Prepare finds the pooled object named by GoName and
/// deactivates it recursively; Reset does nothing.
/// </summary>
public class StoreState : FlipMasterUIPanelState {

    public override void Prepare()
    {
        GameObjectPool.Instance.Find(GoName()).SetActiveRecursively(false);
    }
	
	public override string Key ()
	{
		return DoodleGameUIManager.STATE_STORE;
	}
	
	public override void Reset (jalriNor.UI.IUIState state, params object[] messages)
	{
		
	}

    public override string GoName()
    {
        return "storepanel";
    }
}
