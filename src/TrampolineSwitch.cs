/*
 * Drives a three-slot carousel that browses trampolines by 1-based id and wraps from the last id
 * back to the first. Each InfoPanel binds one slot's labels, three model variants, their frame and
 * cloth renderers and three colour swatches. It fills them from a TrampolineInfo whose
 * '#'-separated config names the model, three RGB choices and a texture key. TrampolineSwitch
 * loads textures in init, fills every slot in getIn and refills only the recycled slot after each
 * scroll animation. It also buys, selects and recolours the middle trampoline, which
 * currentTrampoline holds, through the saved DataManger records.
 */
using UnityEngine;
using System.Collections.Generic;
using jalriNor.Unity;
using jalriNor.Excel;
using jalriNor.Cs;

/// <summary>
/// init must run before getIn, pressButton or drag, since all of them use panels, panelScroll and
/// trampolineImages created there.
/// </summary>
public class TrampolineSwitch : UIMangerBase
{
    /// <summary>
    /// Wraps one carousel slot; the constructor binds its children by path and changeTrampoline
    /// fills them from a TrampolineInfo.
    /// </summary>
    public class InfoPanel
    {

        #region 颜色换算

        /// <summary>
        /// Amounts added to a colour's largest, middle and smallest channel, in that order, to
        /// build the lighter swatch on each colour card; see setTrampoline.
        /// </summary>
        private int[] addition = new int[] { 100, 65, 30 };

        #endregion

        #region Ui信息

            /// <summary>
            /// Shown when this slot's trampoline is owned and is the saved current one.
            /// </summary>
            private GameObject currentSelection;

            /// <summary>
            /// Shown when the trampoline is owned but is not the saved current one.
            /// </summary>
            private GameObject needSelect;

            /// <summary>
            /// Shown when the trampoline is not owned; it holds the buy button and its price label.
            /// </summary>
            private GameObject needBuy;

            private UILabel describe;

            private UILabel trampolineName;

            private UILabel buy_gold;

            /// <summary>
            /// The three model variants; index i is child chuang_(i+1), and after showModel only
            /// one is active.
            /// </summary>
            private GameObject[] tram_model;

            /// <summary>
            /// Rotation component of the active model, cached by showModel and used by
            /// TrampolineSwitch.drag for touchBG; null until a model has been shown.
            /// </summary>
            public TrampolineModelRotation CurrentTrampolineModelRotation;

            /// <summary>
            /// Frame renderers per model, tinted with the chosen RGB by changeColor.
            /// </summary>
            private Renderer[] edges;

            /// <summary>
            /// Cloth renderers per model, textured from trampolineImages by setTrampoline.
            /// </summary>
            private Renderer[] surfaces;

            private Transform root;

            private TrampolineSwitch trampolineSwitch;

            /// <summary>
            /// 1-based model number parsed from the config by setTrampoline; changeColor indexes
            /// edges with it, so setTrampoline must have run first.
            /// </summary>
            private int trampolineNum;

            private string trampolineImageName;

            /// <summary>
            /// Colour choice swatches 1 to 3; hooks holds the check mark inside each swatch at the
            /// same index.
            /// </summary>
            private UISprite[] color_card;

            private GameObject[] hooks;


        #endregion

        /// <summary>
        /// Every path below must exist under root, because each lookup result is dereferenced
        /// immediately.
        /// </summary>
        public InfoPanel(Transform root, TrampolineSwitch tSwitch)
        {
            this.trampolineSwitch = tSwitch;

            this.root = root;

            #region 初始化 模型和聚合模型

                tram_model = new GameObject[3];

                edges = new Renderer[3];

                surfaces = new Renderer[3];

                color_card = new UISprite[3];

                hooks = new GameObject[3];

            #endregion

            #region ui 绑定

                currentSelection = root.FindChild("trampoline_info3").gameObject;

                needSelect = root.FindChild("trampoline_info2").gameObject;

                needBuy = root.FindChild("trampoline_info1").gameObject;

                describe = root.FindChild("trampoline_infotxt/trampoline1_introduce").GetComponent<UILabel>();

                trampolineName = root.FindChild("trampoline_trampoline1_record_txt").GetComponent<UILabel>();

                buy_gold = root.FindChild("trampoline_info1/trampoline_buy_button/trampoline_buy_txt2").GetComponent<UILabel>();

                for (int i = 0; i < 3; i++)
                {
                    tram_model[i] = root.FindChild("role_model/chuang_" + (i + 1)).gameObject;
                    color_card[i] = root.FindChild("trampoline_trampoline_bg/scene_trampoline_lolor"+(i+1)).GetComponent<UISprite>();
                    hooks[i] = root.FindChild("trampoline_trampoline_bg/scene_trampoline_lolor"+(i+1)+"/scene_trampoline_yes").gameObject;
                }
            #endregion

            #region 初始化

                // Child names differ per model, so each frame and cloth renderer is bound by its
                // own path; the index matches tram_model.
                edges[0] = root.FindChild("role_model/chuang_1/kuang_1").GetComponent<Renderer>();
                edges[1] = root.FindChild("role_model/chuang_2/kuang_3").GetComponent<Renderer>();
                edges[2] = root.FindChild("role_model/chuang_3/kaung").GetComponent<Renderer>();

                surfaces[0] = root.FindChild("role_model/chuang_1/bu_1").GetComponent<Renderer>();
                surfaces[1] = root.FindChild("role_model/chuang_2/bu_02").GetComponent<Renderer>();
                surfaces[2] = root.FindChild("role_model/chuang_3/bu_006").GetComponent<Renderer>();
            #endregion
        }

        public void init() {
            if (tram_model != null) {
                for (int i = 0; i < 3; i++) {
                    tram_model[i].SetActiveRecursively(false);
                }
            }
        }

        /// <summary>
        /// Activates only the model at the 0-based index and caches its rotation component; an
        /// index outside 0 to 2 hides all three and keeps the old cached component.
        /// </summary>
        private void showModel(int index) {
            for (int i = 0; i < 3; i++) {
                tram_model[i].SetActiveRecursively(i == index);
                if (i == index) {
                    CurrentTrampolineModelRotation = tram_model[i].GetComponent<TrampolineModelRotation>();
                }
            }
        }

        /// <summary>
        /// trampolineIndex is the 1-based id compared with the saved current id, so exactly one of
        /// the three status groups is visible. setTrampoline runs before changeColor because
        /// changeColor tints the model that setTrampoline picks.
        /// </summary>
        public void changeTrampoline(TrampolineInfo info,int trampolineIndex) {
            if (info == null) return;

            describe.text = info.Discription;

            trampolineName.text = info.name.ToUpper();

            // The saved id from DataManger, not TrampolineSwitch.currentTrampoline, decides which
            // slot shows the current-selection group.
            int currentTrampoline = SingletonScript<DataManger>.Instance.getInt(DataManger.DataType.currentTrampoline);

            currentSelection.SetActiveRecursively((currentTrampoline == trampolineIndex && info.get));

            needSelect.SetActiveRecursively((currentTrampoline != trampolineIndex && info.get));

            needBuy.SetActiveRecursively(!info.get);

            // Appending an empty string turns the price into its text.
            buy_gold.text = info.Price+"".ToString();

            setTrampoline(info.config);
            changeColor(info);          
        }

        /// <summary>
        /// Reads the RGB entry at config part info.color (1 to 3), ticks that swatch and applies
        /// the colour, scaled from 0-255 to 0-1, to the frame of model trampolineNum. Example:
        /// color 2 with part two '0,128,255' gives about (0, 0.5, 1).
        /// </summary>
        public void changeColor(TrampolineInfo info) {
            string[] data = info.config.Split('#');
            for (int i = 0; i < 3; i++)
            {
                hooks[i].SetActiveRecursively(info.color == i + 1);
            }

            string s = data[info.color];
            string[] rgb = s.Split(',');
            int r = int.Parse(rgb[0]);
            int g = int.Parse(rgb[1]);
            int b = int.Parse(rgb[2]);

            edges[trampolineNum - 1].material.color = new Color(r/255f,
                g/255f, b/255f,1f);
        }


        /// <summary>
        /// The config must split on '#' into five parts: the model number after the first seven
        /// characters of part 0, three 'r,g,b' colours in parts 1 to 3 and a texture key in part 4.
        /// Any other count leaves the slot unchanged.
        /// </summary>
        private void setTrampoline(string config) {
            string[] data = config.Split('#');
            if(data.Length == 5)
            {   
                // Example: a part 0 of seven characters followed by '2' shows model 2, which is
                // tram_model[1].
                trampolineNum = int.Parse(data[0].Substring(7));

                showModel(trampolineNum - 1);

                for (int i = 0; i < 3; i++)
                {
                    string[] rgbs = data[i + 1].Split(',');
                    int r = int.Parse(rgbs[0]);
                    int g = int.Parse(rgbs[1]);
                    int b = int.Parse(rgbs[2]);

                    // Swatches are lightened by channel rank. A near-grey colour (spread under 20)
                    // gets +65 on every channel; otherwise the smallest channel gets +30, the
                    // largest +100 and the other +65, each capped at 255. (200, 50, 120) becomes
                    // (255, 80, 185); (100, 110, 105) becomes (165, 175, 170).
                    int max = Mathf.Max(Mathf.Max(r, g), b);
                    int min = Mathf.Min(Mathf.Min(r, g), b);

                    int tempR = 0, tempG = 0, tempB = 0;
                    if (max - min < 20)
                    {
                        tempR = addition[1];
                        tempG = addition[1];
                        tempB = addition[1];
                    }
                    else { 
                       // The min test comes first, and tied channels get the same addition; with a
                       // spread of at least 20 no channel is both min and max.
                       tempR = r == min? addition[2] : r == max ? addition[0] : addition[1];
                       tempG = g == min ? addition[2] : g == max ? addition[0] : addition[1];
                       tempB = b == min ? addition[2] : b == max ? addition[0] : addition[1];
                    }

                    r = Mathf.Min(r + tempR, 255);
                    g = Mathf.Min(g + tempG, 255);
                    b = Mathf.Min(b + tempB, 255);

                    color_card[i].color = new Color(r / 255f,
                        g / 255f, b / 255f,1f);
                }

                // Textures are looked up by the key in part 4; an unknown key keeps the cloth's
                // current texture.
                if (trampolineSwitch.trampolineImages.ContainsKey(data[4])) {
                    surfaces[trampolineNum - 1].material.mainTexture = trampolineSwitch.trampolineImages[data[4]];    
                }
            }
        }

    }

	/// <summary>
	/// Three carousel slots. Scroll handlers address them through panelScroll.index or GetMiddle,
	/// while getIn and changeAll write slots 0, 1 and 2 directly.
	/// </summary>
	private InfoPanel[] panels;

    /// <summary>
    /// 1-based id of the trampoline in the middle slot; the scroll methods keep it within 1 to
    /// GameManger.TRAMPOLINE_COUNT.
    /// </summary>
    [SerializeField]
    private int currentTrampoline = 1;

    private PanelScroll panelScroll;

    //键:弹跳床名    值:贴图引用
    public Dictionary<string, Texture2D> trampolineImages;

    /// <summary>
    /// Builds the three slots from trampoline_panel1 to 3 and loads the cloth textures: seven for
    /// model 1 and four each for models 2 and 3. They are keyed by image name, which config part 4
    /// must match.
    /// </summary>
    public override void init()
    {
        panels = new InfoPanel[3];
        for (int i = 0; i < 3; i++)
        {
            GameObject go = GameObject.Find("UI Root/Camera/Anchor/switchpanel/trampoline_part/trampoline_panels/trampoline_panel" + (i + 1));
            panels[i] = new InfoPanel(go.transform,this);
        }
        panelScroll = GameObject.Find("UI Root/Camera/Anchor/switchpanel/trampoline_part/trampoline_panels").GetComponent<PanelScroll>();

        trampolineImages = new Dictionary<string, Texture2D>();
        for (int i = 0; i < 7; i++) {
            string image_name = "chuang_1_tu_" + (i+1);
            string path = "TrampolineImage/" + image_name;
            trampolineImages[image_name] = (Texture2D)Resources.Load(path);
        }

        for (int i = 0; i < 4; i++)
        {
            string image_name = "chuang_2_tu_" + (i + 1);
            string path = "TrampolineImage/" + image_name;
            trampolineImages[image_name] = (Texture2D)Resources.Load(path);
        }

        for (int i = 0; i < 4; i++)
        {
            string image_name = "chuang_3_tu_" + (i + 1);
            string path = "TrampolineImage/" + image_name;
            trampolineImages[image_name] = (Texture2D)Resources.Load(path);
        }
    }

    /// <summary>
    /// Sets the middle id without redrawing; the next getIn shows it.
    /// </summary>
    public void setCurrent(int index)
    {
        currentTrampoline = index;
    }

    /// <summary>
    /// After panelScroll.init, fills slots 0, 1 and 2 with the previous, current and next ids,
    /// wrapping at both ends. With current 1, slot 0 shows TRAMPOLINE_COUNT; with current
    /// TRAMPOLINE_COUNT, slot 2 shows id 1. Nothing is filled while the scroll is not initialised.
    /// </summary>
    public override void getIn()
    {
        panelScroll.init();
        if (panelScroll.isInited)
        {

            if (currentTrampoline == 1)
            {
                changeTrampoline(0, findTrampoline(GameManger.TRAMPOLINE_COUNT), GameManger.TRAMPOLINE_COUNT);
            }
            else {
                changeTrampoline(0, findTrampoline(currentTrampoline - 1), currentTrampoline - 1);
            }
            changeTrampoline(1, findTrampoline(currentTrampoline), currentTrampoline);
            if (currentTrampoline == GameManger.TRAMPOLINE_COUNT)
            {
                changeTrampoline(2, findTrampoline(1), 1);
            }
            else {
                changeTrampoline(2, findTrampoline(currentTrampoline + 1), currentTrampoline+1);
            }
        }
    }

    /// <summary>
    /// Recolours the slot at index. When the shown trampoline is owned and is the saved current
    /// one, it also recolours the live trampoline through TrampolineController.
    /// </summary>
    private void changeColor(int index,TrampolineInfo info) {
        if (info == null) return;
        panels[index].changeColor(info);

        // This local holds the saved id and is compared with the field, which is the id on screen.
        int currentTrampoline = SingletonScript<DataManger>.Instance.getInt(DataManger.DataType.currentTrampoline);
        if (currentTrampoline == this.currentTrampoline && info.get)
        {
            string[] data = info.config.Split('#');
            string s = data[info.color];
            string[] rgb = s.Split(',');
            int r = int.Parse(rgb[0]);
            int g = int.Parse(rgb[1]);
            int b = int.Parse(rgb[2]);
            TrampolineController.instance.SetColor(info, new Color(r / 255f, g / 255f, b / 255f));
        }
    }

    /// <summary>
    /// Same refill as getIn; selection uses it so every visible slot's status group follows the new
    /// saved id.
    /// </summary>
    private void changeAll() {
        panelScroll.init();
        if (panelScroll.isInited)
        {
            if (currentTrampoline == 1)
            {
                changeTrampoline(0, findTrampoline(GameManger.TRAMPOLINE_COUNT), GameManger.TRAMPOLINE_COUNT);
            }
            else {
                changeTrampoline(0, findTrampoline(currentTrampoline - 1), currentTrampoline - 1);
            }
            changeTrampoline(1, findTrampoline(currentTrampoline), currentTrampoline);
            if (currentTrampoline == GameManger.TRAMPOLINE_COUNT)
            {
                changeTrampoline(2, findTrampoline(1), 1);
            }
            else {
                changeTrampoline(2, findTrampoline(currentTrampoline + 1), currentTrampoline+1);
            }
        }
    }

    /// <summary>
    /// A null info, meaning no record with that id, leaves the slot as it was.
    /// </summary>
    private void changeTrampoline(int index, TrampolineInfo info,int trampolineIndex) {
        if (info == null) return;
        panels[index].changeTrampoline(info, trampolineIndex);
    }

    /// <summary>
    /// Targets the slot that panelScroll currently reports as index.
    /// </summary>
    private void changeTrampoline(TrampolineInfo info,int trampolineIndex) {
        changeTrampoline(this.panelScroll.index, info, trampolineIndex);
    }

    /// <summary>
    /// Linear search of the TrampolineInfo table by id; returns null when none matches.
    /// </summary>
    private TrampolineInfo findTrampoline(int index) {
        List<TrampolineInfo> trampolines = SingletonScript<DataManger>.Instance.getDBTable<TrampolineInfo>();
        for (int i = 0; i < trampolines.Count; i++)
        {
            if (trampolines[i].id == index)
            {
                return trampolines[i];
            }
        }
        return null;
    }

    public override void getOut()
    {
        return;
    }

    public override void pressButton(string button_name)
    {
        switch (button_name) { 
            case "trampoline_left_button":
                LeftScroll();
                break;
            case "trampoline_right_button":
                RightScroll();
                break;
            case "trampoline_buy_button":
                // Buys the middle trampoline. CostGold reports whether the gold was spent: on
                // success the record is marked owned, saved and redrawn in the middle slot with
                // its select group; otherwise the UI moves to the store.
                TrampolineInfo toBuy = findTrampoline(currentTrampoline);

                if (SingletonScript<GameManger>.Instance.CostGold(toBuy.Price,
                    GameManger.ShoppingType.trampoline_buy))
                {
                    //购买成功
                    toBuy.get = true;
                    SingletonScript<DataManger>.Instance.SaveDB<TrampolineInfo>(toBuy);
                    this.changeTrampoline(panelScroll.GetMiddle(), toBuy,currentTrampoline);

                    Singleton<FlurryLogger>.Instance.Trampoline_Purchase(toBuy.id+"");
                    SingletonScript<TaskStatistics>.Instance.AddValueImmediately(TaskStatistics.ITEM.RichOne, 1);
                }
                else {
                    SingletonScript<DoodleGameUIManager>.Instance.Next(DoodleGameUIManager.STATE_STORE);
                }

                break;
            // Loads the model in play and saves it as current. It then redraws every slot, since
            // any slot showing the old current id must switch back to its select group.
            case "trampoline_select_button":
                TrampolineController.instance.LoadTrampoline(currentTrampoline);

                //存currentTrampoline会需要记录颜色
                DataManger.Instance.setInt(DataManger.DataType.currentTrampoline, currentTrampoline);

                changeAll();
                break;
            case "scene_trampoline_lolor1":
            case "scene_trampoline_lolor2":
            case "scene_trampoline_lolor3":
                // The digit after the 22-character 'scene_trampoline_lolor' prefix is the colour
                // choice 1 to 3.
                int color = int.Parse(button_name.Substring(22));

                TrampolineInfo itemChanged = findTrampoline(currentTrampoline);
                // Saving and recolouring happen only when the choice really changes.
                if (itemChanged.color != color)
                {
                    itemChanged.color = color;
                    SingletonScript<DataManger>.Instance.SaveDB<TrampolineInfo>(itemChanged);

                    changeColor(panelScroll.GetMiddle(), itemChanged);
                }
                break;
            case "trampoline_spin_button":
                SingletonScript<DoodleGameUIManager>.Instance.Next(DoodleGameUIManager.STATE_SPIN);
                break;
        }
    }

    /// <summary>
    /// Swipes over a panel or a swatch scroll once delta.x passes Screen.width / 40 (integer
    /// division, 32 on a 1280-wide screen); a positive delta goes left. Dragging touchBG turns the
    /// middle model by -delta.x / Screen.width * 480, so a drag across the full width passes -480.
    /// </summary>
    public override void drag(string button_name, Vector2 delta)
    {

        if (button_name.Contains("panel") || button_name.Contains("scene_trampoline_lolor")) {
            if (delta.x > Screen.width / 40)
            {
                LeftScroll();
            }
            if (delta.x < -Screen.width / 40)
            {
                RightScroll();
            }
        }
        if (button_name == "touchBG") {
            int middleIndex = panelScroll.GetMiddle();
            panels[middleIndex].CurrentTrampolineModelRotation.Rotate(-delta.x/Screen.width*480);
        }
    }

    /// <summary>
    /// Ignored while the scroll is uninitialised or animating. The id is decremented, wrapping from
    /// 1 to TRAMPOLINE_COUNT, before the animation; the callback then refills the recycled slot
    /// (panelScroll.index) with the id before the new current one. Example: current 2 becomes 1 and
    /// that slot gets TRAMPOLINE_COUNT.
    /// </summary>
    public void LeftScroll() {
        if (!panelScroll.isInited || panelScroll.isInAction) return;

        currentTrampoline--;
        currentTrampoline = currentTrampoline == 0 ? GameManger.TRAMPOLINE_COUNT : currentTrampoline;

        panelScroll.LeftScroll(delegate() {
            if (currentTrampoline == 1)
            {
                changeTrampoline(panelScroll.index, findTrampoline(GameManger.TRAMPOLINE_COUNT), GameManger.TRAMPOLINE_COUNT);
            }
            else {
                changeTrampoline(panelScroll.index, findTrampoline(currentTrampoline - 1), currentTrampoline - 1);
            }
        });
    }

    /// <summary>
    /// Mirror of LeftScroll: increments, wrapping from TRAMPOLINE_COUNT to 1, then fills the
    /// recycled slot with the id after the new current one. Moving from TRAMPOLINE_COUNT - 1 to
    /// TRAMPOLINE_COUNT gives that slot id 1.
    /// </summary>
    public void RightScroll() {
        if (!panelScroll.isInited || panelScroll.isInAction) return;

        currentTrampoline++;
        currentTrampoline = currentTrampoline > GameManger.TRAMPOLINE_COUNT ? 1 : currentTrampoline;

        panelScroll.RightScroll(delegate() {
            if (currentTrampoline == GameManger.TRAMPOLINE_COUNT)
            {
                changeTrampoline(panelScroll.index, findTrampoline(1), 1);
            }
            else {
                changeTrampoline(panelScroll.index, findTrampoline(currentTrampoline + 1), currentTrampoline + 1);
            }
        });
    }
}
