/*
 * Builds and reskins the selected trampoline. On enable it registers the static instance and loads
 * three trampoline prefabs and a fence prefab. LoadTrampoline finds the id's config row, splits
 * its '#'-separated config, replaces the instance only when the model type changes, then sets the
 * frame colour and the image. It adds a fence while the tutorial counter is below 5. GetLeft and
 * GetRight read the edges from the current instance.
 */
using UnityEngine;
using jalriNor.Excel;
using jalriNor.Unity;

/// <summary>
/// 跳跳床控制器。
/// 画画线上的时候用来生成跳跳床。
/// </summary>
public class TrampolineController : MonoBehaviour
{
    /// <summary>
    /// 实例的引用。
    /// </summary>
    public static TrampolineController instance;

    /// <summary>
    /// 预制体数组。
    /// </summary>
    private GameObject[] prefabs;

    /// <summary>
    /// 当前跳跳床。
    /// </summary>
    private GameObject currentTrampoline;
    
    /// <summary>
    /// 跳跳床的编号。
    /// </summary>
    private int currentTrampId = -1;

    /// <summary>
    /// 跳跳床的类型。
    /// </summary>
    private int currentTrampType = -1;

    /// <summary>
    /// 围栏的预制体。
    /// </summary>
    private GameObject fencePrefab;
    
    /// <summary>
    /// 围栏物体的引用。
    /// </summary>
    private GameObject fence;
    

    /// <summary>
    /// 当实例加载完成时，需要初始化的一些参数。
    /// </summary>
    public void OnEnable()
    {
        // Last enabled instance becomes the global reference.
        instance = this;

        prefabs = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            // Prefabs are named trampoline1 to trampoline3, so config type n uses prefabs[n - 1].
            prefabs[i] = Resources.Load("Prefab/Trampoline/trampoline" + (i + 1)) as GameObject;
        }
        fencePrefab = Resources.Load("Prefab/Trampoline/fence") as GameObject;
    }

    public void Start()
    {
        LoadCurrent();
    }

    /// <summary>
    /// 获取game窗口中的左边距。
    /// </summary>
    /// <returns></returns>
    public float GetLeft()
    {
        //获取game窗口中左边距。
        if (currentTrampoline != null)
        {
            // Falls back to fixed values when no trampoline is loaded.
            return currentTrampoline.transform.FindChild("Box/boxLeft").position.x;
        }
        return -2.140872f;
    }

    /// <summary>
    /// 获取右边距。
    /// </summary>
    /// <returns></returns>
    public float GetRight()
    {
        if (currentTrampoline != null)
        {
            return currentTrampoline.transform.FindChild("Box/boxRight").position.x;
        }
        return 1.924253f;
    }

    /// <summary>
    /// 加载当前选择的弹床索引。
    /// </summary>
    public void LoadCurrent()
    {
        // Loads the trampoline id saved for the player.
        int index = SingletonScript<DataManger>.Instance.getInt(DataManger.DataType.currentTrampoline);
        LoadTrampoline(index);
    }

    /// <summary>
    /// 加载指定编号的弹床。
    /// </summary>
    /// <param name="index"></param>
    public void LoadTrampoline(int index)
    {
        // A repeat of the same id does nothing. The id is stored before the lookup, so an id with
        // no config row still counts as loaded.
        if (index == currentTrampId)
        {
            return;
        }
        currentTrampId = index;
        var info = findTrampoline(index);
        if (info != null)
        {
            LoadTrampoline(info);
        }

        //弹出教程的时候刷新围栏。
        if (SingletonScript<DataManger>.Instance.getInt(DataManger.DataType.tutorial_game) < 5)
        {
            // Each call while the tutorial counter is below 5 creates a new fence; the fence field
            // keeps only the newest, which DeleteFence removes.
            loadFence();
        }
    }

    /// <summary>
    /// 刷新围栏。
    /// </summary>
    private void loadFence()
    {
        fence = Instantiate(fencePrefab) as GameObject;
    }
    /// <summary>
    /// 删除围栏。
    /// </summary>
    public void DeleteFence()
    {
        if (fence != null)
        {
            Destroy(fence);
        }
    }

    /// <summary>
    /// 加载或更换弹床。
    /// </summary>
    /// <param name="info"></param>
    private void LoadTrampoline(TrampolineInfo info)
    {
        //分解配置。
        string[] configs = info.config.Split('#');

        // A config is used only when it splits into exactly five '#' parts; otherwise nothing
        // changes.
        if (configs.Length == 5)
        {
            //找到要刷新的弹床。
            int type = int.Parse( configs[0].Substring(7));

            // The instance is kept when the type is unchanged, and only its colour and image are
            // redone.
            if (type != currentTrampType)
            {
                #region 删除当前物体。

                Destroy(currentTrampoline);
                #endregion

                #region 实例化一个新的弹床
                currentTrampoline = Instantiate(prefabs[type - 1]) as GameObject;
                #endregion
            }
            // Colour and image are applied even when the model was reused.
            setTrampoline(configs, info);
        }
    }

    /// <summary>
    /// 设置弹床的颜色和图片。
    /// </summary>
    /// <param name="configs"></param>
    /// <param name="info"></param>
    private void setTrampoline(string[] configs, TrampolineInfo info)
    {
        if (currentTrampoline == null)
        {
            return;
        }

        // The type is the number after the first seven characters of the first part, and it
        // selects which child renderers to use.
        int type = int.Parse(configs[0].Substring(7));

        // info.color is an index into the config parts, naming the part that holds "r,g,b".
        string[] cc = configs[info.color].Split(',');
        int r = int.Parse(cc[0]);
        int g = int.Parse(cc[1]);
        int b = int.Parse(cc[2]);
        //分解三原色
        var color = new Color(r / 255f, g / 255f, b / 255f, 1);
        
        Renderer kuang = null ;
        Renderer bu = null ;
        // Child names differ per model; any type other than 1 to 3 leaves both renderers null.
        switch (type)
        {
            case 1:
                kuang = currentTrampoline.transform.FindChild("kuang_1").GetComponent<Renderer>();
                bu = currentTrampoline.transform.FindChild("bu_1").GetComponent<Renderer>();
                break;
            case 2:
                kuang = currentTrampoline.transform.FindChild("kuang_3").GetComponent<Renderer>();
                bu = currentTrampoline.transform.FindChild("bu_02").GetComponent<Renderer>();
                break;
            case 3:
                kuang = currentTrampoline.transform.FindChild("kaung").GetComponent<Renderer>();
                bu = currentTrampoline.transform.FindChild("bu_006").GetComponent<Renderer>();
                break;
        }

        // sharedMaterial changes the material asset itself, so every renderer that uses it changes
        // too.
        kuang.sharedMaterial.color = color;

        //寻找弹床的图片。
        string imgName = "TrampolineImage/" + configs[4];
        var image = (Texture2D)Resources.Load(imgName);
        // The image is changed only when the texture named by the fifth part loads.
        if (image != null)
        {
            bu.sharedMaterial.mainTexture = image;
        }
    }

    /// <summary>
    /// 对外界的接口。改变弹床上缘的颜色。
    /// </summary>
    /// <param name="info"></param>
    /// <param name="color"></param>
    public void SetColor(TrampolineInfo info , Color color)
    {
        // Recolours only the frame, using the same type parsing as setTrampoline.
        if (currentTrampoline != null)
        {
            //分解配置。
            string[] configs = info.config.Split('#');
            
            //找到要刷新的弹床
            int type = int.Parse(configs[0].Substring(7));


            Renderer kuang =null ;
            switch (type)
            {
                case 1:
                    kuang = currentTrampoline.transform.FindChild("kuang_1").GetComponent<Renderer>();
                    break;
                case 2:
                    kuang = currentTrampoline.transform.FindChild("kuang_3").GetComponent<Renderer>();
                    break;
                case 3:
                    kuang = currentTrampoline.transform.FindChild("kaung").GetComponent<Renderer>();
                    break;
            }
            // Changes the shared material, as setTrampoline does.
            kuang.sharedMaterial.color = color;
        }
    }

    /// <summary>
    /// 根据编号查找指定的弹床配置。
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    private TrampolineInfo findTrampoline(int index)
    {
        // Linear search of the trampoline table by id; returns the first match, or null.
        var list = SingletonScript<DataManger>.Instance.getDBTable<TrampolineInfo>();
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].id == index)
            {
                return list[i];
            }
        }
        return null;
    }

}
