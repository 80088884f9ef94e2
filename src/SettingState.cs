/*
 * Dialog state for STATE_SETTING that uses the pooled object "settingpanel"; Prepare hides it
 * ahead of use, and opening adds nothing to the base dialog hooks.
 */
using jalriNor.Unity;
using jalriNor.UI;

public class SettingState : FlipMasterUIDialogState
{
    public SettingState()
    {
    }

    public override string Key()
    {
        return DoodleGameUIManager.STATE_SETTING;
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
        return "settingpanel";
    }
}
