/*
 * Plays a dark fade around a callback. The panel is shown and its sprite fades in to MaxAlpha over
 * ToDarkTime, then the callback runs at full darkness. The screen holds for StagnationTime and
 * fades back out over ToDawnTime.
 */
using UnityEngine;
using System.Collections;
using jalriNor.Unity;

/// <summary>
/// 场景切换效果
/// </summary>
public class SceneChangeHelper : SingletonScript<SceneChangeHelper> {

    /// <summary>
    /// 显示过程
    /// </summary>
    public delegate void Change();

    private GameObject root;
    private UISprite bg;
    //背景颜色
    public Color BackgroudColor = Color.black;
    //变暗时间
    public float ToDarkTime = 0.3f;
    //停顿时间
    public float StagnationTime = 0.1f;
    //明亮时间
    public float ToDawnTime = 0.3f;
    //最大值
    public float MaxAlpha = 0.9f;

    /// <summary>
    /// Start finds the panel and hides it, so StartChangeScene depends on Start having run.
    /// </summary>
    void Start()
    {
        bg = GameObject.Find("UI Root/Camera/Anchor/scenechangepanel/change_bg").GetComponent<UISprite>();
        root = GameObject.Find("UI Root/Camera/Anchor/scenechangepanel");
        root.SetActiveRecursively(false);
        bg.color = BackgroudColor;
    }

    /// <summary>
    /// 开始切换场景
    /// </summary>
    public void StartChangeScene(Change c)
    {
        StartCoroutine(change(c));
    }

    private IEnumerator change(Change c) {
        root.SetActiveRecursively(true);
        float time = ToDarkTime;
        bg.alpha = 0;
        while (time > 0) { 
            time -= Time.deltaTime;
            // time falls from ToDarkTime to 0, so alpha rises from 0 to MaxAlpha: with 0.3 s and
            // 0.9, alpha is 0.45 after 0.15 s. Lerp clamps its factor, so overshooting past 0
            // still gives MaxAlpha.
            bg.alpha = Mathf.Lerp(MaxAlpha, 0, time / ToDarkTime);
            yield return 0;
        }
        bg.alpha = MaxAlpha;
        if (c != null) { 
            c();
        }
        time = StagnationTime;
        while (time > 0)
        {
            time -= Time.deltaTime;
            yield return 0;
        }
        time = ToDawnTime;
        while (time > 0)
        {
            time -= Time.deltaTime;
            // Mirrors the fade-in: alpha falls from MaxAlpha to 0 as time runs out.
            bg.alpha = Mathf.Lerp(0, MaxAlpha, time / ToDawnTime);
            yield return 0;
        }
    }

    void Update(){}
}
