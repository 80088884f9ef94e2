using UnityEngine;
using jalriNor.Unity;

namespace jalriNor.UI
{
    /// <summary>
    /// A UI element's action: DoAction hands it, with this event, to UIActionHandler.
    /// </summary>
    public class UIEvent : MonoBehaviour
    {
        public UIAction uiAction = UIAction.Custom;
        public string actionValue;

        public void DoAction()
        {
            SingletonScript<UIActionHandler>.Instance.HandleAction(uiAction, actionValue, this);
        }
    }
}
