/*
 * Runs the main menu panel. init looks up badges, buttons and timer labels by scene path. getIn
 * sets which badges and gift effects show from stored data and may start the main tutorial or a
 * first-visit check. pressButton moves to other panels through DoodleGameUIManager, and updata
 * rewrites the countdown labels. isHourRewardReady is set in getIn and read in updata, so the
 * hourly gift countdown stops updating while the reward is ready.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using jalriNor.Excel;
using jalriNor.Unity;


public class MainUIManger : UIMangerBase
{
	GameObject moreGameRed, DailyRed, LTOButton, DailyButton, spinRed, taskRed, gift_icon, gift_light, title_o;
	
	UILabel LTOTime, freeGiftTime;

	/// <summary>
	/// firstIn lets the first-visit check run once per instance. isTutorial records that the
	/// tutorial was shown, so that check runs FirstInCheck2 instead of FirstInCheck.
	/// </summary>
	private bool firstIn = true, isTutorial = false, isHourRewardReady = false;
	
	public override void init ()
	{
		moreGameRed = GameObject.Find("UI Root/Camera/Anchor/mainpanel/main_moregame_button/main_new");
		LTOButton = GameObject.Find("UI Root/Camera/Anchor/mainpanel/main_special_button");
		DailyRed = GameObject.Find("UI Root/Camera/Anchor/mainpanel/main_daily_button/main_new");
		DailyButton = GameObject.Find("UI Root/Camera/Anchor/mainpanel/main_daily_button");
		LTOTime = GameObject.Find("UI Root/Camera/Anchor/mainpanel/main_special_button/main_gift_num").GetComponent<UILabel>();
		
		spinRed = GameObject.Find("UI Root/Camera/Anchor/mainpanel/main_spin_button/main_cliff_FREE");
		taskRed = GameObject.Find("UI Root/Camera/Anchor/mainpanel/main_task_button/main_new");
		
		freeGiftTime = GameObject.Find("UI Root/Camera/Anchor/mainpanel/main_special_button2/main_gift_num").GetComponent<UILabel>();
		gift_icon = GameObject.Find("UI Root/Camera/Anchor/mainpanel/main_special_button2/main_gift");
		gift_light = GameObject.Find("UI Root/Camera/Anchor/mainpanel/main_special_button2/main_gift_light");
		title_o = GameObject.Find("UI Root/Camera/Anchor/mainpanel/title/icon_O");
	}
	
	public override void getIn ()
	{
		moreGameRed.SetActiveRecursively(SingletonScript<DataManger>.Instance.getInt(DataManger.DataType.moreGameRed) == 1);
        LTOButton.SetActiveRecursively(SingletonScript<DataManger>.Instance.getInt(DataManger.DataType.isShowLTO) == 1);
		DailyRed.SetActiveRecursively(SingletonScript<DataManger>.Instance.getInt(DataManger.DataType.dailyIsReceived) == 0);

		taskRed.SetActiveRecursively(checkTask());
		
		spinRed.SetActiveRecursively(checkTime());
		
		// While tutorial_game is 0, the tutorial starts on every visit and firstIn stays true.
		// Once the stage button sets tutorial_game to 1, the next visit takes the firstIn branch.
		if(SingletonScript<DataManger>.Instance.getInt(DataManger.DataType.tutorial_game) == 0)
		{
            SingletonScript<GameManger>.Instance.ShowAd();
            SingletonScript<AllUIManger>.Instance.ShowTutorial(TutorialManger.TutorialType.main, 1, true);
            isTutorial = true;
		}
		else if(firstIn)
		{
			firstIn = false;
			// AllUIManger runs the chosen check 0.2 seconds later.
			if(isTutorial)
			    SingletonScript<AllUIManger>.Instance.Invoke("FirstInCheck2", 0.2f);
			else
				SingletonScript<AllUIManger>.Instance.Invoke("FirstInCheck", 0.2f);
		}else{
			DoodlePlatform.ShowFeatureview();
		}
		
		isHourRewardReady = SingletonScript<DataManger>.Instance.getInt(DataManger.DataType.isHourRewardReady) == 1;
		
		freeGiftTime.gameObject.SetActiveRecursively(!isHourRewardReady);
		gift_light.SetActiveRecursively(isHourRewardReady);
		// The gift icon pulses only while the reward is ready. Its scale is reset to 1 so that a
		// tween stopped mid-way does not leave the icon enlarged.
		gift_icon.GetComponent<TweenScale>().enabled = isHourRewardReady;
		gift_icon.transform.localScale = Vector3.one;
	}
	
	/// <summary>
	/// Returns true as soon as any achievement has a pending phase, which lights the task badge; an
	/// empty table gives false.
	/// </summary>
	private bool checkTask()
	{
		List<Achievement> list = SingletonScript<DataManger>.Instance.getDBTable<Achievement>();
		for(int i = 0; i < list.Count; i++)
		{
			if(checkTaskStatus(list[i]))
			{
				return true;
			}
		}
		return false;
	}
	
	/// <summary>
	/// Phase n counts as pending when CurPha has reached Phan and CurGet is below n. Example:
	/// Pha1=5, Pha2=10, CurPha=12, CurGet=1 fails the first-phase test but passes the second, so
	/// the result is true.
	/// </summary>
	private bool checkTaskStatus(Achievement task)
	{
		if(task.CurPha < task.Pha1) return false;
		if(task.CurGet >= 3) return false;
		
		if(task.CurPha >= task.Pha1 && task.CurGet < 1) return true;
		
		if(task.CurPha >= task.Pha2 && task.CurGet < 2) return true;
		
		if(task.CurPha >= task.Pha3 && task.CurGet < 3) return true;
		
		return false;
	}
	
	/// <summary>
	/// A stored spinTime of 0 means a free spin is available. Otherwise, if at least a full day has
	/// passed, spinTime and spin_count are reset to 0 and the result is true. Because of that
	/// reset, calling this method has side effects.
	/// </summary>
	private bool checkTime()
	{
		long time = SingletonScript<DataManger>.Instance.getLong(DataManger.DataType.spinTime);
		if(time != 0)
		{
			// The stored value is compared against DateTime.Now in ticks. Days > 0 needs 24 hours
			// or more, so 23h59m still gives false.
			System.TimeSpan oldTime = new System.TimeSpan(System.DateTime.Now.Ticks - time);
			if(oldTime.Days > 0)
			{
				SingletonScript<DataManger>.Instance.setLong(DataManger.DataType.spinTime, 0);
				SingletonScript<DataManger>.Instance.setInt(DataManger.DataType.spin_count, 0);
				return true;
			}
			return false;
		}else{
			return true;
		}
	}
	
	/// <summary>
	/// Sums stars over stages whose mode is not 0, then counts the leading StarInfo rows whose
	/// star_count is at most that sum, stopping at the first row above it. Example: thresholds 10,
	/// 20 and 40 with 25 stars give index 2, so a starReward of 1 returns true.
	/// </summary>
	private bool isShowStageRed()
	{
		List<StageInfo> list = SingletonScript<DataManger>.Instance.getDBTable<StageInfo>();
		int star_count = 0;
		
		for(int i = 0; i < list.Count; i++)
		{
			if(list[i].mode != 0)
			{
				star_count += list[i].star;
			}
		}
		
		int star_reward = SingletonScript<DataManger>.Instance.getInt(DataManger.DataType.starReward);
		
		List<StarInfo> starInfos = SingletonScript<DataManger>.Instance.getDBTable<StarInfo>();
		
		int index = 0;
		for(; index < starInfos.Count; index++)
		{
			if(starInfos[index].star_count > star_count)
			{
				break;	
			}
		}
		
		return index > star_reward;
	}
	
	
	public override void getOut ()
	{
		DoodlePlatform.HideAds();
		DoodlePlatform.HideFeatureview();
		// The title's O icon is set back to a -40 degree tilt each time the panel is left.
		title_o.transform.localEulerAngles = new Vector3(0, 0, -40);
	}
	
	public override void refresh ()
	{
		base.refresh();
		
		moreGameRed.SetActiveRecursively(SingletonScript<DataManger>.Instance.getInt(DataManger.DataType.moreGameRed) == 1);
	}
	
	public override void pressButton (string button_name)
	{
		switch(button_name)
		{
		case "main_stage_button":
			SingletonScript<DoodleGameUIManager>.Instance.Next(DoodleGameUIManager.STATE_STAGE);
			// Pressing the stage button marks the main tutorial as done, so later getIn calls stop
			// showing it.
			if(SingletonScript<DataManger>.Instance.getInt(DataManger.DataType.tutorial_game) == 0)
			{
				SingletonScript<DataManger>.Instance.setInt(DataManger.DataType.tutorial_game,1);
			}
			break;
		case "main_setting_button":
			SingletonScript<DoodleGameUIManager>.Instance.Next(DoodleGameUIManager.STATE_SETTING);
			break;
		case "main_home_button":
			// A tutorial_shop value of 100 is reset to 0 before the switch panel opens.
			if(SingletonScript<DataManger>.Instance.getInt(DataManger.DataType.tutorial_shop) == 100)
			{
				SingletonScript<DataManger>.Instance.setInt(DataManger.DataType.tutorial_shop,0);
			}
			SingletonScript<DoodleGameUIManager>.Instance.Next(DoodleGameUIManager.STATE_SWITCH);
			break;
		case "main_spin_button":
			SingletonScript<DoodleGameUIManager>.Instance.Next(DoodleGameUIManager.STATE_SPIN);
			break;
		case "main_daily_button":
			// The daily panel and the free gift panel both need GameManger.isTimeGet. Without it,
			// a toast is shown and no panel opens.
			if(SingletonScript<GameManger>.Instance.isTimeGet)
				SingletonScript<DoodleGameUIManager>.Instance.Next(DoodleGameUIManager.STATE_DAILY);
			else DoodlePlatform.showTotast("Network Connection Required.");
			break;
		case "gold_add_button":
			SingletonScript<DoodleGameUIManager>.Instance.Next(DoodleGameUIManager.STATE_STORE);
			break;
		case "main_special_button":
			SingletonScript<DoodleGameUIManager>.Instance.Next(DoodleGameUIManager.STATE_SPECIAL);
			break;
		case "main_special_button2":
			  if(SingletonScript<GameManger>.Instance.isTimeGet)
			      SingletonScript<DoodleGameUIManager>.Instance.Next(DoodleGameUIManager.STATE_FREEGIFT);
			  else DoodlePlatform.showTotast("Network Connection Required.");
			break;
		case "main_moregame_button":
			DoodlePlatform.MoreGames();
			SingletonScript<DataManger>.Instance.setInt(DataManger.DataType.moreGameRed, 0);
			// refresh rereads moreGameRed, which is now 0, so the badge hides at once.
			refresh();
			break;
		case "main_task_button":
			SingletonScript<DoodleGameUIManager>.Instance.Next(DoodleGameUIManager.STATE_TASK);
			break;
		default:
			Debug.Log(button_name);
			break;
		}
	}
	
	public override void updata ()
	{
		base.updata ();
		
		// LTO_dTime is truncated to whole seconds before formatting.
		refreshLTOTime((int)GameClock.Instance.LTO_dTime);
		
		if(!isHourRewardReady)
			refreshHourRewardTime((int)GameClock.Instance.HourReward_dTime);
	}
	
	/// <summary>
	/// Splits a number of seconds into hours, minutes and seconds, each padded to two digits; hours
	/// are not wrapped. Example: 3725 gives 01:02:05. For 0 or less, the label keeps its last text.
	/// </summary>
	private void refreshLTOTime(int p)
	{
		if(p > 0)
		{
			int miao = p % 60;
			p /= 60;
			int fen = p % 60;
			p /= 60;
			int shi = p;

			LTOTime.text = (shi < 10 ? "0" + shi : "" + shi) + ":" + (fen < 10 ? "0" + fen : "" + fen) + ":" + (miao < 10 ? "0" + miao : "" + miao);
		}
	}
	
	/// <summary>
	/// Shows minutes and seconds only and drops any whole hours, so 3725 seconds shows as 02:05.
	/// For 0 or less, the label is left unchanged.
	/// </summary>
	private void refreshHourRewardTime(int p)
	{
		if(p > 0)
		{
			int miao = p % 60;
			p /= 60;
			int fen = p % 60;
			freeGiftTime.text = (fen < 10 ? "0" + fen : "" + fen) + ":" + (miao < 10 ? "0" + miao : "" + miao);
		}
	}
	

}
