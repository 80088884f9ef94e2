/*
 * Dialog state for STATE_EXPERIENCE bound to the pooled object "experiencepanle"; Prepare hides it
 * up front, and the empty Reset means opening does no extra setup.
 */
using jalriNor.Unity;
using jalriNor.UI;

public class ExperienceState : FlipMasterUIDialogState
{
    public ExperienceState()
    {
    }

    public override string Key()
    {
        return DoodleGameUIManager.STATE_EXPERIENCE;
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
        return "experiencepanle";
    }
}
