/*
 * Holds one pending follow-up step that ActionEnd runs and then usually clears to nothing. The set
 * methods arm a step; MoveTo arms disappear itself, so two ActionEnd calls give move, then hide.
 */
using UnityEngine;

public class UIActionEnd : MonoBehaviour {

    /// <summary>
    /// Awake replaces this default with nothing, so whatever value is set here is discarded.
    /// </summary>
    public NEXT_ACTION next_action = NEXT_ACTION.disappear;

    public enum NEXT_ACTION
    {
        continue_moveto,
        target_scale,
        disappear,
        loadlevel,
        addStar,
		addAttack,
		addHealth,
        nothing
    }

    private Vector3 target_position;
    private GameObject target;

	/// <summary>
	/// Stored by setAddAttack and setAddHealth but not read by the add steps here.
	/// </summary>
	private bool isNoCost = true;

    // Use this for initialization
    public void Awake()
    {
        next_action = NEXT_ACTION.nothing;
    }

    public void ActionEnd()
    {
        switch (next_action)
        {
            case NEXT_ACTION.continue_moveto:
                MoveTo();
                break;
            case NEXT_ACTION.target_scale:
                Scale();
                break;
            case NEXT_ACTION.disappear:
                Disappear();
                break;
            case NEXT_ACTION.loadlevel:
                LoadLevel();
                break;
            case NEXT_ACTION.addStar:
                AddStar();
                break;
            case NEXT_ACTION.addAttack:
                AddAttack();
                break;
            case NEXT_ACTION.addHealth:
                AddHealth();
                break;
            case NEXT_ACTION.nothing:
                break;
        }
    }

    private void AddHealth()
    {
        gameObject.SetActiveRecursively(false);
        next_action = NEXT_ACTION.nothing;
    }

    private void AddAttack()
    {
        gameObject.SetActiveRecursively(false);
        next_action = NEXT_ACTION.nothing;
    }

    private void AddStar()
    {
        gameObject.SetActiveRecursively(false);
        next_action = NEXT_ACTION.nothing;
    }

    private void LoadLevel()
    {
        DoodlePlatform.HideFeatureview();
		DoodlePlatform.HideAds();
		
        // Hides the platform feature view and ads, then loads the "Loading" scene asynchronously
        // before deactivating this object.
        Application.LoadLevelAsync("Loading");

        gameObject.SetActiveRecursively(false);
        next_action = NEXT_ACTION.nothing;
    }

    private void Disappear()
    {
        gameObject.SetActiveRecursively(false);
        next_action = NEXT_ACTION.nothing;
    }

    private void Scale()
    {
        next_action = NEXT_ACTION.nothing;
    }

    private void MoveTo()
    {
        // Reconfigures the TweenPosition from the current world position to the stored target,
        // with a random 0.7 to 0.9 second duration and ease-in, and restarts it.
        TweenPosition t = this.GetComponent<TweenPosition>();
        
        t.worldSpace = true;
		t.from = transform.position;
        t.to = target_position;
        t.duration = UnityEngine.Random.Range(0.7f, 0.9f);

        t.SetEase(UITweener.Ease.InQuad);

        t.ResetToBeginning();
        t.enabled = true;

        // Arms disappear so that the next ActionEnd, after the move, hides the object.
        setDisappearAction();
    }


    public void setMoveToAction(Vector3 position)
    {
        target_position = position;
        next_action = NEXT_ACTION.continue_moveto;
    }

    /// <summary>
    /// Stores the target, but Scale only clears the pending step.
    /// </summary>
    public void setScaleAction(GameObject target)
    {
        this.target = target;
        next_action = NEXT_ACTION.target_scale;
    }

    public void setDisappearAction()
    {
        next_action = NEXT_ACTION.disappear;
    }

    public void setLoadLevel()
    {
        next_action = NEXT_ACTION.loadlevel;
    }

    public void setAddStar()
    {
        next_action = NEXT_ACTION.addStar;
    }

	public void setAddAttack(bool isNoCost)
	{
		next_action = NEXT_ACTION.addAttack;
		
		this.isNoCost = isNoCost;
	}
	
	public void setAddHealth(bool isCost)
	{
		next_action = NEXT_ACTION.addHealth;
		
		this.isNoCost = isCost;
	}

}
