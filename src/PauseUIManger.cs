/*
 * Fills the pause panel from the current stage's data and handles its buttons. getIn reads
 * StageInfo from GameManger. For mode 0 it hides the star conditions and shrinks the layout. For
 * any other mode it writes three condition lines from the describes templates and stars the second
 * and third lines when they are already met. SetTask formats one condition from a
 * GameUIManger.Task and checks it against the current game model or the stored current scene,
 * trampoline or character.
 */
using UnityEngine;
using jalriNor.Unity;
using jalriNor.Excel;


public class PauseUIManger : UIMangerBase
{
	
	UILabel level;
	
	private UILabel title;

	private UILabel target1, target2,target3;
	
	private UIWidget target1_root,target2_root,target3_root;
	
	private UIAnchor continue_button,exit_button;
	
	private UIStretch bg;
	
	
	private GameObject targets_root;
	
	private GameObject target_star1, target_star2, target_star3;
	
	public override void init ()
	{
		level = GameObject.Find("UI Root/Camera/Anchor/pausepanel/pause_level").GetComponent<UILabel>();
		
		title = GameObject.Find("UI Root/Camera/Anchor/pausepanel/pause_title").GetComponent<UILabel>();
		
		target1 = GameObject.Find("UI Root/Camera/Anchor/pausepanel/star_condition/condition1/condition_text").GetComponent<UILabel>();
		target2 = GameObject.Find("UI Root/Camera/Anchor/pausepanel/star_condition/condition2/condition_text").GetComponent<UILabel>();
		target3 = GameObject.Find("UI Root/Camera/Anchor/pausepanel/star_condition/condition3/condition_text").GetComponent<UILabel>();
		
		target1_root = GameObject.Find("UI Root/Camera/Anchor/pausepanel/star_condition/condition1").GetComponent<UIWidget>();
		target2_root = GameObject.Find("UI Root/Camera/Anchor/pausepanel/star_condition/condition2").GetComponent<UIWidget>();
		target3_root = GameObject.Find("UI Root/Camera/Anchor/pausepanel/star_condition/condition3").GetComponent<UIWidget>();
		
		target_star1 = GameObject.Find("UI Root/Camera/Anchor/pausepanel/star_condition/condition1/star");
		target_star2 = GameObject.Find("UI Root/Camera/Anchor/pausepanel/star_condition/condition2/star");
		target_star3 = GameObject.Find("UI Root/Camera/Anchor/pausepanel/star_condition/condition3/star");
		
		continue_button = GameObject.Find("UI Root/Camera/Anchor/pausepanel/pause_continue_button").GetComponent<UIAnchor>();
		exit_button = GameObject.Find("UI Root/Camera/Anchor/pausepanel/pause_exit_button").GetComponent<UIAnchor>();
		
		bg = GameObject.Find("UI Root/Camera/Anchor/pausepanel/pause_bg").GetComponent<UIStretch>();
		
		targets_root = GameObject.Find("UI Root/Camera/Anchor/pausepanel/star_condition");
	}

	/// <summary>
	/// In these templates, $ is replaced by a number or a name. The array is indexed two ways, by
	/// mode - 1 for the first line and by the TaskType value for the others, so its order must
	/// match both.
	/// </summary>
	private string[] describes = {"Get $ score !",
								  "Flip $ times !",
								  "Collect $ energy drinks !",
								  "Complete less than $s.",
								  "Complete $ tricks.",
								  "Complete less than $ jumps.",
								  "Use the character $.",
								  "Ues the scene $.",
								  "Use the trampoline $."};
	
	public override void getIn ()
	{
		StageInfo info = SingletonScript<GameManger>.Instance.GetCurrentLevelInfo();
		
		if(info != null)
		{
			level.text = "LEVEL - "+ info.Level;
			// The mode 0 layout uses a shorter background with relative height 0.305 and raises
			// both buttons to offset 0.51. Other modes use 0.47 and 0.35.
			if(info.mode == 0)
			{
				targets_root.SetActiveRecursively(false);
				bg.relativeSize.y = 0.305f;
				bg.Resize();
				continue_button.relativeOffset.y = 0.51f;
				continue_button.rePosition();
				exit_button.relativeOffset.y = 0.51f;
				exit_button.rePosition();
			}else{
				title.gameObject.SetActiveRecursively(false);
				bg.relativeSize.y = 0.47f;
				bg.Resize();
				continue_button.relativeOffset.y = 0.35f;
				continue_button.rePosition();
				exit_button.relativeOffset.y = 0.35f;
				exit_button.rePosition();
				
				// The first line uses the stage mode itself, so mode 2 with task_1 = 30 reads
				// "Flip 30 times !". This line never gets a star here.
				target1.text = describes[info.mode-1].Replace("$",""+info.task_1);
				// task_2 and task_3 become Task objects, and their TType and Count drive SetTask.
				GameUIManger.Task t2 = new GameUIManger.Task(info.task_2);
				GameUIManger.Task t3 = new GameUIManger.Task(info.task_3);
				
				// Alpha is reset to full first, because SetTask only ever dims a met condition to
				// 0.5 and never restores it.
				target2.alpha = 1;
				target3.alpha = 1;
				
				target_star1.SetActiveRecursively(false);
				
				SetTask(t2, target_star2, target2, true);
				SetTask(t3, target_star3, target3,false); 
			}
		}
		// The feature view is shown on every entry, whether or not stage info was found; getOut
		// hides it.
		DoodlePlatform.ShowFeatureview();
	}
	
	
	/// <summary>
	/// Only the step, time, trick, sce, tra and cha types are handled; any other type leaves the
	/// label and star as they were. isTask1 selects CheckTask1 for the second line and CheckTask2
	/// for the third.
	/// </summary>
	private void SetTask(GameUIManger.Task task, GameObject star, UILabel des, bool isTask1)
	{
		switch(task.TType)
		{
			case GameUIManger.TaskType.step:
			case GameUIManger.TaskType.time:
			case GameUIManger.TaskType.trick:
				
				// For these types, Count goes straight into the template at index TType.
				des.text = describes[(int)task.TType].Replace("$",""+task.Count);
				
				bool isCompleted = false;
				if(isTask1)
				{
					isCompleted = SingletonScript<GameManger>.Instance.GetCurrentGameModel().CheckTask1();
				}else{
					isCompleted = SingletonScript<GameManger>.Instance.GetCurrentGameModel().CheckTask2();
				}
				
				star.SetActiveRecursively(isCompleted);
				
				des.alpha = isCompleted ? 0.5f : 1;
				
				
				break;
			case GameUIManger.TaskType.sce:
				
				// The scene, trampoline and character cases count as met when the stored current
				// selection equals the id in Count. The text uses the name found by DataHelper.
				SceneInfo scene = SingletonScript<DataHelper>.Instance.FindScene(task.Count);
				des.text = describes[(int)task.TType].Replace("$",scene.name);
				
				if(SingletonScript<DataManger>.Instance.getInt(DataManger.DataType.currentScene) == task.Count)
				{
					des.alpha = 0.5f;
					star.SetActiveRecursively(true);
				}else{
					star.SetActiveRecursively(false);
				}
				
				break;
			case GameUIManger.TaskType.tra:
				TrampolineInfo trampoline = SingletonScript<DataHelper>.Instance.FindTrampoline(task.Count);
				des.text = describes[(int)task.TType].Replace("$",trampoline.name);
				
				if(SingletonScript<DataManger>.Instance.getInt(DataManger.DataType.currentTrampoline) == task.Count)
				{
					des.alpha = 0.5f;
					star.SetActiveRecursively(true);
				}else{
					star.SetActiveRecursively(false);
				}
				
				break;
			case GameUIManger.TaskType.cha:
				RoleInfo role = SingletonScript<DataHelper>.Instance.FindPlayer(task.Count);
				des.text = describes[(int)task.TType].Replace("$",role.name);
				
				
				if(SingletonScript<DataManger>.Instance.getInt(DataManger.DataType.currentCharacter) == task.Count)
				{
					des.alpha = 0.5f;
					star.SetActiveRecursively(true);
				}else{
					star.SetActiveRecursively(false);
				}
				
				break;
		}
	}
	
	
	public override void getOut ()
	{
		DoodlePlatform.HideFeatureview();
	}
	public override void pressButton (string button_name)
	{
		// Exit closes the pause panel and then calls GameManger.Back. Continue and back resume the
		// game first and then close the panel.
		if(button_name == "pause_exit_button")
		{
			SingletonScript<DoodleGameUIManager>.Instance.Last();
			SingletonScript<GameManger>.Instance.Back();
		}else if(button_name == "pause_back_button" || button_name == "pause_continue_button")
		{
			SingletonScript<GameManger>.Instance.Resume();
			SingletonScript<DoodleGameUIManager>.Instance.Last();
		}
	}
	
}
