/*
 * Shows the quit confirmation panel with an exit ad and places its title and buttons in one of two
 * layouts. On entry it shows the exit ad only if no full-screen ad is already up. Then, 0.2
 * seconds later, it picks the layout from whether the small full-screen ad is showing. If a
 * full-screen ad closes while this panel is current, it switches to the compact layout.
 */
using UnityEngine;
using jalriNor.Unity;
using jalriNor.Excel;



public class QuitUIManger : UIMangerBase
{
	
	public UIAnchor yes_button, no_buttton,more_button,title;
	bool isEventInited = false;
	
	public override void init ()
	{
		yes_button = GameObject.Find("UI Root/Camera/Anchor/quitpanel/quit_yes_button").GetComponent<UIAnchor>();
		no_buttton = GameObject.Find("UI Root/Camera/Anchor/quitpanel/quit_no_button").GetComponent<UIAnchor>();
		more_button = GameObject.Find("UI Root/Camera/Anchor/quitpanel/quit_more_button").GetComponent<UIAnchor>();
		title = GameObject.Find("UI Root/Camera/Anchor/quitpanel/quit_title").GetComponent<UIAnchor>();
	}

	public void onFullAdClose(UnityHandler.Message message)
	{
		if(message == UnityHandler.Message.onFullScreenClosed && SingletonScript<DoodleGameUIManager>.Instance.CurrentState is QuitState)
			quitState(false);
	}


	public override void getIn ()
	{
		// The handler is added only once per instance, so repeated visits do not stack it; nothing
		// here removes it.
		if(!isEventInited)
		{
			UnityHandler.Instance.onHandle += onFullAdClose;
			isEventInited = true;
		}
		if(!DoodlePlatform.IsFullScreenSmallIsShowing() && !DoodlePlatform.IsFullScreenShowing())
			DoodlePlatform.ShowExitAds();
		DoodlePlatform.HideFeatureview();
		
		// The state is checked again inside the delay because the user may have left the panel
		// within those 0.2 seconds.
		SingletonScript<Handler>.Instance.HandleDelay((Handler.Message msg)=>{
			if(SingletonScript<DoodleGameUIManager>.Instance.CurrentState is QuitState)
			{
				if(!DoodlePlatform.IsFullScreenSmallIsShowing())
					quitState(false);
				else quitState(true);
			}
		},0.2f);
	}
	
	/// <summary>
	/// When isOut is true, the title moves up to 0.88 and the buttons down to 0.14, leaving the
	/// middle free; when it is false, they sit at 0.6 and 0.41.
	/// </summary>
	private void quitState(bool isOut)
	{
		title.relativeOffset.y = isOut ? 0.88f : 0.6f;
		yes_button.relativeOffset.y = isOut ? 0.14f : 0.41f;
		no_buttton.relativeOffset.y = isOut ? 0.14f : 0.41f;
		more_button.relativeOffset.y = isOut ? 0.14f : 0.41f;
		yes_button.rePosition();
		no_buttton.rePosition();
		more_button.rePosition();
		title.rePosition();
	}

	public override void getOut ()
	{
		DoodlePlatform.HideExitAds();
	}
	public override void pressButton (string button_name)
	{
		if(button_name == "quit_yes_button")
		{
			Application.Quit();
		}else if(button_name == "quit_more_button"){
			DoodlePlatform.MoreGames();
			SingletonScript<DataManger>.Instance.setInt(DataManger.DataType.moreGameRed, 0);
		}else{
			SingletonScript<DoodleGameUIManager>.Instance.Last();
		}
	}
}
