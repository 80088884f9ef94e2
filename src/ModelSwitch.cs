/*
 * Switches the role model shown under ModelCamera. OnEnable finds the role and trampoline roots
 * and one object per player (role1, role2, and so on), then hides both roots; showRole activates
 * the model with the given 1-based index.
 */
using UnityEngine;

public class ModelSwitch : MonoBehaviour
{
    private GameObject roleRoot;
    private GameObject trampolineRoot;
    private GameObject[] roles;
    private GameObject[] trampolines;
    private int currentRole;
    private int currentTrampoline;

    public ModelSwitch()
    {
    }

    public void HideAll()
    {
        currentRole = 0;
        currentTrampoline = 0;
    }

    private void hideAll()
    {
        roleRoot.SetActiveRecursively(false);
        trampolineRoot.SetActiveRecursively(false);
    }

    public void OnEnable()
    {
        this.roleRoot = GameObject.Find("ModelCamera/Roles");
        this.trampolineRoot = GameObject.Find("ModelCamera/Trampolines");
        this.roles = new GameObject[GameManger.PLAYER_COUNT];
        for (int i = 0; i < GameManger.PLAYER_COUNT; i++)
        {
            // Names are 1-based: if PLAYER_COUNT were 3, this would find role1 to role3 at indices
            // 0 to 2.
            this.roles[i] = GameObject.Find("ModelCamera/Roles/role" + (i + 1));
        }
        this.hideAll();
    }

    public void showRole(int index)
    {
        if (this.currentTrampoline != 0)
        {
            this.trampolineRoot.SetActiveRecursively(false);
            this.roleRoot.SetActiveRecursively(true);
        }
        // An index of 0 or less, or one equal to currentRole, changes nothing; otherwise index 2,
        // for example, activates roles[1] alone and hides the rest.
        if ((this.currentRole != index) && (index > 0))
        {
            for (int i = 0; i < GameManger.PLAYER_COUNT; i++)
            {
                this.roles[i].SetActiveRecursively((i + 1) == index);
            }
        }
    }

    public void showTrampoline(int index)
    {
    }
}
