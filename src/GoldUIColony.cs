/*
 * Keeps the coin count on each panel's top bar in step with the stored gold value. init collects
 * the label components once by scene path, and refresh reads gold from DataManger and writes it to
 * all of them, so init must run before refresh.
 */
using UnityEngine;
using System.Collections.Generic;
using jalriNor.Unity;
public class GoldUIColony : UIColony
{
	public List<UILabel> gold_texts;
	
	public override void init ()
	{
		// A new list is built on each init, so calling init again replaces the labels rather than
		// adding duplicates. If a path matches no active object, GameObject.Find returns null and
		// the GetComponent call throws.
		gold_texts = new List<UILabel>();

		gold_texts.Add(GameObject.Find("UI Root/Camera/Anchor/dailypanel/daily_topbar/daily_coin_panel/daily_coin_number").GetComponent<UILabel>());
		gold_texts.Add(GameObject.Find("UI Root/Camera/Anchor/mainpanel/main_topbar/main_coin_panel/main_coin_number").GetComponent<UILabel>());
		gold_texts.Add(GameObject.Find("UI Root/Camera/Anchor/spinpanel/spin_topbar/spin_coin_panel/spin_coin_number").GetComponent<UILabel>());
		gold_texts.Add(GameObject.Find("UI Root/Camera/Anchor/stagepanel/stage_topbar/stage_coin_panel/stage_coin_number").GetComponent<UILabel>());
		gold_texts.Add(GameObject.Find("UI Root/Camera/Anchor/storepanel/store_topbar/store_coin_panel/store_coin_number").GetComponent<UILabel>());
		gold_texts.Add(GameObject.Find("UI Root/Camera/Anchor/switchpanel/trampoline_topbar/trampoline_coin_panel/trampoline_coin_number").GetComponent<UILabel>());
		gold_texts.Add(GameObject.Find("UI Root/Camera/Anchor/energypanel/energy_topbar/energy_coin_panel/energy_coin_number").GetComponent<UILabel>());
		gold_texts.Add(GameObject.Find("UI Root/Camera/Anchor/taskpanel/trampoline_topbar/trampoline_coin_panel/trampoline_coin_number").GetComponent<UILabel>());
		gold_texts.Add(GameObject.Find("UI Root/Camera/Anchor/energybuypanel/energy_topbar/energy_coin_panel/energy_coin_number").GetComponent<UILabel>());
		gold_texts.Add(GameObject.Find("UI Root/Camera/Anchor/freegiftpanel/free_topbar/free_coin_panel/energy_coin_number").GetComponent<UILabel>());
	}
	public override void refresh ()
	{
		int gold = SingletonScript<DataManger>.Instance.getInt(DataManger.DataType.gold);
		for(int i = 0; i < gold_texts.Count; i++)
		{
			// Every label gets the same plain decimal text, so a gold value of 1250 shows as 1250
			// with no separators.
			gold_texts[i].text = "" + gold;
		}
	}
}
