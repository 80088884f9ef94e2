/*
 * Runs a three-slot scene carousel in the same way as the role screen, but without 3D models. init
 * caches the labels, state objects and textures for scene_panel1..3 and loads one preview texture
 * per scene from Resources. getIn fills the left, middle and right slots with the wrapped
 * neighbours of currentScene, and each scroll refills the slot at panelScroll.index in its
 * callback. Selecting saves the scene, switches the UI to loading, loads the scene and returns to
 * the switch state once loading finishes.
 */
using UnityEngine;
using jalriNor.Unity;
using jalriNor.Excel;

public class SceneSwitch : UIMangerBase {

    private UILabel[] describe;

    private UILabel[] sceneName;

    private UILabel[] lockStarCountText;

    private UnityEngine.GameObject[] currentSelection;
    private UnityEngine.GameObject[] needSelect;
    private UnityEngine.GameObject[] sceneLocks;
    private UnityEngine.GameObject[] lockText1;
    private UnityEngine.GameObject[] lockText2;

    private UITexture[] scene_ui_images;
    private Texture2D[] scene_images;

    private PanelScroll panelScroll;
    /// <summary>
    /// 1-based scene id, kept in the range 1..SCENE_COUNT by setCurrent and by the wrap-around in
    /// both scroll methods.
    /// </summary>
    private int currentScene = 1;

    public void setCurrent(int scene) {
        if (scene > 0 && scene <= GameParameter.SCENE_COUNT)
            currentScene = scene;
    }

    public override void init()
    {

        currentSelection = new GameObject[3];
        needSelect = new GameObject[3];
        sceneLocks = new GameObject[3];

        describe = new UILabel[3];
        sceneName = new UILabel[3];
        lockStarCountText = new UILabel[3];

        scene_ui_images = new UITexture[3];
        lockText1 = new GameObject[3];
        lockText2 = new GameObject[3];


        for (int i = 0; i < 3; i++) {
            describe[i] = GameObject.Find(string.Format("UI Root/Camera/Anchor/switchpanel/scene_part/scene_panels/scene_panel{0}/" +
                "scene_infotxt/scene_trampoline1_describe", i + 1)).GetComponent<UILabel>();
            sceneName[i] = GameObject.Find(string.Format("UI Root/Camera/Anchor/switchpanel/scene_part/scene_panels/scene_panel{0}/" +
                "scene_trampoline1_record_txt", i + 1)).GetComponent<UILabel>();

            currentSelection[i] = GameObject.Find(string.Format("UI Root/Camera/Anchor/switchpanel/scene_part/scene_panels/scene_panel{0}/" +
                "scene_info3", i + 1));
            needSelect[i] = GameObject.Find(string.Format("UI Root/Camera/Anchor/switchpanel/scene_part/scene_panels/scene_panel{0}/" +
                "scene_info2", i + 1));
            sceneLocks[i] = GameObject.Find(string.Format("UI Root/Camera/Anchor/switchpanel/scene_part/scene_panels/scene_panel{0}/" +
                "scene_lock", i + 1));
            // The star-count label sits under scene_detail, the object held in lockText1, so it is
            // visible only while lockText1 is active.
            lockStarCountText[i] = GameObject.Find(string.Format("UI Root/Camera/Anchor/switchpanel/scene_part/scene_panels/scene_panel{0}/scene_lock" +
                "/scene_detail/scene_detail", i + 1)).GetComponent<UILabel>();
            lockText1[i] = GameObject.Find(string.Format("UI Root/Camera/Anchor/switchpanel/scene_part/scene_panels/scene_panel{0}/scene_lock/scene_detail"
                , i + 1));
            lockText2[i] = GameObject.Find(string.Format("UI Root/Camera/Anchor/switchpanel/scene_part/scene_panels/scene_panel{0}/scene_lock/scene_detail2"
                , i + 1));

            scene_ui_images[i] = GameObject.Find(string.Format("UI Root/Camera/Anchor/switchpanel/scene_part/scene_panels/scene_panel{0}/" +
                "scence_pic", i + 1)).GetComponent<UITexture>();
        }

        panelScroll = GameObject.Find("UI Root/Camera/Anchor/switchpanel/scene_part/scene_panels").GetComponent<PanelScroll>();

        // Texture CJn serves scene id n; changeScene reads scene_images[sceneIndex - 1].
        scene_images = new Texture2D[GameParameter.SCENE_COUNT];
        for (int i = 0; i < GameParameter.SCENE_COUNT; i++) {
            scene_images[i] = Resources.Load("SceneImage/CJ" + (i + 1)) as Texture2D;
        }
    }

    public override void getIn() {

        panelScroll.init();

        if (panelScroll.isInited) {
            // Wraps like the role carousel: with SCENE_COUNT 5 and currentScene 5, the slots get
            // scenes 4, 5, 1.
            if (currentScene == 1)
                changeScene(0, findScene(GameParameter.SCENE_COUNT), GameParameter.SCENE_COUNT);
            else
                changeScene(0, findScene(currentScene - 1), currentScene - 1);
            changeScene(1, findScene(currentScene), currentScene);
            if (currentScene == GameParameter.SCENE_COUNT)
                changeScene(2, findScene(1), 1);
            else
                changeScene(2, findScene(currentScene + 1), currentScene + 1);

        }
    }

    public override void getOut() {

    }

    public override void pressButton(string button_name) {
        switch (button_name) {
            case "scene_left_button":
                LeftScroll();
                break;
            case "scene_right_button":
                RightScroll();
                break;
            case "role_spin_button":
                DoodleGameUIManager.Instance.Next(DoodleGameUIManager.STATE_SPIN);
                break;
            case "role_select_button":
                selectScene();
                break;
        }
    }

    /// <summary>
    /// The scene is saved before loading starts, so changeScene sees the new selection when the
    /// switch state comes back.
    /// </summary>
    private void selectScene()
    {
        DataManger.Instance.setInt(DataManger.DataType.currentScene, currentScene);

        DoodleGameUIManager.Instance.Next(DoodleGameUIManager.STATE_LOADING);
        // LoadScene takes a zero-based index, so scene id 1 loads index 0.
        SceneLoader.Instance.LoadScene(currentScene - 1);
        SceneLoader.Instance.StartLoading(() =>
            {
                DoodleGameUIManager.Instance.Next(DoodleGameUIManager.STATE_SWITCH);
            });
    }

    private void changeAll() {
        panelScroll.init();
        if (panelScroll.isInited) {
            if (currentScene == 1)
                changeScene(0, findScene(GameParameter.SCENE_COUNT), GameParameter.SCENE_COUNT);
            else
                changeScene(0, findScene(currentScene - 1), currentScene - 1);
            changeScene(1, findScene(currentScene), currentScene);
            if (currentScene == GameParameter.SCENE_COUNT)
                changeScene(2, findScene(1), 1);
            else
                changeScene(2, findScene(currentScene + 1), currentScene + 1);

        }
    }

    /// <summary>
    /// A null info, which findScene returns when no id matches, leaves the slot as it was.
    /// </summary>
    private void changeScene(int index, SceneInfo info, int sceneIndex) {
        if (info != null) {
            describe[index].text = info.Discription;
            sceneName[index].text = info.name.ToUpper();
            var currentSceneIndex = DataManger.Instance.getInt(DataManger.DataType.currentScene);
            currentSelection[index].SetActiveRecursively(currentSceneIndex == sceneIndex && info.get);
            // Unlike currentSelection, needSelect does not check ownership, so it shows for every
            // scene other than the saved one.
            needSelect[index].SetActiveRecursively(!(currentSceneIndex == sceneIndex));
            // The lock overlay is hidden for owned scenes and always hidden in debug builds.
            sceneLocks[index].SetActiveRecursively(!info.get && !GameParameter.DEBUG);
            var starCount = getStarCount();
            // Picks one of the two lock texts by comparing the player's total stars with
            // info.Stars: 12 stars against 15 shows lockText1 with "15 TO UNLOCK".
            lockText1[index].SetActiveRecursively(starCount < info.Stars);
            lockText2[index].SetActiveRecursively(starCount >= info.Stars);
            lockStarCountText[index].text = info.Stars + " TO UNLOCK";
            scene_ui_images[index].mainTexture = scene_images[sceneIndex - 1];
        }
    }

    /// <summary>
    /// Sums star over the first unlockCount rows whose mode is non-zero; with unlockCount 3, modes
    /// (1, 0, 1) and stars (3, 2, 1), the result is 4.
    /// </summary>
    private int getStarCount() {
        var table = DataManger.Instance.getDBTable<StageInfo>();
        var unlockCount = DataManger.Instance.getInt(DataManger.DataType.levelUnlock);
        var starCount = 0;
        for (int i = 0; i < table.Count; i++) {
            if (i < unlockCount && table[i].mode != 0)
                starCount += table[i].star;
        }
        return starCount;
    }

    /// <summary>
    /// Linear search by id. Returns null when the table is null or no row matches.
    /// </summary>
    private SceneInfo findScene(int sceneIndex) {
        var table = DataManger.Instance.getDBTable<SceneInfo>();
        if (table != null) {
            for (int i = 0; i < table.Count; i++)
                if (table[i].id == sceneIndex)
                    return table[i];
        }
        return null;
    }

    public override void drag(string button_name, Vector2 delta)
    {
        // Only elements whose name contains "panel" scroll, using the same one-fortieth-of-width
        // threshold as the role screen.
        if (!button_name.Contains("panel"))
            return;
        if (delta.x > Screen.width / 40)
            LeftScroll();
        if (delta.x < -Screen.width / 40)
            RightScroll();
    }

    /// <summary>
    /// Ignored while the scroll is uninitialized or still animating; 1 wraps to SCENE_COUNT, and
    /// the callback fills the freed slot with the scene left of the new current one.
    /// </summary>
    public void LeftScroll() {
        if (!panelScroll.isInited || panelScroll.isInAction)
            return;
        currentScene--;
        currentScene = (currentScene == 0) ? GameParameter.SCENE_COUNT : currentScene;
        panelScroll.LeftScroll(() => {
            if (currentScene == 1)
                changeScene(panelScroll.index, findScene(GameParameter.SCENE_COUNT), GameParameter.SCENE_COUNT);
            else
                changeScene(panelScroll.index, findScene(currentScene - 1), currentScene - 1);
        });
    }

    /// <summary>
    /// Mirror of LeftScroll: SCENE_COUNT+1 wraps to 1, and the callback fills the freed slot with
    /// the scene right of the new current one.
    /// </summary>
    public void RightScroll() {
        if (!panelScroll.isInited || panelScroll.isInAction)
            return;
        currentScene++;
        currentScene = (currentScene == GameParameter.SCENE_COUNT + 1) ? 1 : currentScene;
        panelScroll.RightScroll(() => {
            if (currentScene == GameParameter.SCENE_COUNT)
                changeScene(panelScroll.index, findScene(1), 1);
            else
                changeScene(panelScroll.index, findScene(currentScene + 1), currentScene + 1);
        });
    }
}
