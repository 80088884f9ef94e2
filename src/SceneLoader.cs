/*
 * Singleton that swaps environment prefabs and drives the timed loading screens. LoadScene
 * destroys the current environment and starts StartLoad, which waits about half a second,
 * instantiates the chosen prefab and installs its lightmap. The two loading coroutines fill the
 * loading UI progress bar over a fixed time and then either run a caller's delegate or move the UI
 * to the main state. The static IsInLoading flag is set throughout and blocks new scene loads. The
 * last two methods start a level by mode and switch the music.
 */
using UnityEngine;
using jalriNor.Excel;
using jalriNor.Unity;

/// <summary>
/// 场景加载器。
/// </summary>
public class SceneLoader : SingletonScript<SceneLoader>
{
    /// <summary>
    /// 是否正在加载场景。
    /// </summary>
    public static bool IsInLoading = false;
    /// <summary>
    /// Environment prefabs, indexed from 0; the index is also used to build the lightmap resource
    /// name.
    /// </summary>
    public GameObject[] scenes;

    /// <summary>
    /// 第一个场景编号。
    /// </summary>
    public static int SCENE1 = 0;
    /// <summary>
    /// currentScene is the live instance; currentSceneCode is the index StartLoad will instantiate.
    /// </summary>
    private GameObject currentScene;
    private int currentSceneCode = 3;

    /// <summary>
    /// 第二个场景编号。
    /// </summary>
    public static int SCENE2 = 1;

    /// <summary>
    /// 第三个场景编号。
    /// </summary>
    public static int SCENE3 = 2;

    /// <summary>
    /// 第四个场景。
    /// </summary>
    public static int SCENE4 = 3;

    /// <summary>
    /// 障碍物场景编号。
    /// </summary>
    public static int OBSTACLE_SCENE = 4;

    /// <summary>
    /// 上升场景编号。
    /// </summary>
    public static int RISE_SCENE = 5;
    private void Start()
    {
        // Restores the player's saved environment on startup.
        loadCurrentSelectedScene();
    }

    /// <summary>
    /// 加载当前选择的关卡。
    /// </summary>
    public void loadCurrentSelectedScene()
    {
        // The stored value counts from 1, so it is shifted to a 0-based array index.
        int sceneCode = SingletonScript<DataManger>.Instance.getInt(DataManger.DataType.currentScene);
        LoadScene(sceneCode - 1);
    }

    /// <summary>
    /// 加载场景。
    /// </summary>
    /// <param name="sceneCode"></param>
    public void LoadScene(int sceneCode)
    {
        // Out-of-range codes are ignored without any change.
        if (sceneCode < 0 || sceneCode >= scenes.Length)
        {
            return;
        }
        if (scenes == null)
        {
            return;
        }
        // A request made while any load is running is dropped.
        if (IsInLoading)
        {
            return;
        }

        // The old environment is removed straight away, so until StartLoad finishes there is none.
        if (currentScene != null)
        {
            Destroy(currentScene);
        }
        currentSceneCode = sceneCode;
        StartCoroutine(StartLoad());
    }


    /// <summary>
    /// 开始载入。
    /// </summary>
    private System.Collections.IEnumerator StartLoad()
    {
        // Static and shared with the loading coroutines, so a scene load and a screen load block
        // each other's LoadScene.
        IsInLoading = true;

        // One frame plus about half a second passes before the new environment appears.
        yield return null;
        //销毁场景之后会先等0.5秒.   
        float time = 0.5f;
        while (time > 0)
        {
            time -= Time.deltaTime;
            yield return null;
        }

        //进行资源加载。
        currentScene = Instantiate(scenes[currentSceneCode]) as GameObject;

        //设置场景中的灯光贴图。
        LightmapData[] lightmapData = new LightmapData[1];
        // Replaces the whole lightmap list with a single texture named after the 1-based scene
        // number; index 0 loads the texture ending in 1.
        lightmapData[0] = new LightmapData();
        lightmapData[0].lightmapFar = Resources.Load("Prefab/Scenes/Lightmap" + (currentSceneCode + 1)) as Texture2D;
        LightmapSettings.lightmaps = lightmapData;

        // LoadScene accepts requests again.
        IsInLoading = false;
    }


    /// <summary>
    /// 开始加载。
    /// </summary>
    public void StartLoading()
    {
        StartCoroutine(loading());
    }

    /// <summary>
    /// 进入游戏的委托。
    /// </summary>
    public delegate void LoadEnd();

    /// <summary>
    /// 加载并執行進入主場景的代理。
    /// </summary>
    /// <param name="loadEnd"></param>
    public void StartLoading(LoadEnd loadEnd)
    {
        // The delegate runs when the two-second bar completes.
        StartCoroutine(loading(loadEnd));
    }

    /// <summary>
    /// 主场景的加载。
    /// </summary>
    /// <param name="loadEnd">进入主场景的预留函数。用来做一些操作。</param>
    /// <returns></returns>
    private System.Collections.IEnumerator loading(LoadEnd loadEnd)
    {
        // The bar runs for a fixed two seconds; after 0.5 s time is 1.5, so progress is (2 - 1.5)
        // / 2 = 0.25.
        IsInLoading = true;
        float time = 2f;
        LoadingUIManger loadingUiManger = SingletonScript<AllUIManger>.Instance.GetManger(DoodleGameUIManager.STATE_LOADING) as LoadingUIManger;
        while (time > 0)
        {
            time -= Time.deltaTime;
            loadingUiManger.setProgress((2 - time) / 2);
            yield return null;
        }

        // Called without a null check, so this overload needs a non-null delegate.
        loadEnd();
        IsInLoading = false;
    }

    /// <summary>
    /// 加载进度条。
    /// </summary>
    /// <returns></returns>
    private System.Collections.IEnumerator loading()
    {
        // Progress is elapsed time over GameParameter.LOADING_TIME and can pass 1 slightly on the
        // last frame.
        IsInLoading = true;
        float time = 0;
        float allTime = GameParameter.LOADING_TIME;
        LoadingUIManger loadingUiManger = SingletonScript<AllUIManger>.Instance.GetManger(DoodleGameUIManager.STATE_LOADING) as LoadingUIManger;
        while (time < allTime)
        {
            time += Time.deltaTime;
            //将进度传给LoadingUIManger
            loadingUiManger.setProgress(time / allTime);
            yield return null;
        }

        // After the bar fills, it marks loading done, moves the UI to the main state and runs the
        // tutorial setup.
        SingletonScript<GameManger>.Instance.IsLoadEnd = true;

        SingletonScript<DoodleGameUIManager>.Instance.loadingEnd();

        SingletonScript<DoodleGameUIManager>.Instance.Next(DoodleGameUIManager.STATE_MAIN);

        //第一次加载界面的时候
        SingletonScript<AllUIManger>.Instance.TutorialInit();
        IsInLoading = false;
    }

    /// <summary>
    /// 加载一个关卡。
    /// </summary>
    public void StartLoadingLevel(StageInfo info)
    {
        // Modes outside these four start nothing, but the music is stopped in every case.
        if (info.mode == (int)GameManger.GameModel.score)
        {
            SingletonScript<GameManger>.Instance.Play(GameManger.GameModel.score, info);
        }
        else if (info.mode == (int)GameManger.GameModel.action)
        {
            SingletonScript<GameManger>.Instance.Play(GameManger.GameModel.action, info);
        }
        else if (info.mode == (int)GameManger.GameModel.drop_sth)
        {
            SingletonScript<GameManger>.Instance.Play(GameManger.GameModel.drop_sth, info);
        }
        else if (info.mode == (int)GameManger.GameModel.obstacle)
        {
            SingletonScript<GameManger>.Instance.Play(GameManger.GameModel.obstacle, info);
        }
        SingletonScript<SoundManager>.Instance.StopBGM();
    }

    /// <summary>
    /// 跳转到主界面。
    /// </summary>
    /// <param name="loadEnd"></param>
    public void StartLoadingMain(LoadEnd loadEnd)
    {
        // Main music starts before the optional callback runs.
        SingletonScript<SoundManager>.Instance.StartBGM("main",1);
        if (loadEnd != null)
        {
            loadEnd();
        }
    }
}
