/*
 * Lets the player browse tricks four to a page in a wrapping three-slot carousel and choose up to
 * four active tricks. On the first getIn, the TricksInfo table is sorted by Number and split into
 * four DataGroups of four. Each TrickGroupPanel shows one group through four TrickPages, and four
 * ActiveTrick slots along the top show the chosen tricks. The active set is stored as four
 * '#'-joined numbers with 0 for empty, and is re-read into indexs after each save so pages can
 * mark their trick active or selectable.
 */
using UnityEngine;
using System.Collections.Generic;
using jalriNor.Excel;
using jalriNor.Unity;
using System;
/// <summary>
/// init must run before getIn, and getIn before pressButton or drag, because the group panels are
/// built in getIn.
/// </summary>
public class TrickSwitch : UIMangerBase
{
    /// <summary>
    /// Four trick slots filled in order by addTrick; unfilled slots stay null, which hides the
    /// matching page.
    /// </summary>
    public class DataGroup {
        //按钮索引,0-3 对应tricks1-4
        public TricksInfo[] tricks;
        /// <summary>
        /// Number of filled slots; once it reaches 4, further addTrick calls are ignored.
        /// </summary>
        private int count;
        public DataGroup() {
            tricks = new TricksInfo[4];
        }
        public void addTrick(TricksInfo info) {
            if (count >= 4) return;

            tricks[count] = info;
            count++;
        }
        /// <summary>
        /// 获取某种tip信息
        /// </summary>
        /// <param name="index">索引1,2,3,4,对应选择按钮1,2,3,4</param>
        public TricksInfo GetTrickInfo(int index)
        {
            if (index > 0 && index < 5) return tricks[index-1];
            return null;
        }
    }

    /// <summary>
    /// Binds the four pages tricks_panel1 to 4 of one carousel slot.
    /// </summary>
    public class TrickGroupPanel
    {
        private TrickPage[] _trickPages;
        public TrickGroupPanel(Transform root)
        {
            this._trickPages = new TrickPage[4];
            for (int i = 0; i < 4; i++)
            {
                Transform page = root.FindChild("tricks_panel" + (i + 1));
                _trickPages[i] = new TrickPage(page,i+1);
            }
        }
        /// <summary>
        /// Page i shows datas.tricks[i]; indexs is passed on so each page can mark itself active.
        /// </summary>
        public void changUI(DataGroup datas,int[] indexs)
        {
            for (int i = 0; i < 4; i++)
            {
                _trickPages[i].changeUI(datas.tricks[i],indexs);
            }
        }
    }

    /// <summary>
    /// One trick card; index picks the card's own select button name, tricks_select_button1 to 4,
    /// which pressButton maps back to the card position.
    /// </summary>
    public class TrickPage {
        private GameObject spin_button;
        private GameObject active;
        private GameObject seletct;
        private UISprite icon;
        private UISprite bg;
        private UILabel trick_name;
        private UILabel point;
        private UILabel icon_point;
        private UILabel score;
        private UILabel trick_type;
        private GameObject root;
        

        public TrickPage(Transform root,int index) {
            this.root = root.gameObject;
            this.spin_button = root.FindChild("tricks_spin_button").gameObject;
            this.active = root.FindChild("tricks_active").gameObject;
            this.seletct = root.FindChild("tricks_select_button" + index).gameObject;
            this.icon = root.FindChild("tricks_tricks1/tricks_tuckicon/tricks_tricks1_icon2").GetComponent<UISprite>();
            this.bg = root.FindChild("tricks_tricks1/tricks_tuckicon/tricks_icon").GetComponent<UISprite>();
            this.trick_name = root.FindChild("tricks_tricks1/tricks_tricks1_name").GetComponent<UILabel>();
            this.trick_type = root.FindChild("tricks_tricks1/tricks_tricks1_type").GetComponent<UILabel>();
            this.point = root.FindChild("tricks_tricks1/trick_point/tricks_tricks2_points").GetComponent<UILabel>();
            this.score = root.FindChild("tricks_tricks1/trick_score/tricks_tricks_score1").GetComponent<UILabel>();
            this.icon_point = root.FindChild("tricks_tricks1/tricks_tuckicon/trick_point").GetComponent<UILabel>();
            
        }
        /// <summary>
        /// tipInfo为空时，隐藏自己
        /// </summary>
        public void changeUI(TricksInfo info,int[] indexs) {
            if (info == null)
            {
                this.root.SetActive(false);
                return;
            }
            
            this.root.SetActive(true);
            // Exactly one control shows: the spin button when the trick is not owned, the active
            // marker when it is owned and in indexs, and otherwise the select button.
            spin_button.SetActiveRecursively(!info.Get);
            active.SetActiveRecursively((info.Get && isActive(info,indexs)));
            seletct.SetActiveRecursively((info.Get && !isActive(info,indexs)));
            this.point.text = info.Value + "";
            this.score.text = info.TrickTimes + "x";
            this.icon_point.text = "+" + info.Value;
            // The background sprite name is built from the point value; Value 20 uses
            // 'btn_tricks_20'.
            this.bg.spriteName = "btn_tricks_" + info.Value;
            this.trick_name.text = info.Name.ToLower();
            this.trick_type.text = info.Type.ToUpper();
            this.icon.spriteName = info.IconName;
        }

        /// <summary>
        /// Checks the first four entries of indexs for info.Number; getActiveTricks always returns
        /// four.
        /// </summary>
        private bool isActive(TricksInfo info, int[] indexs)
        {
            for (int i = 0; i < 4; i++)
            {
                if (indexs[i] == info.Number)
                {
                    return true;
                }
            }
            return false;
        }
    }

    /// <summary>
    /// One of the four top slots showing a chosen trick. isNull marks an empty slot, for which
    /// GetNumber gives 0, the value saved for empty.
    /// </summary>
    public class ActiveTrick {
        public GameObject root;

        public TricksInfo info;

        public bool isNull = true;

        public UISprite icon;

        public UISprite bg;

        public UILabel point;

        public TrickRotationAction ta;

        public ActiveTrick(GameObject root) {
            this.root = root;
            this.icon = root.transform.FindChild("tricks_tricks1_icon2").GetComponent<UISprite>();
            this.bg = root.transform.FindChild("tricks_icon").GetComponent<UISprite>();
            this.point = root.transform.FindChild("trick_point_top").GetComponent<UILabel>();
            // ta may be absent; ShowActiveFullAction checks for it.
            this.ta = root.GetComponent<TrickRotationAction>();
        }

        public void ShowActiveFullAction()
        {
            if (ta != null)
            {
                ta.ShowAction(true);
            }
        }

        /// <summary>
        /// Clears the slot so that SetTrick will accept a new trick.
        /// </summary>
        public void DeleteTrick() {
            this.info = null;
            SetActive(false);
            isNull = true;
        }

        /// <summary>
        /// 设置spint，存在直接返回
        /// </summary>
        public void SetTrick(TricksInfo info) {
            // An occupied slot is never overwritten, so DeleteTrick must run first; a null info
            // leaves the slot empty.
            if(!isNull || info == null)
                return;
            this.info = info;
            changeIcon(info.IconName);
            changeBg(info.Value);
            this.point.text = "+"+info.Value;
            SetActive(true);
            isNull = false;
        }

        public void SetActive(bool isShow) {
            this.root.SetActiveRecursively(isShow);
        }

        public int GetNumber() {
            if (this.isNull) return 0;
            else return info.Number;
        }

        private void changeIcon(string iconName)
        {
            if (icon != null)
            {
                this.icon.spriteName = iconName;
            }
        }

        private void changeBg(int point)
        {
            if (bg != null)
            {
                this.bg.spriteName = "btn_tricks_" + point;
            }
        }

        
    }

    /// <summary>
    /// Set once getIn has grouped the tricks and built the group panels, so that work runs only on
    /// the first entry.
    /// </summary>
    private bool isInited;

    private PanelScroll panelScroll;

    private DataGroup[] dataGroups;

    private TrickGroupPanel[] trickGroupPanels;

    private ActiveTrick[] activeTricks;

    /// <summary>
    /// 1-based group in the middle slot; the scroll methods keep it in 1 to ALL_GROUP_COUNT.
    /// </summary>
    private int currentTrickGroup = 1;
    private static int ALL_GROUP_COUNT = 4;
    /// <summary>
    /// Saved active trick numbers, four entries with 0 for empty; saveActive refreshes it from
    /// storage.
    /// </summary>
    private int[] indexs;

    /// <summary>
    /// Six page dots; setPagePoint lights the one that matches currentTrickGroup.
    /// </summary>
    private GameObject[] points;
    private GameObject prompt_text;
    /// <summary>
    /// Builds everything that does not depend on table data; the group panels are created in getIn.
    /// </summary>
    public override void init()
    {
        panelScroll = GameObject.Find("UI Root/Camera/Anchor/switchpanel/tricks_part").GetComponent<PanelScroll>();
        dataGroups = new DataGroup[ALL_GROUP_COUNT];
        for (int i = 0; i < ALL_GROUP_COUNT; i++) {
            dataGroups[i] = new DataGroup();
        }
        
        trickGroupPanels = new TrickGroupPanel[3];

        activeTricks = new ActiveTrick[4];
        for (int i = 0; i < 4; i++) {
            GameObject trickGO = GameObject.Find("UI Root/Camera/Anchor/switchpanel/tricks_part/tricks_top/tricks_tuckicon" + (i+1));
            activeTricks[i] = new ActiveTrick(trickGO);
        }

        points = new GameObject[6];
        for (int i = 0; i < 6; i++) {
            points[i] = GameObject.Find("UI Root/Camera/Anchor/switchpanel/tricks_part/stage_dian/stage_dian" + (i+1) + "/stage_dian_2");
        }
        prompt_text = GameObject.Find("UI Root/Camera/Anchor/switchpanel/tricks_part/tricks_prompt");
    }

    public override void getIn()
    {
        if (!isInited)
        {
            // indexs must be loaded before any page is drawn, because changeTrickGroup passes it
            // to every page.
            indexs = getActiveTricks();
            List<TricksInfo> list = SingletonScript<DataManger>.Instance.getDBTable<TricksInfo>();
            list.Sort(delegate(TricksInfo a, TricksInfo b) {
                if (a.Number > b.Number)
                {
                    return 1;
                }
                else if (a.Number < b.Number)
                {
                    return -1;
                }
                else
                {
                    return 0;
                }
            });

            // Trick k of the sorted list goes to group k / 4, so tricks fill groups of four in
            // Number order; the sixth trick (k = 5) becomes the second card of the second group.
            int index = 0;
            for (int i = 0; i < list.Count; i++)
            {
                TricksInfo tmp = list[i];
                dataGroups[index / 4].addTrick(tmp);
                index++;
            }

            for (int i = 0; i < 3; i++)
            {
                Transform groupPanel = GameObject.Find("UI Root/Camera/Anchor/switchpanel/tricks_part/trcik_group"+(i+1)).transform;
                trickGroupPanels[i] = new TrickGroupPanel(groupPanel);
            }

            isInited = true;
        }

        panelScroll.init();
        if (panelScroll.isInited)
        {

            // Slots 0, 1 and 2 get the previous, current and next groups with wrap; group 1 puts
            // group 4 on the left.
            if (currentTrickGroup == 1)
            {
                changeTrickGroup(0, dataGroups[ALL_GROUP_COUNT - 1]);
            }
            else
            {
                changeTrickGroup(0, dataGroups[currentTrickGroup - 2]);
            }
            changeTrickGroup(1, dataGroups[currentTrickGroup - 1]);
            if (currentTrickGroup == ALL_GROUP_COUNT)
            {
                changeTrickGroup(2, dataGroups[0]);
            }
            else
            {
                changeTrickGroup(2, dataGroups[currentTrickGroup]);
            }
        }

        // Fills the top slots from the saved numbers, hiding a slot whose number is 0 or unknown.
        // SetTrick skips slots that are already filled, so on later entries those slots keep their
        // trick.
        for (int i = 0; i < 4; i++)
        {
            TricksInfo tempInfo = findTrickInfo(indexs[i]);
            if (tempInfo == null)
            {
                activeTricks[i].SetActive(false);
            }
            else
            {
                activeTricks[i].SetTrick(findTrickInfo(indexs[i]));
            }
        }
        setPagePoint();
        prompt_text.SetActiveRecursively(false);
    }

    /// <summary>
    /// Maps a 1-based trick position to its 1-based group of four by rounding index / 4 up: 4 gives
    /// 1, 5 gives 2 and 8 gives 2.
    /// </summary>
    internal void setCurrent(int index)
    {
        currentTrickGroup = index % 4 > 0 ? index / 4 + 1 : index / 4;
    }

    /// <summary>
    /// Parses the stored string into four numbers; a split into any count other than four gives
    /// four zeros, meaning every slot is empty.
    /// </summary>
    private int[] getActiveTricks() {
        string s = SingletonScript<DataManger>.Instance.getString(DataManger.DataType.activeTricks);
        string[] data = s.Split('#');
        int[] result = new int[4];
        if (data.Length == 4) {
            for (int i = 0; i < 4; i++) {
                result[i] = int.Parse(data[i]);
            }
        }
        return result;
    }

    public override void getOut()
    {
        return;
    }

    public override void pressButton(string button_name)
    {
        switch (button_name)
        {
            case "left":
                LeftScroll();
                break;
            case "right":
                RightScroll();
                break;
            case "tricks_select_button1":
            case "tricks_select_button2":
            case "tricks_select_button3":
            case "tricks_select_button4":
                // The digit after the 20-character 'tricks_select_button' prefix is the card
                // position 1 to 4 in the middle group.
                int index = int.Parse(button_name.Substring(20));
                AddActive(index);
                break;
            case "tricks_tuckicon1":
            case "tricks_tuckicon2":
            case "tricks_tuckicon3":
            case "tricks_tuckicon4":
                // The digit after the 15-character 'tricks_tuckicon' prefix is the top slot 1 to 4
                // to clear.
                int index1 = int.Parse(button_name.Substring(15));
                deleteActive(index1);
                break;
            case "tricks_spin_button":
                SingletonScript<DoodleGameUIManager>.Instance.Next(DoodleGameUIManager.STATE_SPIN);
                break;           
        }
    }
    public override void drag(string button_name, Vector2 delta)
    {
        // Only swipes over objects whose names contain 'trcik', such as the trcik_group slots,
        // scroll: past Screen.width / 40 pixels, and a positive delta.x goes left.
        if (button_name.Contains("trcik"))
        {
            if (delta.x > Screen.width / 40)
            {
                LeftScroll();
            }
            if (delta.x < -Screen.width / 40)
            {
                RightScroll();
            }
        }
    }
    /// <summary>
    /// Puts the trick at card position index of the middle group into the first empty top slot,
    /// then saves and redraws. Slots are not compacted, so a slot freed by deleteActive is the next
    /// one filled.
    /// </summary>
    private void AddActive(int index)
    {
        if (index <= 0 && index >= 5)
            return;

        // Stays true only when no slot was empty.
        bool hasEmptyActiveTrick = true;
        for (int i = 0; i < activeTricks.Length; i++)
        {
            if (activeTricks[i].isNull)
            {
                activeTricks[i].SetTrick(dataGroups[currentTrickGroup - 1].GetTrickInfo(index));
                saveActive();
                refreshTrick();
                hasEmptyActiveTrick = false;
                break;
            }
        }
        // When all four slots are full, each slot plays its full animation and the prompt is shown
        // through UIActionManger.
        if (hasEmptyActiveTrick)
        {
            for (int i = 0; i < activeTricks.Length; i++)
            {
                activeTricks[i].ShowActiveFullAction();
            }
            SingletonScript<UIActionManger>.Instance.ShowTrickFullAction(prompt_text);
            //漂浮提示背包已满
        }
    }

    /// <summary>
    /// Redraws the three visible groups after indexs changed, so the active and select markers
    /// follow it.
    /// </summary>
    private void refreshTrick() {
        panelScroll.init();
        if (panelScroll.isInited)
        {

            if (currentTrickGroup == 1)
            {
                changeTrickGroup(0, dataGroups[ALL_GROUP_COUNT - 1]);
            }
            else
            {
                changeTrickGroup(0, dataGroups[currentTrickGroup - 2]);
            }
            changeTrickGroup(1, dataGroups[currentTrickGroup - 1]);
            if (currentTrickGroup == ALL_GROUP_COUNT)
            {
                changeTrickGroup(2, dataGroups[0]);
            }
            else
            {
                changeTrickGroup(2, dataGroups[currentTrickGroup]);
            }
        }
    }

    /// <summary>
    /// index is 1-based, taken from the button name.
    /// </summary>
    private void deleteActive(int index)
    {
        if (index <= 0 && index >= 5)
            return;
        activeTricks[index-1].DeleteTrick();
        saveActive();
        refreshTrick();
    }

    /// <summary>
    /// Example: slots holding 3, empty, 7, empty save '3#0#7#0'. indexs is re-read from the store
    /// so the pages and later saves use the same list.
    /// </summary>
    private void saveActive() {
        string s = activeTricks[0].GetNumber() + "#" + 
                activeTricks[1].GetNumber() + "#"+ 
                activeTricks[2].GetNumber() + "#" + 
                activeTricks[3].GetNumber();
        DataManger.Instance.setString(DataManger.DataType.activeTricks, s);
        indexs = getActiveTricks();
    }

    /// <summary>
    /// Ignored while uninitialised or animating. Decrements the group, wrapping from 1 to
    /// ALL_GROUP_COUNT. After the animation it refills the recycled slot (panelScroll.index) with
    /// the group before the new current one and moves the page dot.
    /// </summary>
    public void LeftScroll()
    {
        if (!panelScroll.isInited || panelScroll.isInAction) return;

        currentTrickGroup--;
        currentTrickGroup = currentTrickGroup == 0 ? ALL_GROUP_COUNT : currentTrickGroup;

        panelScroll.LeftScroll(delegate()
        {
            if (currentTrickGroup == 1)
            {
                changeTrickGroup(panelScroll.index, dataGroups[ALL_GROUP_COUNT - 1]);
            }
            else
            {
                changeTrickGroup(panelScroll.index, dataGroups[currentTrickGroup - 2]);
            }
            setPagePoint();
        });
    }

    /// <summary>
    /// Mirror of LeftScroll: wraps from ALL_GROUP_COUNT to 1 and refills the recycled slot with the
    /// group after the new current one; moving from group 3 to 4 gives that slot group 1.
    /// </summary>
    public void RightScroll()
    {
        if (!panelScroll.isInited || panelScroll.isInAction) return;

        currentTrickGroup++;
        currentTrickGroup = currentTrickGroup > ALL_GROUP_COUNT ? 1 : currentTrickGroup;

        panelScroll.RightScroll(delegate()
        {
            if (currentTrickGroup == ALL_GROUP_COUNT)
            {
                changeTrickGroup(panelScroll.index, dataGroups[0]);
            }
            else
            {
                changeTrickGroup(panelScroll.index, dataGroups[currentTrickGroup]);
            }
            setPagePoint();
        });


    }

    /// <summary>
    /// 0 is the empty-slot marker and returns null without a search; otherwise the table is
    /// searched by Number, returning null when nothing matches.
    /// </summary>
    private TricksInfo findTrickInfo(int number) {
        if (number == 0)
        {
            return null;
        }
        List<TricksInfo> list = SingletonScript<DataManger>.Instance.getDBTable<TricksInfo>();
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].Number == number)
            {
                return list[i];
            }
        }
        return null;
    }

    private void changeTrickGroup(int index, DataGroup infos)
    {
        trickGroupPanels[index].changUI(infos,indexs);
    }

    /// <summary>
    /// Lights only the dot numbered currentTrickGroup; with groups 1 to 4, dots 5 and 6 stay off.
    /// </summary>
    private void setPagePoint()
    {
        for (int i = 0; i < 6; i++)
        {
            points[i].SetActiveRecursively(currentTrickGroup == i+1);
        }
    }
}
