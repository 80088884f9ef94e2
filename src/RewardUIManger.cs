/*
 * Shows a reward popup whose content comes from static fields set before it opens. icon_name picks
 * the reward kind, count the amount, and reward_id the specific item. When old_icon_name is set,
 * the old reward is shown first and UIActionManger animates the change; OK and back do nothing
 * while isInAction is true. getOut clears all of these statics, so each popup needs them set
 * again.
 */
using UnityEngine;
using jalriNor.Unity;
using jalriNor.Excel;


public class RewardUIManger : UIMangerBase
{
	public UISprite icon;
	public UILabel count_text;
	public GameObject had_text;
	public GameObject button_two, button_one;

	public static int count;
	public static int old_count;
	public bool isInAction = false;
	
	/// <summary>
	/// These reward kind codes also serve as the default sprite names in SetIcon.
	/// </summary>
	public static string action = "01", energy = "02", scene = "03", gold = "04", trampoline = "05";

	public static string icon_name = action;
	
	public static string old_icon_name = string.Empty;
	
	public static int reward_id = 0;
	

	public override void init ()
	{
		count_text = GameObject.Find("UI Root/Camera/Anchor/congratulationpanel/congratulation_item/congratulation_item_num").GetComponent<UILabel>();
		icon = GameObject.Find("UI Root/Camera/Anchor/congratulationpanel/congratulation_item/congratulation_item_icon").GetComponent<UISprite>();
		had_text = GameObject.Find("UI Root/Camera/Anchor/congratulationpanel/had_text");
		
		button_two = GameObject.Find("UI Root/Camera/Anchor/congratulationpanel/congratulation_buttons");
		button_one = GameObject.Find("UI Root/Camera/Anchor/congratulationpanel/congratulation_ok_button");
	}
	public override void getIn ()
	{
		// Tricks, scenes and trampolines get the two-button group, while energy, gold and an empty
		// kind get the single OK button.
		if(icon_name == action || icon_name == scene || icon_name == trampoline)
		{
			button_two.SetActiveRecursively(true);
			button_one.SetActiveRecursively(false);		
		}else{
			button_two.SetActiveRecursively(false);
			button_one.SetActiveRecursively(true);
		}
		
		if(old_icon_name != string.Empty)
		{
			SetIcon(old_icon_name); 
			// Counts under 10 get a leading space, so 7 shows as " 7".
			count_text.text = old_count < 10 ? " " + old_count : "" + old_count;
			SingletonScript<UIActionManger>.Instance.StartRewardChangeAction(this);
		}else{
			SetIcon(icon_name); 
			count_text.text = count < 10 ? " " + count : "" + count;
			had_text.SetActiveRecursively(false);
		}
		
	}
	
	/// <summary>
	/// Uses the item's own sprite when reward_id is set and the item is found; otherwise it uses
	/// the kind code. An unknown name leaves the sprite unchanged.
	/// </summary>
	private void SetIcon(string name)
	{
		switch(name)
		{
		case "01":
			if(reward_id != 0)
			{
				TricksInfo info = SingletonScript<DataHelper>.Instance.FindTrick(reward_id);
				if(info != null)
				{
					icon.spriteName = info.IconName;
				}else{
					icon.spriteName = name;
				}
			}else{
				icon.spriteName = name;
			}
			break;
		case "02":
		case "04":
			icon.spriteName = name;
			break;
		case "03":
			if(reward_id != 0)
			{
				// Scene sprites are named "c_" plus the id, so id 3 gives c_3.
				icon.spriteName = "c_" + reward_id;
			}else{
				icon.spriteName = name;
			}
			break;
		case "05":
			if(reward_id != 0)
			{
				TrampolineInfo info = SingletonScript<DataHelper>.Instance.FindTrampoline(reward_id);
				if(info != null)
				{
					// Takes the first #-separated part of the trampoline config, skips its first 7
					// characters and parses the rest as an int. If that rest reads 012, the sprite
					// is c12; a non-numeric rest makes int.Parse throw.
					string[] wz = info.config.Split('#');
					icon.spriteName = "c"+int.Parse(wz[0].Substring(7));
				}else{
					icon.spriteName = name;
				}
			}else{
				icon.spriteName = name;
			}
			break;
		}
	}

	public override void getOut ()
	{
		// icon_name is cleared too, so a later getIn with no new value matches no kind, shows one
		// button and leaves the sprite as it was.
		old_icon_name = string.Empty;
		old_count = 0;
		icon_name = string.Empty;
		count = 0;
		reward_id = 0;
	}
	public override void pressButton (string button_name)
	{
		base.pressButton (button_name);
		
		if(button_name == "congratulation_ok_button" || button_name == "congratulation_back_button")
		{
			if(!isInAction)
			{
				SingletonScript<DoodleGameUIManager>.Instance.Last();
				
				// After the popup closes, a pending rate request (isNeedRate of 1) is cleared and
				// the rate panel opens once.
				if(SingletonScript<DataManger>.Instance.getInt(DataManger.DataType.isNeedRate) == 1)
				{
					SingletonScript<DataManger>.Instance.setInt(DataManger.DataType.isNeedRate, 0);
					SingletonScript<DoodleGameUIManager>.Instance.Next(DoodleGameUIManager.STATE_RATE);
				}
			}
		}else if(button_name == "congratulation_go_button"){
			
			// Without an item id, the go button does nothing and the popup stays open.
			if(reward_id == 0)
			{
				return;
			}
			
			// The switch panel's section and selection are set before it opens; then this popup
			// closes and STATE_SWITCH is entered.
			if(icon_name == action)
			{
				SingletonScript<AllUIManger>.Instance.GetUIManger<SwitchUIManger>(DoodleGameUIManager.STATE_SWITCH).Part = SwitchUIManger.PART.Tricks;
				
				SingletonScript<AllUIManger>.Instance.GetUIManger<SwitchUIManger>(DoodleGameUIManager.STATE_SWITCH).setCurrentTrick(reward_id);
			}else if(icon_name == scene){
				SingletonScript<AllUIManger>.Instance.GetUIManger<SwitchUIManger>(DoodleGameUIManager.STATE_SWITCH).Part = SwitchUIManger.PART.Scene;
				
				SingletonScript<AllUIManger>.Instance.GetUIManger<SwitchUIManger>(DoodleGameUIManager.STATE_SWITCH).setCurrentScene(reward_id);
			}else if(icon_name == trampoline)
			{
				SingletonScript<AllUIManger>.Instance.GetUIManger<SwitchUIManger>(DoodleGameUIManager.STATE_SWITCH).Part = SwitchUIManger.PART.Trampoline;
				
				SingletonScript<AllUIManger>.Instance.GetUIManger<SwitchUIManger>(DoodleGameUIManager.STATE_SWITCH).setCurrentTrampoline(reward_id);
			}
			SingletonScript<DoodleGameUIManager>.Instance.Last();
			SingletonScript<DoodleGameUIManager>.Instance.Next(DoodleGameUIManager.STATE_SWITCH);
		}
	}
}
