/*
 * Kinds of UI transition: custom, showing or hiding a panel or popup by pushing or popping a
 * state, and opening a scene.
 */
namespace jalriNor.UI
{
    public enum UIAction
    {
        //所有操作调用都要state的调用起来
        Custom = 0,//带参数, 自定义跳转
        ShowPanel = 1,//带参数, 从当前状态压入一个状态
        HidePanel = 2,//带参数, 从当前状态弹出一个状态
        ShowPopup = 3,//带参数, 从当前状态压入一个状态
        HidePopup = 4,//带参数, 从当前状态弹出一个状态
        OpenScene = 5//带参数, 切场
    }
}
