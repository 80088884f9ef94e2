/*
 * Runs a panel with four tabs (role, scene, trampoline, tricks), each backed by its own
 * UIMangerBase sub-manager kept in a dictionary keyed by PART. The current tab in Part decides
 * three things: which content panel is active, which "_on" toolbar object is active, and which
 * sub-manager receives getIn, button presses this class does not handle, and drags. It also
 * advances a shop tutorial stored as the integer tutorial_shop in DataManger. A tap on the grey
 * background or on a specific toolbar tab each moves that step forward by one. The setCurrent
 * methods and ChangePlayer forward to the sub-manager under a fixed key.
 */
using System;
using System.Collections.Generic;
using DoodleMan;
using UnityEngine;
using jalriNor.Excel;
using jalriNor.Unity;

public class SwitchUIManger : UIMangerBase
{
    /// <summary>
    /// Tab identifiers; each value is a key in switchs and is tied to one content panel and one
    /// toolbar object in RefreshPart.
    /// </summary>
    public enum PART
    {
        Role,
        Scene,
        Trampoline,
        Tricks
    }

    /// <summary>
    /// 人物/场景/弹床 的显示部分
    /// </summary>
    public GameObject RolePart;
    public GameObject ScenePart;
    public GameObject TrampolinePart;
    public GameObject TricksPart;
    /// <summary>
    /// The *Switch fields hold the toolbar objects whose paths end in "_on"; RefreshPart shows only
    /// the one for the current tab, next to its panel.
    /// </summary>
    public GameObject RoleSwitch;
    public GameObject SceneSwitch;
    public GameObject TrampolineSwitch;
    public GameObject TricksSwitch;

    /// <summary>
    /// One sub-manager per tab, filled once in init; every later lookup by Part assumes all four
    /// keys exist.
    /// </summary>
    private Dictionary<PART, UIMangerBase> switchs;

    /// <summary>
    /// Field initializers run before the base constructor calls init, so Part is already Role
    /// there. getIn keeps whatever tab was last chosen unless the tutorial is at step 0.
    /// </summary>
    public PART Part = PART.Role;

    /// <summary>
    /// Called from the UIMangerBase constructor. RefreshPart depends on every path below resolving,
    /// since GameObject.Find returns null for a missing path. Constructing each sub-manager also
    /// runs that sub-manager's own init through the same base constructor.
    /// </summary>
    public override void init()
    {
        RolePart = GameObject.Find("UI Root/Camera/Anchor/switchpanel/role_part");
        ScenePart = GameObject.Find("UI Root/Camera/Anchor/switchpanel/scene_part");
        TrampolinePart = GameObject.Find("UI Root/Camera/Anchor/switchpanel/trampoline_part");
        TricksPart = GameObject.Find("UI Root/Camera/Anchor/switchpanel/tricks_part");
        RoleSwitch = GameObject.Find("UI Root/Camera/Anchor/switchpanel/switch_toolbar/roles_toolbar/trampoline_roles_on");
        SceneSwitch = GameObject.Find("UI Root/Camera/Anchor/switchpanel/switch_toolbar/scene_toolbar/trampoline_scene_on");
        TrampolineSwitch = GameObject.Find("UI Root/Camera/Anchor/switchpanel/switch_toolbar/trampoline_toolbar/trampoline_on");
        TricksSwitch = GameObject.Find("UI Root/Camera/Anchor/switchpanel/switch_toolbar/tricks_toolbar/trampoline_tricks_on");
        switchs = new Dictionary<PART, UIMangerBase>();
        switchs[PART.Role] = new RoleSwitch();
        switchs[PART.Scene] = new SceneSwitch();
        switchs[PART.Trampoline] = new TrampolineSwitch();
        switchs[PART.Tricks] = new TrickSwitch();
    }

    public override void getIn()
    {
        // Step 0 means the shop tutorial has not started; showing page 1 and forcing the Role tab
        // puts the panel on the tab the tutorial begins from, before the refresh below.
        int step = SingletonScript<DataManger>.Instance.getInt(DataManger.DataType.tutorial_shop);
        if (step == 0)
        {
            //在一开始进来 但是是进来教程阶段  教程流程 点了pop => 第一页商店教程 => 点击道具中心后进入第二页商店教程
            SingletonScript<AllUIManger>.Instance.ShowTutorial(TutorialManger.TutorialType.shop, 1, true);
            Part = PART.Role;
        }
        // Panels are toggled first, so the sub-manager's getIn runs with only its own panel
        // active.
        RefreshPart();
        switchs[Part].getIn();
    }

    public override void getOut()
    {
    }

    public override void pressButton(string button_name)
    {
        // Any name containing "toolbar" goes to pressToolBar, which reacts only to the four exact
        // tab names; other such names do nothing.
        if (button_name.Contains("toolbar"))
        {
            pressToolBar(button_name);
        }
        else if (button_name == "gray_bg1")
        {
            //点击商店的处理对象
            int i = SingletonScript<DataManger>.Instance.getInt(DataManger.DataType.tutorial_shop);

            // Grey-background taps advance the even steps: 0→1 (page 2), 2→3 (page 4), 4→5 (page
            // 6), 6→7 (hide). The odd steps in between are advanced by tab taps in pressToolBar;
            // for example, step 1 waits for the tricks tab. Any other value is written back
            // unchanged.
            switch (i)
            {
                case 0:
                    i++;
                    //显示 点击道具中心 教程
                    SingletonScript<AllUIManger>.Instance.ShowTutorial(TutorialManger.TutorialType.shop, 2, true);
                    break;
                case 2:
                    i++;
                    //显示 点击场景 教程
                    SingletonScript<AllUIManger>.Instance.ShowTutorial(TutorialManger.TutorialType.shop, 4, true);
                    break;
                case 4:
                    i++;
                    SingletonScript<AllUIManger>.Instance.ShowTutorial(TutorialManger.TutorialType.shop, 6, true);
                    break;
                case 6:
                    i++;
                    SingletonScript<AllUIManger>.Instance.HideTutorial();
                    break;
            }
            SingletonScript<DataManger>.Instance.setInt(DataManger.DataType.tutorial_shop, i);
        }
        else if (button_name == "gold_add_button")
        {
            DoodleGameUIManager.Instance.Next(DoodleGameUIManager.STATE_STORE);
        }
        else
        {
            // Every other name belongs to the current tab's sub-manager.
            switchs[Part].pressButton(button_name);
        }
    }

    private void pressToolBar(string button_name)
    {
        // Each tab switch also checks for the one tutorial step it completes: tricks moves 1→2
        // (page 3), scene 3→4 (page 5), trampoline 5→6 (page 7). A full run is 0, gray_bg1,
        // tricks, gray_bg1, scene, gray_bg1, trampoline, gray_bg1, ending at 7. The role tab has
        // no step.
        switch (button_name)
        {
            case "roles_toolbar":
                setPart(PART.Role);
                break;
            case "scene_toolbar":
                setPart(PART.Scene);
                if (SingletonScript<DataManger>.Instance.getInt(DataManger.DataType.tutorial_shop) == 3)
                {
                    SingletonScript<AllUIManger>.Instance.ShowTutorial(TutorialManger.TutorialType.shop, 5, true);
                    SingletonScript<DataManger>.Instance.setInt(DataManger.DataType.tutorial_shop, 4);
                }
                break;
            case "trampoline_toolbar":
                setPart(PART.Trampoline);
                if (SingletonScript<DataManger>.Instance.getInt(DataManger.DataType.tutorial_shop) == 5)
                {
                    SingletonScript<AllUIManger>.Instance.ShowTutorial(TutorialManger.TutorialType.shop, 7, true);
                    SingletonScript<DataManger>.Instance.setInt(DataManger.DataType.tutorial_shop, 6);
                }
                break;
            case "tricks_toolbar":
                setPart(PART.Tricks);
                if (SingletonScript<DataManger>.Instance.getInt(DataManger.DataType.tutorial_shop) == 1)
                {
                    SingletonScript<AllUIManger>.Instance.ShowTutorial(TutorialManger.TutorialType.shop, 3, true);
                    SingletonScript<DataManger>.Instance.setInt(DataManger.DataType.tutorial_shop, 2);
                }
                break;
        }
    }

    public override void drag(string button_name, Vector2 delta)
    {
        base.drag(button_name, delta);
        // The base drag is empty, so only the current tab's sub-manager acts on the drag.
        switchs[Part].drag(button_name, delta);
    }

    /// <summary>
    /// Re-selecting the current tab returns early, so the sub-manager's getIn is not called a
    /// second time.
    /// </summary>
    private void setPart(PART p)
    {
        if (Part == p)
        {
            return;
        }
        Part = p;
        RefreshPart();
        switchs[Part].getIn();
    }

    /// <summary>
    /// Exactly one panel and one toolbar object stay active, the pair matching Part;
    /// SetActiveRecursively sets every child as well.
    /// </summary>
    private void RefreshPart()
    {
        RolePart.SetActiveRecursively(Part == PART.Role);
        ScenePart.SetActiveRecursively(Part == PART.Scene);
        TrampolinePart.SetActiveRecursively(Part == PART.Trampoline);
        TricksPart.SetActiveRecursively(Part == PART.Tricks);

        RoleSwitch.SetActiveRecursively(Part == PART.Role);
        SceneSwitch.SetActiveRecursively(Part == PART.Scene);
        TrampolineSwitch.SetActiveRecursively(Part == PART.Trampoline);
        TricksSwitch.SetActiveRecursively(Part == PART.Tricks);
    }

    /// <summary>
    /// These forward to the sub-manager under a fixed key whatever tab is current, so they can
    /// update a tab that is not on screen.
    /// </summary>
    public void setCurrentTrampoline(int index)
    {
        (switchs[PART.Trampoline] as TrampolineSwitch).setCurrent(index);
    }

    public void setCurrentRole(int index)
    {
        (switchs[PART.Role] as RoleSwitch).setCurrent(index);
    }

    public void setCurrentScene(int index)
    {
        (switchs[PART.Scene] as SceneSwitch).setCurrent(index);
    }

    public void setCurrentTrick(int index)
    {
        (switchs[PART.Tricks] as TrickSwitch).setCurrent(index);
    }


    public void ChangePlayer(RoleInfo info)
    {
        (switchs[PART.Role] as RoleSwitch).ChangePlayer(info);
    }
}
