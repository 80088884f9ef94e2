/*
 * Drives the loading bar by stretching a UIStretch's relative width; the other lifecycle hooks do
 * nothing.
 */
using UnityEngine;

public class LoadingUIManger : UIMangerBase
{
	public UIStretch progress;
	
	public override void init ()
	{
		progress = GameObject.Find("UI Root/Camera/Anchor/loadingpanel/progress").GetComponent<UIStretch>();
	}
	
	public void setProgress(float ratio)
	{
		// Ratios above 1 are ignored. Other ratios are scaled to at most 89% width, so 0.5 gives
		// 0.445 and a negative ratio clamps to 0.
		if(ratio > 1) return;
		
		progress.relativeSize.x = Mathf.Clamp(ratio * 0.89f,0f, 1f);
		progress.Resize();
	}
	
	
	public override void getIn ()
	{
		
	}
	
	public override void getOut ()
	{
		
	}
	public override void pressButton (string button_name)
	{
		
	}
}
