/*
 * Replays a tween on a fixed UI object: showTip resets the tween to its start and enables it.
 */
using UnityEngine;
using jalriNor.Unity;

public class PlayerExpTip : MonoBehaviour {

    private TipUI tipUI;

	/// <summary>
	/// tipUI is created here, so calling showTip before Start runs finds it null.
	/// </summary>
	void Start () {
        tipUI = new TipUI();
	}

    public void showTip()
    {
        tipUI.ShowTip();
    }

    public class TipUI
    {
        private TweenPosition action;

        public TipUI()
        {
            action = GameObject.Find("UI Root/Camera/Anchor/exptippanel/tip_item").GetComponent<TweenPosition>();
        }

        public bool isInAction
        {
            get
            {
                return this.action.enabled;
            }
        }

        public void ShowTip()
        {
            action.ResetToBeginning();
            action.enabled = true;
        }
    }
}
