/*
 * Drives a three-slot carousel that shows the chosen role in the middle slot and its wrap-around
 * neighbours on either side. init looks up the panels, the scroll component and one model object
 * per role by their scene paths. getIn, and changeAll after a selection, hide every model, detach
 * each panel's model and refill all three slots. Each scroll moves currentRole by one with
 * wrap-around, and once the scroll animation calls back, it refills only the slot at
 * panelScroll.index with the new outer neighbour. Each InfoPanel moves the matching model under
 * its own transform.
 */
using UnityEngine;
using jalriNor.Unity;
using jalriNor.Excel;

public class RoleSwitch : UIMangerBase {

    public GameObject roleModelRoot;

    public GameObject[] role_models;

    private PanelScroll panelScroll;

    private InfoPanel[] panels;

    /// <summary>
    /// 1-based role index, kept in the range 1..PLAYER_COUNT by setCurrent and by the wrap-around
    /// in both scroll methods.
    /// </summary>
    private int currentRole = 1;

    /// <summary>
    /// Accepts only 1..PLAYER_COUNT, so setCurrent(0) or a value above the count leaves currentRole
    /// unchanged.
    /// </summary>
    public void setCurrent(int role) {
        if (role > 0 && role <= GameManger.PLAYER_COUNT)
            currentRole = role;
    }

    public override void init() {

        // The carousel has exactly three slots, role_panel1..3; getIn treats slot 0 as left, 1 as
        // middle and 2 as right.
        panels = new InfoPanel[3];
        // Replaces any models assigned in the inspector; role{n} ends up at index n-1, and
        // InfoPanel.changePlayer relies on that when it reads role_models[roleIndex - 1].
        role_models = new GameObject[GameManger.PLAYER_COUNT];

        for (int i = 0; i < 3; i ++) {
            var panel = GameObject.Find(string.Format("UI Root/Camera/Anchor/switchpanel/role_part/role_panels/role_panel{0}", i + 1));
            panels[i] = new InfoPanel(panel.transform, this);
        }

        panelScroll = GameObject.Find("UI Root/Camera/Anchor/switchpanel/role_part/role_panels").GetComponent<PanelScroll>();
        roleModelRoot = GameObject.Find("UI Root/Camera/Anchor/switchpanel/role_part/role_model");
        for (int i = 0; i < GameManger.PLAYER_COUNT; i++) {
            role_models[i] = GameObject.Find(string.Format("UI Root/Camera/Anchor/switchpanel/role_part/role_model/role{0}", i + 1));
        }

    }

    public override void getIn() {

        // Resets the scroll state; the slots below are filled only if isInited reports true
        // afterwards.
        panelScroll.init();

        for (int i = 0; i < GameManger.PLAYER_COUNT; i++) {
            // Hides every model so that only the ones reattached by changePlayer end up visible.
            role_models[i].SetActiveRecursively(false);
        }

        // Returns each panel's model to roleModelRoot and clears its reference, so the next
        // changePlayer call attaches a model from scratch.
        for (int i = 0; i < 3; i ++) {
            panels[i].init();
        }

        if (panelScroll.isInited) {
            // Neighbours wrap around: with PLAYER_COUNT 4 and currentRole 1 the slots get roles 4,
            // 1, 2; with currentRole 4 they get 3, 4, 1.
            if (currentRole == 1)
                changePlayer(0, findRole(GameManger.PLAYER_COUNT), GameManger.PLAYER_COUNT);
            else
                changePlayer(0, findRole(currentRole - 1), currentRole - 1);
            changePlayer(1, findRole(currentRole), currentRole);
            if (currentRole == GameManger.PLAYER_COUNT)
                changePlayer(2, findRole(1), 1);
            else
                changePlayer(2, findRole(currentRole + 1), currentRole + 1);

        }

        // Runs the same fill again 0.1 seconds later, so the slots are still filled if isInited
        // only becomes true after the immediate pass.
        Handler.Instance.HandleDelay((x) =>
        {
            if (panelScroll.isInited)
            {
                if (currentRole == 1)
                    changePlayer(0, findRole(GameManger.PLAYER_COUNT), GameManger.PLAYER_COUNT);
                else
                    changePlayer(0, findRole(currentRole - 1), currentRole - 1);
                changePlayer(1, findRole(currentRole), currentRole);
                if (currentRole == GameManger.PLAYER_COUNT)
                    changePlayer(2, findRole(1), 1);
                else
                    changePlayer(2, findRole(currentRole + 1), currentRole + 1);

            }
        }, 0.1f);
        
    }

    public override void getOut() {

    }

    public override void pressButton(string button_name) {
        switch (button_name) {
            case "role_left_button":
                LeftScroll();
                break;
            case "role_right_button":
                RightScroll();
                break;
            case "role_buy_button":
                // The purchase always targets the middle role, currentRole.
                var buyRole = findRole();

                // In debug builds the role is granted without payment, saved, redrawn in the
                // middle slot, logged and counted; the return skips the paid branches.
                if (GameParameter.DEBUG) {
                    buyRole.get = true;
                    DataManger.Instance.SaveDB(buyRole);
                    changePlayer(panelScroll.GetMiddle(), buyRole, currentRole);
                    jalriNor.Cs.Singleton<FlurryLogger>.Instance.Character_Purchase(buyRole.id + "");

                    TaskStatistics.Instance.AddValueImmediately(TaskStatistics.ITEM.RoleCollecter, 1);
                    return;
                }

                // RoleInfo_02 is paid for with gold through CostGold; when that returns false, the
                // UI moves to the store state instead.
                if (buyRole.id == "RoleInfo_02")
                {
                    if (GameManger.Instance.CostGold((int)buyRole.Price, GameManger.ShoppingType.character_buy))
                    {
                        buyRole.get = true;
                        DataManger.Instance.SaveDB(buyRole);
                        changePlayer(panelScroll.GetMiddle(), buyRole, currentRole);
                        jalriNor.Cs.Singleton<FlurryLogger>.Instance.Character_Purchase(buyRole.id + "");

                        TaskStatistics.Instance.AddValueImmediately(TaskStatistics.ITEM.RoleCollecter, 1);
                    }
                    else
                        DoodleGameUIManager.Instance.Next(DoodleGameUIManager.STATE_STORE);
                }
                else if (buyRole.id == "RoleInfo_03")
                {
                    // RoleInfo_03 and RoleInfo_04 are handed to DoodlePlatform.Purchase with a
                    // product number instead of being paid for with gold.
                    DoodlePlatform.Purchase(6);
                }
                else if (buyRole.id == "RoleInfo_04")
                {
                    DoodlePlatform.Purchase(7);
                }
                break;
            case "role_select_button":
                // Saves currentRole as the chosen character and reloads the player from it, then
                // changeAll redraws every slot so the selected and needs-select markers move.
                DataManger.Instance.setInt(DataManger.DataType.currentCharacter, currentRole);
                PlayerController.instance.loadCurrentPlayer();
                changeAll();
                break;
        }
    }

    private RoleInfo findRole()
    {
        return DataHelper.Instance.FindPlayer(currentRole);
    }

    private RoleInfo findRole(int index)
    {
        return DataHelper.Instance.FindPlayer(index);
    }

    private void changeAll()
    {
        panelScroll.init();
        for (int i = 0; i < GameManger.PLAYER_COUNT; i++)
        {
            role_models[i].SetActiveRecursively(false);
        }
        for (int i = 0; i < 3; i++)
        {
            panels[i].init();
        }
        if (panelScroll.isInited)
        {
            if (currentRole == 1)
                changePlayer(0, findRole(GameManger.PLAYER_COUNT), GameManger.PLAYER_COUNT);
            else
                changePlayer(0, findRole(currentRole - 1), currentRole - 1);
            changePlayer(1, findRole(currentRole), currentRole);
            if (currentRole == GameManger.PLAYER_COUNT)
                changePlayer(2, findRole(1), 1);
            else
                changePlayer(2, findRole(currentRole + 1), currentRole + 1);

        }
    }

    /// <summary>
    /// index is the slot (0..2); roleIndex is the 1-based role that InfoPanel uses to pick the
    /// model.
    /// </summary>
    private void changePlayer(int index, RoleInfo role, int roleIndex) {
        panels[index].changePlayer(roleIndex, role);
    }

    /// <summary>
    /// Redraws the middle slot with the given info and keeps currentRole as the role index.
    /// </summary>
    public void ChangePlayer(RoleInfo info)
    {
        changePlayer(panelScroll.GetMiddle(), info, currentRole);
    }

    public override void drag(string button_name, Vector2 delta)
    {
        if (button_name.Contains("panel"))
        {
            // A drag on any element whose name contains "panel" scrolls once the horizontal delta
            // passes a fortieth of the screen width (integer division), which is 30 pixels on a
            // 1200-pixel-wide screen; a rightward drag goes to the previous role.
            if (delta.x > Screen.width / 40)
                LeftScroll();
            if (delta.x < -Screen.width / 40)
                RightScroll();
        }

        if (button_name == "touchBG")
        {
            var m = panelScroll.GetMiddle();
            // Spins the middle slot's model: a drag across half the screen width passes -240 to
            // Rotate.
            panels[m].CurrentRoleModelRotation.Rotate(-delta.x / Screen.width * 480);
        }
    }

    /// <summary>
    /// Ignored while the scroll is uninitialized or still animating, so one animation never moves
    /// currentRole twice; 1 wraps to PLAYER_COUNT, and the callback fills the freed slot with the
    /// role left of the new current one.
    /// </summary>
    public void LeftScroll() {
        if (!panelScroll.isInited || panelScroll.isInAction)
            return;
        currentRole--;
        currentRole = (currentRole == 0) ? GameManger.PLAYER_COUNT : currentRole;
        panelScroll.LeftScroll(() => {
            if (currentRole == 1)
                changePlayer(panelScroll.index, findRole(GameManger.PLAYER_COUNT), GameManger.PLAYER_COUNT);
            else
                changePlayer(panelScroll.index, findRole(currentRole - 1), currentRole - 1);
        });
    }

    /// <summary>
    /// Mirror of LeftScroll: PLAYER_COUNT wraps to 1, and the callback fills the freed slot with
    /// the role right of the new current one.
    /// </summary>
    public void RightScroll() {
        if (!panelScroll.isInited || panelScroll.isInAction)
            return;
        currentRole++;
        currentRole = (currentRole > GameManger.PLAYER_COUNT) ? 1 : currentRole;
        panelScroll.RightScroll(() => {
            if (currentRole == GameManger.PLAYER_COUNT)
                changePlayer(panelScroll.index, findRole(1), 1);
            else
                changePlayer(panelScroll.index, findRole(currentRole + 1), currentRole + 1);
        });
    }

    /// <summary>
    /// One carousel slot. It caches the labels, bars and state groups under its root and holds at
    /// most one role model at a time.
    /// </summary>
    public class InfoPanel {
        private UILabel playerName;
        private UIStretch[] progressBars;
        private UIStretch[] progressBars2;
        private UILabel[] progressTexts;

        private UIStretch exp_progressBar;
        private UILabel player_lv_text;
        private UILabel upgrade_ability_text;
        private UILabel cost_count;

        /// <summary>
        /// The four state groups, role_info3, role_info2, role_info1 and role_info1_1, are toggled
        /// in changePlayer according to ownership and selection.
        /// </summary>
        private GameObject currentSelection;
        private GameObject needSelect;
        private GameObject needBuy;
        private GameObject needBuy2;

        private GameObject role_model;
        public RoleModelRotation CurrentRoleModelRotation;


        private Transform root;

        private RoleSwitch roleSwitch;

        public InfoPanel(Transform root, RoleSwitch rSwitch) {
            roleSwitch = rSwitch;

            this.root = root;
            progressBars = new UIStretch[3];
            progressBars2 = new UIStretch[3];
            progressTexts = new UILabel[3];

            // i runs from 1 to 3 but the child names use i+1, so the three ability bars come from
            // role_ability2..4, while the experience bar uses the unnumbered role_ability.
            for (int i = 1; i < 4; i++) {
                progressBars[i - 1] = root.FindChild("role_ability" + (i + 1) + "/role_ability_panel1/role_panel1_color").
                    GetComponent<UIStretch>();
                progressBars2[i - 1] = root.FindChild("role_ability" + (i + 1) + "/role_ability_panel1/role_panel1_color2").
                    GetComponent<UIStretch>();
                progressTexts[i - 1] = root.FindChild("role_ability" + (i + 1) + "/role_ability1_num").
                    GetComponent<UILabel>();
            }
            currentSelection = root.FindChild("role_info3").gameObject;
            needSelect = root.FindChild("role_info2").gameObject;
            needBuy = root.FindChild("role_info1").gameObject;
            needBuy2 = root.FindChild("role_info1_1").gameObject;
            cost_count = root.FindChild("role_info1/role_buy_button/role_buy_txt2").GetComponent<UILabel>();
            playerName = root.FindChild("role_trampoline1_name").GetComponent<UILabel>();

            exp_progressBar = root.FindChild("role_ability/role_ability_panel1/role_panel1_color").GetComponent<UIStretch>();
            player_lv_text = root.FindChild("role_ability/role_ability1_num").GetComponent<UILabel>();
            upgrade_ability_text = root.FindChild("role_ability/role_ability1_txt2").GetComponent<UILabel>();
        }

        public void init() {
            if (role_model != null) {
                role_model.transform.parent = roleSwitch.roleModelRoot.transform;
                role_model.SetActiveRecursively(false);
                role_model = null;
            }
        }

        public void changePlayer(int roleIndex, RoleInfo role)
        {

            // A null role leaves the slot as it was.
            if (role != null)
            {

                // Each bar is the current stat over PLAYER_MAX_ABILITY, scaled by 0.9512195; a
                // stat of 50 out of 100 gives a width of about 0.476.
                progressBars[0].relativeSize.x = (float)role.CrtHei / GameParameter.PLAYER_MAX_ABILITY * 0.9512195f;
                progressBars[1].relativeSize.x = (float)role.CrtRot / GameParameter.PLAYER_MAX_ABILITY * 0.9512195f;
                progressBars[2].relativeSize.x = (float)role.CrtSta / GameParameter.PLAYER_MAX_ABILITY * 0.9512195f;

                // The second bar set uses the Lit values on the same scale.
                progressBars2[0].relativeSize.x = (float)role.LitHei / GameParameter.PLAYER_MAX_ABILITY * 0.9512195f;
                progressBars2[1].relativeSize.x = (float)role.LitRot / GameParameter.PLAYER_MAX_ABILITY * 0.9512195f;
                progressBars2[2].relativeSize.x = (float)role.LitSta / GameParameter.PLAYER_MAX_ABILITY * 0.9512195f;

                progressTexts[0].text = role.CrtHei + "/" + GameParameter.PLAYER_MAX_ABILITY;
                progressTexts[1].text = role.CrtRot + "/" + GameParameter.PLAYER_MAX_ABILITY;
                progressTexts[2].text = role.CrtSta + "/" + GameParameter.PLAYER_MAX_ABILITY;


                exp_progressBar.relativeSize.x = ((float)role.Exp / role.Needed) * 0.955f;
                if (role.Level < GameParameter.PLAYER_MAX_LEVEL)
                {
                    player_lv_text.text = "lv." + role.Level;
                    upgrade_ability_text.gameObject.SetActiveRecursively(true);
                    // orderCol holds '#'-separated codes, one per level, and entry Level-1 picks
                    // the stat that the next level raises; orderCol "2#1#3" at level 2 gives "1",
                    // HEIGHT. Any other code leaves the previous text in place.
                    string[] rank = role.orderCol.Split('#');

                    switch (rank[role.Level - 1])
                    {
                        case "1":
                            upgrade_ability_text.text = "NEXT LEVEL: HEIGHT + " + role.Range;
                            break;
                        case "2":
                            upgrade_ability_text.text = "NEXT LEVEL: ROTATION + " + role.Range;
                            break;
                        case "3":
                            upgrade_ability_text.text = "NEXT LEVEL: STABILITY + " + role.Range;
                            break;
                    }
                }
                else
                {
                    player_lv_text.text = "Max Lv";
                    upgrade_ability_text.gameObject.SetActiveRecursively(false);
                }

                // currentCharacter is compared with the 1-based roleIndex. An owned, selected role
                // shows role_info3, an owned role that is not selected shows role_info2, and an
                // unowned role shows role_info1.
                var currentRoleIndex = DataManger.Instance.getInt(DataManger.DataType.currentCharacter);
                currentSelection.SetActiveRecursively(currentRoleIndex == roleIndex && role.get);
                needSelect.SetActiveRecursively(!(currentRoleIndex == roleIndex) && role.get);
                needBuy.SetActiveRecursively(!role.get);
                // Per-id overrides. RoleInfo_01 hides both buy groups; RoleInfo_02 uses needBuy2
                // instead of needBuy; RoleInfo_03 and RoleInfo_04 show needBuy with a fixed price
                // label. Any other id keeps the needBuy setting above and leaves needBuy2 as it
                // was.
                switch (role.id)
                {
                    case "RoleInfo_01":
                        needBuy.SetActiveRecursively(false);
                        needBuy2.SetActiveRecursively(false);
                        break;
                    case "RoleInfo_02":
                        needBuy.SetActiveRecursively(false);
                        needBuy2.SetActiveRecursively(!role.get);
                        break;
                    case "RoleInfo_03":
                        needBuy.SetActiveRecursively(!role.get);
                        needBuy2.SetActiveRecursively(false);

                        cost_count.text = "$4.99";
                        break;
                    case "RoleInfo_04":
                        needBuy.SetActiveRecursively(!role.get);
                        needBuy2.SetActiveRecursively(false);

                        cost_count.text = "$9.99";
                        break;
                }
                playerName.text = role.name;

                var modelRole = roleSwitch.role_models[roleIndex - 1];

                // A different model held by this slot is returned to roleModelRoot and hidden
                // first; models are compared by object name.
                if (role_model != null && role_model.name != modelRole.name)
                {
                    role_model.transform.parent = roleSwitch.roleModelRoot.transform;
                    role_model.SetActiveRecursively(false);
                }

                // Taking a model reparents it under this slot's root, zeroes its local x while
                // keeping y and z, shows it and caches its RoleModelRotation for touchBG drags. If
                // the name matches, nothing moves.
                if (role_model == null || role_model.name != modelRole.name)
                {
                    role_model = modelRole;

                    role_model.transform.parent = root;
                    role_model.transform.localPosition = new Vector3(0, role_model.transform.localPosition.y, role_model.transform.localPosition.z);
                    role_model.SetActiveRecursively(true);

                    CurrentRoleModelRotation = role_model.GetComponent<RoleModelRotation>();
                }
            }
        }
    }
}
