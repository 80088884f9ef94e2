using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The tutorial hints, under tutorialpanel: hint "type_index" (for example "shop_3"), the dark
/// backgrounds gray_bg1 and gray_bg2 and the skip button. One hint shows at a time; isShowTutorial
/// is true while one does.
/// </summary>
public class TutorialManger
{
    public enum TutorialType
    {
        main,
        stage,
        game,
        success,
        shop,
    }

    public static bool isShowTutorial = false;

    private GameObject root;
    private GameObject bg1, bg2, skip;
    private GameObject current;

    /// <summary>
    /// Looks up the tutorial panel and its fixed parts.
    /// </summary>
    public void init()
    {
        root = GameObject.Find("UI Root/Camera/Anchor/tutorialpanel");
        bg1 = root.transform.FindChild("gray_bg1").gameObject;
        bg2 = root.transform.FindChild("gray_bg2").gameObject;
        skip = root.transform.FindChild("skip").gameObject;
    }

    public void ShowTutorial(TutorialType type, int index, bool isShowBg)
    {
        ShowTutorial(type, index, isShowBg, false, false);
    }

    public void ShowTutorial(TutorialType type, int index, bool isShowBg1, bool isShowBg2)
    {
        ShowTutorial(type, index, isShowBg1, isShowBg2, false);
    }

    public void ShowTutorial(TutorialType type, int index, bool isShowBg1, bool isShowBg2, bool isShowSkip)
    {
        if (root == null)
        {
            init();
        }
        HideTutorial();
        root.SetActive(true);
        current = root.transform.FindChild(type + "_" + index).gameObject;
        current.SetActiveRecursively(true);
        bg1.SetActiveRecursively(isShowBg1);
        bg2.SetActiveRecursively(isShowBg2);
        skip.SetActiveRecursively(isShowSkip);
        isShowTutorial = true;
    }

    public void HideTutorial()
    {
        if (root != null)
        {
            root.SetActiveRecursively(false);
        }
        current = null;
        isShowTutorial = false;
    }
}
