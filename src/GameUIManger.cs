/*
 * In-game HUD controller for a Unity NGUI panel. init finds every widget by its full scene path
 * and must run first, because every other method uses the fields it fills. getIn sets the panel up
 * for the current game mode and level. It shows either the challenge or the quick-play group,
 * writes the level's goal texts into the tip box, and builds the trick action bar. Gameplay code
 * then calls the refresh, show and hide methods to update labels and tweens. Task goals come from
 * "type#count" strings parsed by Task, and each TaskType value doubles as an index into describes.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using LitJson;
using UnityEngine;
using jalriNor.Cs;
using jalriNor.Excel;
using jalriNor.Unity;

public class GameUIManger : UIMangerBase
{
	public int cell_type = 2;

	private GameObject gaming1_challenge;

	private GameObject gaming1_quickplay;

	private GameObject gaming1_hit_info;

	/// <summary>
	/// Container of the flip result popup; getIn hides it by setting alpha to 0, and
	/// showOrHideFlips makes it opaque again before its fade tween runs.
	/// </summary>
	private UIWidget gaming1_rightflip_info;

	private TweenAlpha gaming1_rightflip_alpha;

	private GameObject press_longer;

	private UILabel gaming1_rightflip_txt;

	private UILabel gaming1_point_num;

	private UILabel gold_count;

	private UILabel gold_mutiple;

	private UILabel clock_text;

	private UILabel gold_clock_text;

	/// <summary>
	/// Each array wraps the icons of one action-bar container of matching size; SetTrickGroup shows
	/// only the container whose size equals the number of equipped tricks.
	/// </summary>
	private GameUIManger.Cell[] cell4;

	private GameUIManger.Cell[] cell3;

	private GameUIManger.Cell[] cell2;

	private GameUIManger.Cell[] cell1;

	private GameObject cell4_root;

	private GameObject cell3_root;

	private GameObject cell2_root;

	private GameObject cell1_root;

	private GameObject fast_gold_icon;

	private GameObject fast_gold_action;

	/// <summary>
	/// Width of the challenge progress bar, driven through relativeSize.x, where 0.763 stands for a
	/// full bar.
	/// </summary>
	private UIStretch target_progress;

	private UIStretch tip_bg;

	private UILabel target_title;

	private UILabel target_count;

	private UILabel target_count_all;

	private UILabel time_left;

	private UILabel jump_left;

	private UILabel tricks_left;

	private UILabel tip_title;

	private UILabel tip_level_text;

	private UILabel tip_target1_text;

	private UILabel tip_target2_text;

	private UILabel tip_target3_text;

	private UILabel gold_count_challenge;

	private GameObject tip_root;

	private GameObject tip_targets_root;

	private GameObject tip_star2;

	private GameObject tip_star3;

	private GameObject challenge_gold_icon;

	private UIAnchor tip_to_start;

	/// <summary>
	/// These anchors are moved by changing relativeOffset.y and then calling rePosition; changing
	/// only the offset does not move them on screen.
	/// </summary>
	private UIAnchor timeleft_root;

	private UIAnchor jumpleft_root;

	private UIAnchor tricksleft_root;

	private GameObject target_root;

	private GameObject tricks_root;

	/// <summary>
	/// Shown for every mode except obstacle; quick is shown only for obstacle, so exactly one of
	/// the two top groups is visible after getIn.
	/// </summary>
	public UIMangerBase.Group_GameObj challenge;

	public UIMangerBase.Group_GameObj quick;

	/// <summary>
	/// Order matters twice: the level's mode picks entry mode-1 (indices 0 to 2), and TaskType
	/// values 3 to 8 index the rest directly. "$" is replaced with a count or a name, so reordering
	/// or inserting entries shifts both lookups.
	/// </summary>
	private string[] describes = new string[]
	{
		"Get $ score !",
		"Flip $ times !",
		"Collect $ energy drinks !",
		"Complete less than $s.",
		"Complete $ tricks.",
		"Complete less than $ jumps.",
		"Use the character $.",
		"Ues the scene $.",
		"Use the trampoline $."
	};

	/// <summary>
	/// True from getIn until TipToStart starts play; updata only looks for a full-screen overlay
	/// while this is set.
	/// </summary>
	private bool isIn;

	/// <summary>
	/// Set when a full-screen overlay appears during the tip; the next TipToStart call clears it
	/// and returns without starting, so the tap that closes the overlay does not also start the
	/// level.
	/// </summary>
	private bool isAdShowing;

	/// <summary>
	/// Reset in getIn and cleared the first time a countdown reaches 1 to 4 seconds, so the timeout
	/// sound plays at most once per entry.
	/// </summary>
	private bool playTimeoutSound = true;

	/// <summary>
	/// Each lookup uses an absolute hierarchy path, so renaming or moving a node in the scene
	/// leaves a field null or makes GetComponent be called on null.
	/// </summary>
	public override void init()
	{
		this.gaming1_hit_info = GameObject.Find("UI Root/Camera/Anchor/gaming1panel/gaming1_hit_info");
		GameObject rightflipInfo = GameObject.Find("UI Root/Camera/Anchor/gaming1panel/gaming1_rightflip_info");
		this.gaming1_rightflip_info = rightflipInfo.GetComponent<UIWidget>();
		this.gaming1_rightflip_alpha = rightflipInfo.GetComponent<TweenAlpha>();
		this.gaming1_point_num = GameObject.Find("UI Root/Camera/Anchor/gaming1panel/gaming1_rightflip_info/gaming1_point_num").GetComponent<UILabel>();
		this.gaming1_rightflip_txt = GameObject.Find("UI Root/Camera/Anchor/gaming1panel/gaming1_rightflip_info/gaming1_rightflip_txt").GetComponent<UILabel>();
		this.press_longer = GameObject.Find("UI Root/Camera/Anchor/gaming1panel/gaming1_press_longer");
		this.fast_gold_action = GameObject.Find("UI Root/Camera/Anchor/gaming1panel/gaming1_top/gaming1_quickplay/game_gold/gold_add_action");
		this.fast_gold_icon = GameObject.Find("UI Root/Camera/Anchor/gaming1panel/gaming1_top/gaming1_quickplay/game_gold/gold_icon");
		this.gaming1_challenge = GameObject.Find("UI Root/Camera/Anchor/gaming1panel/gaming1_top/gaming1_challenge");
		this.challenge = new UIMangerBase.Group_GameObj();
		this.challenge.add(this.gaming1_challenge);
		this.target_title = GameObject.Find("UI Root/Camera/Anchor/gaming1panel/gaming1_top/gaming1_challenge/game_progress/progress_title").GetComponent<UILabel>();
		this.target_count = GameObject.Find("UI Root/Camera/Anchor/gaming1panel/gaming1_top/gaming1_challenge/game_progress/progress_score").GetComponent<UILabel>();
		this.target_count_all = GameObject.Find("UI Root/Camera/Anchor/gaming1panel/gaming1_top/gaming1_challenge/game_progress/progress_target").GetComponent<UILabel>();
		this.time_left = GameObject.Find("UI Root/Camera/Anchor/gaming1panel/gaming1_top/gaming1_challenge/gaming1_tiaojian/game1_timeleft/gaing_time").GetComponent<UILabel>();
		this.jump_left = GameObject.Find("UI Root/Camera/Anchor/gaming1panel/gaming1_top/gaming1_challenge/gaming1_tiaojian/game1_flipleft/gaing_count").GetComponent<UILabel>();
		this.tricks_left = GameObject.Find("UI Root/Camera/Anchor/gaming1panel/gaming1_top/gaming1_challenge/gaming1_tiaojian/game1_tickleft/gaing_count").GetComponent<UILabel>();
		this.timeleft_root = GameObject.Find("UI Root/Camera/Anchor/gaming1panel/gaming1_top/gaming1_challenge/gaming1_tiaojian/game1_timeleft").GetComponent<UIAnchor>();
		this.jumpleft_root = GameObject.Find("UI Root/Camera/Anchor/gaming1panel/gaming1_top/gaming1_challenge/gaming1_tiaojian/game1_flipleft").GetComponent<UIAnchor>();
		this.tricksleft_root = GameObject.Find("UI Root/Camera/Anchor/gaming1panel/gaming1_top/gaming1_challenge/gaming1_tiaojian/game1_tickleft").GetComponent<UIAnchor>();
		this.target_progress = GameObject.Find("UI Root/Camera/Anchor/gaming1panel/gaming1_top/gaming1_challenge/game_progress/progress2").GetComponent<UIStretch>();
		this.gold_count_challenge = GameObject.Find("UI Root/Camera/Anchor/gaming1panel/gaming1_top/gaming1_challenge/game_gold/gold_count").GetComponent<UILabel>();
		this.gaming1_quickplay = GameObject.Find("UI Root/Camera/Anchor/gaming1panel/gaming1_top/gaming1_quickplay");
		this.quick = new UIMangerBase.Group_GameObj();
		this.quick.add(this.gaming1_quickplay);
		this.challenge_gold_icon = GameObject.Find("UI Root/Camera/Anchor/gaming1panel/gaming1_top/gaming1_challenge/game_gold/gold_icon");
		this.gold_count = GameObject.Find("UI Root/Camera/Anchor/gaming1panel/gaming1_top/gaming1_quickplay/game_gold/gold_count").GetComponent<UILabel>();
		this.gold_mutiple = GameObject.Find("UI Root/Camera/Anchor/gaming1panel/gaming1_top/gaming1_quickplay/game_gold/gold_multiple").GetComponent<UILabel>();
		this.clock_text = GameObject.Find("UI Root/Camera/Anchor/gaming1panel/gaming1_top/gaming1_quickplay/game_clock/colock_text").GetComponent<UILabel>();
		this.gold_clock_text = GameObject.Find("UI Root/Camera/Anchor/gaming1panel/gaming1_top/gaming1_quickplay/game_gold_clock/colock").GetComponent<UILabel>();
		this.cell1_root = GameObject.Find("UI Root/Camera/Anchor/gaming1panel/gaming1_action_bar/Container1");
		this.cell2_root = GameObject.Find("UI Root/Camera/Anchor/gaming1panel/gaming1_action_bar/Container2");
		this.cell3_root = GameObject.Find("UI Root/Camera/Anchor/gaming1panel/gaming1_action_bar/Container3");
		this.cell4_root = GameObject.Find("UI Root/Camera/Anchor/gaming1panel/gaming1_action_bar/Container4");
		// Object names are 1-based (action_icon1 to action_icon4), so the suffix is the loop index
		// plus one; holdButton parses the same suffix back into a slot number.
		this.cell4 = new GameUIManger.Cell[4];
		for (int i = 0; i < 4; i++)
		{
			GameObject sample = GameObject.Find("UI Root/Camera/Anchor/gaming1panel/gaming1_action_bar/Container4/action_icon" + (i + 1));
			this.cell4[i] = new GameUIManger.Cell(sample);
		}
		this.cell3 = new GameUIManger.Cell[3];
		for (int j = 0; j < 3; j++)
		{
			GameObject sample = GameObject.Find("UI Root/Camera/Anchor/gaming1panel/gaming1_action_bar/Container3/action_icon" + (j + 1));
			this.cell3[j] = new GameUIManger.Cell(sample);
		}
		this.cell2 = new GameUIManger.Cell[2];
		for (int k = 0; k < 2; k++)
		{
			GameObject sample = GameObject.Find("UI Root/Camera/Anchor/gaming1panel/gaming1_action_bar/Container2/action_icon" + (k + 1));
			this.cell2[k] = new GameUIManger.Cell(sample);
		}
		this.cell1 = new GameUIManger.Cell[1];
		for (int l = 0; l < 1; l++)
		{
			GameObject sample = GameObject.Find("UI Root/Camera/Anchor/gaming1panel/gaming1_action_bar/Container1/action_icon" + (l + 1));
			this.cell1[l] = new GameUIManger.Cell(sample);
		}
		this.tricks_root = GameObject.Find("UI Root/Camera/Anchor/gaming1panel/gaming1_action_bar");
		this.target_root = GameObject.Find("UI Root/Camera/Anchor/gaming1panel/gaming1_top/gaming1_challenge/gaming1_tiaojian");
		this.tip_root = GameObject.Find("UI Root/Camera/Anchor/gaming1panel/gaming1_top/gaming1_tips");
		this.tip_title = GameObject.Find("UI Root/Camera/Anchor/gaming1panel/gaming1_top/gaming1_tips/tip_title").GetComponent<UILabel>();
		this.tip_target1_text = GameObject.Find("UI Root/Camera/Anchor/gaming1panel/gaming1_top/gaming1_tips/star_condition/condition1/condition_text").GetComponent<UILabel>();
		this.tip_target2_text = GameObject.Find("UI Root/Camera/Anchor/gaming1panel/gaming1_top/gaming1_tips/star_condition/condition2/condition_text").GetComponent<UILabel>();
		this.tip_target3_text = GameObject.Find("UI Root/Camera/Anchor/gaming1panel/gaming1_top/gaming1_tips/star_condition/condition3/condition_text").GetComponent<UILabel>();
		this.tip_level_text = GameObject.Find("UI Root/Camera/Anchor/gaming1panel/gaming1_top/gaming1_tips/gaming1_rightflip_level").GetComponent<UILabel>();
		this.tip_targets_root = GameObject.Find("UI Root/Camera/Anchor/gaming1panel/gaming1_top/gaming1_tips/star_condition");
		this.tip_bg = GameObject.Find("UI Root/Camera/Anchor/gaming1panel/gaming1_top/gaming1_tips/gaming1_tips_bg").GetComponent<UIStretch>();
		this.tip_to_start = GameObject.Find("UI Root/Camera/Anchor/gaming1panel/gaming1_top/gaming1_tips/gaming1_rightflip_txt3").GetComponent<UIAnchor>();
		this.tip_star2 = GameObject.Find("UI Root/Camera/Anchor/gaming1panel/gaming1_top/gaming1_tips/star_condition/condition2/star");
		this.tip_star3 = GameObject.Find("UI Root/Camera/Anchor/gaming1panel/gaming1_top/gaming1_tips/star_condition/condition3/star");
	}

	/// <summary>
	/// Runs each time the panel is entered: it fixes group visibility, resets the hit and flip
	/// popups, and lets the current mode object run its own UIIn. It then lays out the tip box for
	/// the level and rebuilds the trick bar. Mode 0 levels get a short tip with no star goals, and
	/// their trick bar and gold effect are hidden.
	/// </summary>
	public override void getIn()
	{
		this.challenge.setVisible(SingletonScript<GameManger>.Instance.currentModel != GameManger.GameModel.obstacle);
		this.quick.setVisible(SingletonScript<GameManger>.Instance.currentModel == GameManger.GameModel.obstacle);
		this.gaming1_hit_info.SetActiveRecursively(false);
		this.gaming1_rightflip_info.alpha = 0f;
		this.showOrHidePressLonger(false);
		if (SingletonScript<GameManger>.Instance.currentModel == GameManger.GameModel.score)
		{
			SingletonScript<GameManger>.Instance.GetGameModel<ScoreMode>(GameManger.GameModel.score).UIIn();
		}
		else if (SingletonScript<GameManger>.Instance.currentModel == GameManger.GameModel.action)
		{
			SingletonScript<GameManger>.Instance.GetGameModel<ActionMode>(GameManger.GameModel.action).UIIn();
		}
		else if (SingletonScript<GameManger>.Instance.currentModel == GameManger.GameModel.drop_sth)
		{
			SingletonScript<GameManger>.Instance.GetGameModel<DropMode>(GameManger.GameModel.drop_sth).UIIn();
		}
		else if (SingletonScript<GameManger>.Instance.currentModel == GameManger.GameModel.obstacle)
		{
			SingletonScript<GameManger>.Instance.GetGameModel<RewardMode>(GameManger.GameModel.obstacle).UIIn();
		}
		StageInfo currentLevelInfo = SingletonScript<GameManger>.Instance.GetCurrentLevelInfo();
		if (currentLevelInfo != null)
		{
			this.tip_level_text.text = "LEVEL - " + currentLevelInfo.Level;
			if (currentLevelInfo.mode == 0)
			{
				this.tip_targets_root.SetActiveRecursively(false);
				this.tip_bg.relativeSize.y = 0.5f;
				this.tip_bg.Resize();
				this.tip_to_start.relativeOffset.y = 0.45f;
				this.tip_to_start.rePosition();
				this.tricks_root.SetActiveRecursively(false);
				this.fast_gold_action.SetActiveRecursively(false);
			}
			else
			{
				this.tip_title.gameObject.SetActiveRecursively(false);
				this.tip_targets_root.SetActiveRecursively(true);
				this.tip_bg.relativeSize.y = 1f;
				this.tip_bg.Resize();
				this.tip_to_start.relativeOffset.y = -0.05f;
				this.tip_to_start.rePosition();
				// For example, mode 2 with task_1 of 10 picks "Flip $ times !" and shows "Flip 10
				// times !".
				this.tip_target1_text.text = this.describes[currentLevelInfo.mode - 1].Replace("$", string.Empty + currentLevelInfo.task_1);
				GameUIManger.Task task = new GameUIManger.Task(currentLevelInfo.task_2);
				GameUIManger.Task task2 = new GameUIManger.Task(currentLevelInfo.task_3);
				// Orders the two extra goals by type value so the lower one goes to the second
				// star row. For example, "tra#3" (8) and "time#60" (3) are swapped, giving time
				// then trampoline. refreshForChallange sorts the same way.
				if (task.TType > task2.TType)
				{
					task.Change(task2);
				}
				this.tip_target2_text.alpha = 1f;
				this.tip_target3_text.alpha = 1f;
				// Both counters are reset to 0.58 here because SetTask may move one of them to
				// -0.48 for the last goal row, and the reset keeps a move from an earlier level
				// from carrying over.
				this.jumpleft_root.relativeOffset.y = 0.58f;
				this.tricksleft_root.relativeOffset.y = 0.58f;
				this.SetTask(task, this.tip_star2, this.tip_target2_text, true);
				this.SetTask(task2, this.tip_star3, this.tip_target3_text, false);
				this.jumpleft_root.rePosition();
				this.tricksleft_root.rePosition();
			}
		}
		// When returning from a resume, the tip is skipped at once and the flag is cleared, so the
		// next normal entry shows the tip again.
		if (SingletonScript<GameManger>.Instance.isResume)
		{
			SingletonScript<GameManger>.Instance.isResume = false;
			this.tip_root.SetActiveRecursively(false);
		}
		this.SetTrickGroup();
		this.playTimeoutSound = true;
		this.isIn = true;
	}

	/// <summary>
	/// Only notes that an overlay appeared; clearing isAdShowing is left to TipToStart.
	/// </summary>
	public override void updata()
	{
		base.updata();
		if (this.isIn && !this.isAdShowing && DoodlePlatform.IsFullScreenShowing())
		{
			this.isAdShowing = true;
		}
	}

	public Vector3 GetTipRgihtPos()
	{
		return this.gaming1_rightflip_info.transform.position;
	}

	public Vector3 GetChallengeGoldIconPos()
	{
		return this.challenge_gold_icon.transform.position;
	}

	/// <summary>
	/// Fills one star-goal row. Count goals (time, trick, step) show their number and keep the star
	/// hidden; on the second row, a step goal moves the jumps counter and a time or trick goal
	/// moves the tricks counter to -0.48. Selection goals (cha, sce, tra) look up the item with
	/// Count as its id and show its name. If that item is the one currently selected, the row is
	/// dimmed to 0.5 and its star is shown. Types with no case, such as nothing or the default 0,
	/// leave the label and star unchanged.
	/// </summary>
	private void SetTask(GameUIManger.Task task, GameObject star, UILabel des, bool isTask1)
	{
		switch (task.TType)
		{
		case GameUIManger.TaskType.time:
		case GameUIManger.TaskType.trick:
		case GameUIManger.TaskType.step:
			des.text = this.describes[(int)task.TType].Replace("$", string.Empty + task.Count);
			star.SetActiveRecursively(false);
			if (!isTask1)
			{
				if (task.TType == GameUIManger.TaskType.step)
				{
					this.jumpleft_root.relativeOffset.y = -0.48f;
				}
				else
				{
					this.tricksleft_root.relativeOffset.y = -0.48f;
				}
			}
			break;
		case GameUIManger.TaskType.cha:
		{
			RoleInfo roleInfo = SingletonScript<DataHelper>.Instance.FindPlayer(task.Count);
			des.text = this.describes[(int)task.TType].Replace("$", roleInfo.name);
			if (SingletonScript<DataManger>.Instance.getInt(DataManger.DataType.currentCharacter) == task.Count)
			{
				des.alpha = 0.5f;
				star.SetActiveRecursively(true);
			}
			else
			{
				star.SetActiveRecursively(false);
			}
			break;
		}
		case GameUIManger.TaskType.sce:
		{
			SceneInfo sceneInfo = SingletonScript<DataHelper>.Instance.FindScene(task.Count);
			des.text = this.describes[(int)task.TType].Replace("$", sceneInfo.name);
			if (SingletonScript<DataManger>.Instance.getInt(DataManger.DataType.currentScene) == task.Count)
			{
				des.alpha = 0.5f;
				star.SetActiveRecursively(true);
			}
			else
			{
				star.SetActiveRecursively(false);
			}
			break;
		}
		case GameUIManger.TaskType.tra:
		{
			TrampolineInfo trampolineInfo = SingletonScript<DataHelper>.Instance.FindTrampoline(task.Count);
			des.text = this.describes[(int)task.TType].Replace("$", trampolineInfo.name);
			if (SingletonScript<DataManger>.Instance.getInt(DataManger.DataType.currentTrampoline) == task.Count)
			{
				des.alpha = 0.5f;
				star.SetActiveRecursively(true);
			}
			else
			{
				star.SetActiveRecursively(false);
			}
			break;
		}
		}
	}

	public override void getOut()
	{
	}

	/// <summary>
	/// Pause is ignored during a tutorial. A tap on the tip background or the gray overlay starts
	/// the level, and skip ends the first game tutorial and logs the skip.
	/// </summary>
	public override void pressButton(string button_name)
	{
		if (button_name == "gaming1_pause_button")
		{
			if (SingletonScript<AllUIManger>.Instance.IsInTutorial)
			{
				return;
			}
			SingletonScript<GameManger>.Instance.Pause();
			SingletonScript<DoodleGameUIManager>.Instance.Next(DoodleGameUIManager.STATE_PAUSE, new object[0]);
		}
		else if (button_name == "gaming1_tips_bg" || button_name == "gray_bg")
		{
			this.TipToStart();
		}
		else if (button_name == "skip")
		{
			SingletonScript<AllUIManger>.Instance.StopGameTutorial1();
			Singleton<FlurryLogger>.Instance.Skip_Tutorial();
		}
	}

	/// <summary>
	/// Starts the level from the tip screen unless a full-screen overlay is up or has just been
	/// closed. The stored tutorial progress then decides which tutorial to show. Value 2 opens the
	/// first game tutorial and value 4 opens the second. Value 5 in a mode 0 level shows tutorial
	/// step 9, writes 6 so it happens only once, and hides it after LEVEL_TUTORIAL_TIME.
	/// </summary>
	public void TipToStart()
	{
		if (DoodlePlatform.IsFullScreenShowing())
		{
			return;
		}
		if (this.isAdShowing)
		{
			this.isAdShowing = false;
			return;
		}
		this.isIn = false;
		PlayerController.instance.RealPlay();
		SingletonScript<GameManger>.Instance.TipToStart();
		this.tip_root.SetActiveRecursively(false);
		if (SingletonScript<DataManger>.Instance.getInt(DataManger.DataType.tutorial_game) == 2)
		{
			SingletonScript<AllUIManger>.Instance.ShowGameTutorial1();
			Singleton<FlurryLogger>.Instance.Tutorial_Start("game");
		}
		if (SingletonScript<DataManger>.Instance.getInt(DataManger.DataType.tutorial_game) == 4)
		{
			SingletonScript<AllUIManger>.Instance.ShowGameTutorial2();
		}
		StageInfo currentLevelInfo = SingletonScript<GameManger>.Instance.GetCurrentLevelInfo();
		// Because of short-circuit evaluation, currentLevelInfo.mode is read only when the stored
		// value is 5.
		if (SingletonScript<DataManger>.Instance.getInt(DataManger.DataType.tutorial_game) == 5 && currentLevelInfo.mode == 0)
		{
			SingletonScript<AllUIManger>.Instance.ShowTutorial(TutorialManger.TutorialType.game, 9, false, false);
			SingletonScript<AllUIManger>.Instance.IsInTutorial = true;
			SingletonScript<DataManger>.Instance.setInt(DataManger.DataType.tutorial_game, 6);
			SingletonScript<Handler>.Instance.HandleDelay(delegate(Handler.Message _)
			{
				SingletonScript<AllUIManger>.Instance.IsInTutorial = false;
				SingletonScript<AllUIManger>.Instance.HideTutorial();
			}, GameParameter.LEVEL_TUTORIAL_TIME);
		}
	}

	/// <summary>
	/// True while the tip box is active, which is the time between getIn and TipToStart, unless the
	/// entry was a resume.
	/// </summary>
	public bool isInTip()
	{
		return this.tip_root.active;
	}

	/// <summary>
	/// The digits after the first 11 characters ("action_icon") give a 1-based slot. The slot
	/// indexes the equipped tricks with zero ids left out, in the same order SetTrickGroup uses to
	/// fill the cells. For example, a saved "0#5#0#7" gives [5, 7], so action_icon2 presses trick
	/// 7. The press goes through only when that trick's Get flag is set.
	/// </summary>
	public override void holdButton(string button_name)
	{
		// The digits are optional in this pattern, so any name containing "action_icon" passes the
		// check.
		if (Regex.IsMatch(button_name, "action_icon[1-9]*"))
		{
			int slot = int.Parse(button_name.Substring(11));
			int[] activeTricks = this.getActiveTricks();
			List<TricksInfo> list = new List<TricksInfo>();
			for (int i = 0; i < 4; i++)
			{
				if (activeTricks[i] != 0)
				{
					TricksInfo item = SingletonScript<DataHelper>.Instance.FindTrick(activeTricks[i]);
					list.Add(item);
				}
			}
			if (list[slot - 1].Get)
			{
				PlayerController.instance.pressActionButton(list[slot - 1]);
			}
		}
	}

	/// <summary>
	/// Turning the popup on also re-enables its rotation and position tweens so they play again on
	/// each hit.
	/// </summary>
	public void showOrHideHit(bool isShow)
	{
		this.gaming1_hit_info.SetActiveRecursively(isShow);
		if (isShow)
		{
			this.gaming1_hit_info.GetComponent<TweenRotation>().enabled = true;
			this.gaming1_hit_info.GetComponent<TweenPosition>().enabled = true;
		}
	}

	/// <summary>
	/// Whatever isShow is, this makes the popup opaque, starts its fade, and updates both texts;
	/// isShow only decides whether the rotation and position tweens run too. The sound plays only
	/// while the game is in play. The flip value is rounded to two decimals, so 2.456 shows "2.46 x
	/// FLIPS!".
	/// </summary>
	public void showOrHideFlips(bool isShow, int point, float flip)
	{
		this.gaming1_rightflip_info.alpha = 1f;
		this.gaming1_rightflip_alpha.enabled = true;
		if (SingletonScript<GameManger>.Instance.IsPlaying)
		{
			SingletonScript<SoundManager>.Instance.PlayingSoundOnce("done");
		}
		if (isShow)
		{
			this.gaming1_rightflip_info.gameObject.GetComponent<TweenRotation>().enabled = true;
			this.gaming1_rightflip_info.gameObject.GetComponent<TweenPosition>().enabled = true;
		}
		this.gaming1_rightflip_txt.text = Math.Round(flip, 2, MidpointRounding.AwayFromZero) + " x FLIPS!";
		this.gaming1_point_num.text = "+" + point;
	}

	public void showOrHidePressLonger(bool isShow)
	{
		this.press_longer.SetActiveRecursively(isShow);
	}

	public Vector3 GetFastGoldIconPos()
	{
		return this.fast_gold_icon.transform.position;
	}

	public void PlayFastGoldAction()
	{
		this.PlayGoldAction(this.fast_gold_icon);
	}

	public void PlayChallengeGoldAction()
	{
		this.PlayGoldAction(this.challenge_gold_icon);
	}

	/// <summary>
	/// Rewinding before enabling makes repeated calls restart the scale pulse instead of leaving a
	/// finished tween idle.
	/// </summary>
	private void PlayGoldAction(GameObject goldIcon)
	{
		TweenScale tween = goldIcon.GetComponent<TweenScale>();
		tween.ResetToBeginning();
		tween.enabled = true;
	}

	public void ShowAddManyGoldAction()
	{
		SingletonScript<UIActionManger>.Instance.ShowAddManyGoldAction(this.fast_gold_action);
	}

	/// <summary>
	/// Negative times skip their label, so callers can pass -1 to leave a clock as it is. Seconds
	/// are truncated and zero-padded below ten, so 7.9 shows "07". At 5 seconds or less, the green
	/// and blue channels scale with seconds/5: 3 gives (1, 0.6, 0.6), and 0 gives pure red. The
	/// sound plays once when the value first reaches 4 or less but not 0.
	/// </summary>
	public void refreshForFast(int gold, double timeLeft, double goldTimeLeft)
	{
		this.gold_count.text = string.Empty + gold;
		if (timeLeft >= 0.0)
		{
			int seconds = (int)timeLeft;
			this.clock_text.text = ((seconds >= 10) ? (string.Concat(seconds)) : ("0" + seconds));
			if (seconds <= 5)
			{
				this.clock_text.color = new Color(1f, seconds / 5f, seconds / 5f, 1f);
				if (this.playTimeoutSound && seconds <= 4 && seconds != 0)
				{
					this.playTimeoutSound = false;
					SingletonScript<SoundManager>.Instance.PlayingSoundOnce("timeout");
				}
			}
			else
			{
				this.clock_text.color = Color.white;
			}
		}
		if (goldTimeLeft >= 0.0)
		{
			int goldSeconds = (int)goldTimeLeft;
			this.gold_clock_text.text = ((goldSeconds >= 10) ? (string.Concat(goldSeconds)) : ("0" + goldSeconds));
		}
	}

	/// <summary>
	/// The fade tween is turned off so the multiplier stays fully visible until
	/// ShowAlphaAcitonMutiply starts it from the beginning.
	/// </summary>
	public void ShowMultiply(int multiply)
	{
		this.gold_mutiple.text = "X" + multiply;
		this.gold_mutiple.GetComponent<TweenAlpha>().enabled = false;
		this.gold_mutiple.gameObject.SetActiveRecursively(true);
	}

	public void ShowAlphaAcitonMutiply()
	{
		TweenAlpha tween = this.gold_mutiple.GetComponent<TweenAlpha>();
		tween.ResetToBeginning();
		tween.enabled = true;
	}

	public void HideMutiply()
	{
		this.gold_mutiple.gameObject.SetActiveRecursively(false);
	}

	/// <summary>
	/// Collects the non-zero trick ids in their saved order and fills the container of matching
	/// size; all other containers are hidden. With no equipped tricks, every container is hidden.
	/// </summary>
	public void SetTrickGroup()
	{
		int[] activeTricks = this.getActiveTricks();
		List<TricksInfo> list = new List<TricksInfo>();
		for (int i = 0; i < 4; i++)
		{
			if (activeTricks[i] != 0)
			{
				TricksInfo item = SingletonScript<DataHelper>.Instance.FindTrick(activeTricks[i]);
				list.Add(item);
			}
		}
		switch (list.Count)
		{
		case 1:
			for (int j = 0; j < list.Count; j++)
			{
				this.cell1[j].setIcon(list[j]);
			}
			break;
		case 2:
			for (int k = 0; k < list.Count; k++)
			{
				this.cell2[k].setIcon(list[k]);
			}
			break;
		case 3:
			for (int l = 0; l < list.Count; l++)
			{
				this.cell3[l].setIcon(list[l]);
			}
			break;
		case 4:
			for (int m = 0; m < list.Count; m++)
			{
				this.cell4[m].setIcon(list[m]);
			}
			break;
		case 0:
			break;
		}
		this.cell1_root.SetActiveRecursively(list.Count == 1);
		this.cell2_root.SetActiveRecursively(list.Count == 2);
		this.cell3_root.SetActiveRecursively(list.Count == 3);
		this.cell4_root.SetActiveRecursively(list.Count == 4);
	}

	/// <summary>
	/// The saved value is expected as four '#'-separated ids, for example "3#0#8#1". Any other part
	/// count returns four zeros, which later code treats as no equipped tricks. The result always
	/// has length 4, which the fixed loops over it rely on.
	/// </summary>
	private int[] getActiveTricks()
	{
		string saved = SingletonScript<DataManger>.Instance.getString(DataManger.DataType.activeTricks);
		string[] parts = saved.Split(new char[]
		{
			'#'
		});
		int[] ids = new int[4];
		if (parts.Length == 4)
		{
			for (int i = 0; i < 4; i++)
			{
				ids[i] = int.Parse(parts[i]);
			}
		}
		return ids;
	}

	/// <summary>
	/// Resets the challenge HUD at the start of a run: progress at zero, the target total, starting
	/// time, jumps, tricks and gold. Mode 0 hides the goal counters completely. Modes other than 1
	/// to 3 leave the title unchanged.
	/// </summary>
	public void refreshForChallange(StageInfo info, double time, int allJumpCount, int allTrickCount)
	{
		this.target_root.SetActiveRecursively(info.mode != 0);
		if (info.mode != 0)
		{
			switch (info.mode)
			{
			case 1:
				this.target_title.text = "SCORE";
				break;
			case 2:
				this.target_title.text = "FLIPS";
				break;
			case 3:
				this.target_title.text = "DRINK";
				break;
			}
			this.target_progress.relativeSize.x = 0f;
			this.target_count.text = "0";
			this.target_count_all.text = "/" + info.task_1;
			double shownTime = Math.Round(time, 1, MidpointRounding.AwayFromZero);
			this.time_left.text = string.Concat(shownTime);
			this.jump_left.text = string.Concat(allJumpCount);
			this.tricks_left.text = string.Concat(allTrickCount);
			this.gold_count_challenge.text = string.Concat(0);
			GameUIManger.Task task = new GameUIManger.Task(info.task_2);
			GameUIManger.Task task2 = new GameUIManger.Task(info.task_3);
			if (task.TType > task2.TType)
			{
				task.Change(task2);
			}
			// Sorting puts the lower type first and time has the lowest named value, so checking
			// only the first goal finds a time goal from either row, unless the other row parsed
			// to the default 0.
			this.timeleft_root.gameObject.SetActiveRecursively(task.TType == GameUIManger.TaskType.time);
			this.jumpleft_root.gameObject.SetActiveRecursively(task.TType == GameUIManger.TaskType.step || task2.TType == GameUIManger.TaskType.step);
			this.tricksleft_root.gameObject.SetActiveRecursively(task.TType == GameUIManger.TaskType.trick || task2.TType == GameUIManger.TaskType.trick);
		}
	}

	/// <summary>
	/// Progress text is capped at the target, and the bar width is 0.763 * task1 / alltask1 capped
	/// at 0.763. For example, 50 of 200 gives 0.19075. A zero target gives a full bar, because
	/// Mathf.Min returns its second argument when the first is infinite or NaN. Time is rounded to
	/// one decimal before the red tint and the one-time sound, so 3.26 shows "3.3" with green and
	/// blue at 0.66. Negative jump and trick values leave their labels unchanged, and the tricks
	/// label reads like "2/5".
	/// </summary>
	public void refreshTask(float task1, int alltask1, double timeLeft, int jumpLeft, int trickLeft, int allTrickCount, int gold)
	{
		this.target_count.text = string.Empty + Mathf.Min(alltask1, (int)task1);
		this.target_progress.relativeSize.x = Mathf.Min(0.763f * task1 / alltask1, 0.763f);
		if (timeLeft >= 0.0)
		{
			double shownTime = Math.Round(timeLeft, 1, MidpointRounding.AwayFromZero);
			this.time_left.text = string.Concat(shownTime);
			if (shownTime <= 5.0)
			{
				this.time_left.color = new Color(1f, (float)shownTime / 5f, (float)shownTime / 5f, 1f);
				if (this.playTimeoutSound && shownTime <= 4.0 && shownTime != 0.0)
				{
					this.playTimeoutSound = false;
					SingletonScript<SoundManager>.Instance.PlayingSoundOnce("timeout");
				}
			}
			else
			{
				this.time_left.color = Color.white;
			}
		}
		if (jumpLeft >= 0)
		{
			this.jump_left.text = string.Empty + jumpLeft;
		}
		if (trickLeft >= 0)
		{
			this.tricks_left.text = trickLeft + "/" + allTrickCount;
		}
		this.gold_count_challenge.text = string.Empty + gold;
	}

	/// <summary>
	/// Wraps one action-bar button: the trick icon, a background whose sprite reflects the trick's
	/// value, and a "+value" point label.
	/// </summary>
	public class Cell
	{
		private GameObject root;

		public UILabel point;

		private UISprite icon;

		private UISprite bg;

		public TricksInfo info;

		/// <summary>
		/// The three child names are looked up directly under the given icon object; a missing
		/// child leaves GetComponent called on null.
		/// </summary>
		public Cell(GameObject sample)
		{
			this.root = sample;
			this.icon = this.root.transform.FindChild("gaming1_actoin_icon4").gameObject.GetComponent<UISprite>();
			this.bg = this.root.transform.FindChild("gaming1_actoin").GetComponent<UISprite>();
			this.point = this.root.transform.FindChild("trick_point").GetComponent<UILabel>();
		}

		/// <summary>
		/// If the atlas lacks the trick's icon, the sprite "01" is used instead. The background
		/// sprite name is built from Value, so Value 100 selects "btn_tricks_100". A null trick
		/// hides the icon object.
		/// </summary>
		public void setIcon(TricksInfo info)
		{
			this.info = info;
			if (info != null)
			{
				if (this.icon.atlas.GetSprite(info.IconName) == null)
				{
					this.icon.spriteName = "01";
				}
				else
				{
					this.icon.spriteName = info.IconName;
				}
				this.bg.spriteName = "btn_tricks_" + info.Value;
				this.point.text = "+" + info.Value;
			}
			else
			{
				this.icon.gameObject.SetActiveRecursively(false);
			}
		}
	}

	/// <summary>
	/// One star goal parsed from "type#count". The type part goes to Enum.Parse, which accepts a
	/// member name such as "step" or its number, and any fields after the second are ignored. For
	/// example, "step#20" gives step and 20. A config without '#' keeps TType 0 and Count 0.
	/// </summary>
	public class Task
	{
		public GameUIManger.TaskType TType;

		public int Count;

		public Task(string config)
		{
			if (!config.Contains("#"))
			{
				return;
			}
			if (!string.IsNullOrEmpty(config))
			{
				string[] data = config.Split(new char[]
				{
					'#'
				});
				this.TType = (GameUIManger.TaskType)Enum.Parse(typeof(GameUIManger.TaskType), data[0]);
				this.Count = int.Parse(data[1]);
			}
		}

		/// <summary>
		/// Swaps type and count with t in place, so both objects change; callers use it to put the
		/// lower type first.
		/// </summary>
		public void Change(GameUIManger.Task t)
		{
			GameUIManger.TaskType tType = t.TType;
			int count = t.Count;
			t.TType = this.TType;
			t.Count = this.Count;
			this.TType = tType;
			this.Count = count;
		}
	}

	/// <summary>
	/// Values are indices into describes and also set the sort order of star goals. sce and tra
	/// follow cha as 7 and 8. nothing (10) has no text entry and no case in SetTask.
	/// </summary>
	public enum TaskType
	{
		step = 5,
		time = 3,
		trick = 4,
		cha = 6,
		sce,
		tra,
		nothing = 10
	}
}
