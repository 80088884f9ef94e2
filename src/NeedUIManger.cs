/*
 * Handles a notice panel's two buttons. OK goes back and opens the switch panel on its trampoline
 * section, preselecting the trampoline of the stage whose Level equals level_count. The back
 * button only returns to the previous panel.
 */
using UnityEngine;

using jalriNor.Excel;
using jalriNor.Unity;

public class NeedUIManger : UIMangerBase
{

	/// <summary>
	/// Read only when OK is pressed; nothing in this class assigns it.
	/// </summary>
	public static int level_count;

	public override void init ()
	{
	}
	public override void getIn ()
	{
	}
	public override void getOut ()
	{
	}
	public override void pressButton (string button_name)
	{
		if(button_name == "need_ok_button")
		{
			// Last closes this panel before Next opens the switch panel, and the section is set on
			// the switch panel after that.
			SingletonScript<DoodleGameUIManager>.Instance.Last();
			SingletonScript<DoodleGameUIManager>.Instance.Next(DoodleGameUIManager.STATE_SWITCH);
			SingletonScript<AllUIManger>.Instance.GetUIManger<SwitchUIManger>(DoodleGameUIManager.STATE_SWITCH).Part = SwitchUIManger.PART.Trampoline;
			StageInfo info = findLevel(level_count);
			if(info != null && info.trampoline != 0)
			{
				SingletonScript<AllUIManger>.Instance.GetUIManger<SwitchUIManger>(DoodleGameUIManager.STATE_SWITCH).setCurrentTrampoline(info.trampoline);
			}
		}else if(button_name == "need_back_button")
		{
			SingletonScript<DoodleGameUIManager>.Instance.Last();
		}
	}
	
	/// <summary>
	/// Linear search that returns the first stage with a matching Level, or null when the table is
	/// null or nothing matches.
	/// </summary>
	private StageInfo findLevel(int level_count)
	{
		var list = SingletonScript<DataManger>.Instance.getDBTable<StageInfo>();
		
		if(list != null)
		{
			for(int i = 0; i < list.Count; i++)
				if(list[i].Level == level_count)
				{
					return list[i];
				}
		}
		
		return null;
	}
}
