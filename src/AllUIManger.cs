/*
 * Routes UI input and per-frame ticks to one manager object per UI state, keyed by the state
 * strings of DoodleGameUIManager. The generic base holds two dictionaries, which init rebuilds on
 * every OnEnable: state managers, and shared "colony" widgets that are refreshed by name. Update
 * and FixedUpdate tick only the manager whose key equals the current state key, and the
 * single-argument input methods look up that same key before dispatching. The concrete AllUIManger
 * fills both dictionaries, holds back input and ticks until GameManger reports loading has ended,
 * adds back-button and sound handling to presses, and drives the startup popups and the
 * step-by-step game tutorial coroutines.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using jalriNor.Unity;
using jalriNor.Cs;
using jalriNor.UI;

/// <summary>
/// TInstance is the concrete subclass itself, and it is passed on to SingletonScript.
/// </summary>
public class AllUIMangerBase<TInstance> : SingletonScript<TInstance> where TInstance : AllUIMangerBase<TInstance>{
    /// <summary>
    /// Keyed by UI state key; each value receives the ticks, enter and exit calls, and input for
    /// its state.
    /// </summary>
    protected Dictionary<string, IUIManger> allUI;
    /// <summary>
    /// Named widgets shared across states; they are reached only through refresh and GetColony.
    /// </summary>
    protected Dictionary<string, IUIColony> allUIColony;

    /// <summary>
    /// Each enable calls init, which replaces both dictionaries with new ones, so any earlier
    /// managers and their state are dropped.
    /// </summary>
    public virtual void OnEnable()
    {
        init();
    }

    public T GetUIManger<T>(string name) where T : UIMangerBase
    {
        // Returns null for an unknown name; a known name whose manager is not a T throws
        // InvalidCastException from the explicit cast.
        if (allUI.ContainsKey(name))
        {
            return (T)allUI[name];
        }
        else
        {
            return null;
        }
    }
    
    /// <summary>
    /// Overrides must call base.init first, since it creates the dictionaries they then fill.
    /// </summary>
    public virtual void init() {
        allUI = new Dictionary<string, IUIManger>();
        allUIColony = new Dictionary<string, IUIColony>();
    }
	
	public virtual void Update() {
		// Indexes directly with the current state key, so a key missing from allUI throws
		// KeyNotFoundException; the AllUIManger override checks the key before calling this.
		allUI[SingletonScript<DoodleGameUIManager>.Instance.CurrentStateKey].updata();
	}
	
	public virtual void FixedUpdate() {
        allUI[SingletonScript<DoodleGameUIManager>.Instance.CurrentStateKey].fixUpdata();
	}
	
	public virtual void getIn(string name) {
        // getIn and getOut ignore unknown names without error.
        if (allUI.ContainsKey(name))
        {
            allUI[name].getIn();
        }
	}
	
	public virtual void getOut(string name) {
        if (allUI.ContainsKey(name))
        {
            allUI[name].getOut();
        }
	}
	
	public virtual void PressButton(string ui_name, string button_name) {
        if (allUI.ContainsKey(ui_name))
        {
            allUI[ui_name].pressButton(button_name);
        }
	}
	
	/// <summary>
	/// Empty here; the subclass overrides these to look up the current state key and forward to the
	/// two-argument overloads.
	/// </summary>
	public virtual void PressButton(string button_name) {
		
	}
	
	public virtual void HoldButton(string ui_name, string button_name) {
        if (allUI.ContainsKey(ui_name))
        {
            allUI[ui_name].holdButton(button_name);
        }
	}
	
	public virtual void HoldButton(string button_name) {
		
	}
	
	public virtual void Drag(string ui_name, string button_name, Vector2 delta)
    {
        if (allUI.ContainsKey(ui_name))
        {
            allUI[ui_name].drag(button_name, delta);
        }
    }

    public virtual void Drag(string button_name, Vector2 delta)
    {
        
    }
	
	public virtual void refresh(string name) {
		// Looks up colonies, not state managers; an unknown name is ignored.
		if (allUIColony.ContainsKey(name))
        {
            allUIColony[name].refresh();
        }
	}

    public virtual IUIManger GetManger(string name)
    {
        // Both lookups return null instead of throwing for an unknown name.
        if (allUI.ContainsKey(name))
        {
            return allUI[name];
        }
        return null;
    }

    public IUIColony GetColony(string name)
    {
        if (allUIColony.ContainsKey(name))
        {
            return allUIColony[name];
        }
        return null;
    }
}


/// <summary>
/// Unity adds a GameClock component to the object when this one is added, if it lacks one.
/// </summary>
[RequireComponent(typeof(GameClock))]
public class AllUIManger : AllUIMangerBase<AllUIManger> {

    /// <summary>
    /// Key under which init stores the gold widget; Start refreshes it once.
    /// </summary>
    public static string GOLD_COLONY = "GOLD_COLONY";

    /// <summary>
    /// Registers one manager per state key. For a state key with no entry here, ticking is skipped
    /// and the base class ignores input forwarded for it.
    /// </summary>
    public override void init()
    {
        base.init();
        allUI[DoodleGameUIManager.STATE_GAME] = new GameUIManger();
        allUI[DoodleGameUIManager.STATE_MAIN] = new MainUIManger();
        allUI[DoodleGameUIManager.STATE_LOADING] = new LoadingUIManger();
        allUI[DoodleGameUIManager.STATE_STAGE] = new StageUIManger();
        allUI[DoodleGameUIManager.STATE_SWITCH] = new SwitchUIManger();
        allUI[DoodleGameUIManager.STATE_SPIN] = new SpinUIManger();
        allUI[DoodleGameUIManager.STATE_STORE] = new StoreUIManger();
        allUI[DoodleGameUIManager.STATE_SETTING] = new SettingUIManger();
        allUI[DoodleGameUIManager.STATE_PAUSE] = new PauseUIManger();
        allUI[DoodleGameUIManager.STATE_DAILY] = new DailyUIManger();
        allUI[DoodleGameUIManager.STATE_SPECIAL] = new SpecoallUIManger();
        allUI[DoodleGameUIManager.STATE_ENERGY] = new EnergyUIManger();
        allUI[DoodleGameUIManager.STATE_RESULT] = new SuccessUIManger();
        allUI[DoodleGameUIManager.STATE_CONGRATULATION] = new RewardUIManger();
        allUI[DoodleGameUIManager.STATE_QUIT] = new QuitUIManger();
        allUI[DoodleGameUIManager.STATE_NEED] = new NeedUIManger();
        allUI[DoodleGameUIManager.STATE_TASK] = new TaskUIManger();
        allUI[DoodleGameUIManager.STATE_ENERGYBUY] = new EnergyBuyUIManger();
        allUI[DoodleGameUIManager.STATE_EXPERIENCE] = new ExperienceUIManger();
        allUI[DoodleGameUIManager.STATE_FREEGIFT] = new FreeGiftUIManger();

        allUIColony[GOLD_COLONY] = new GoldUIColony();
    }

    /// <summary>
    /// Created in Start, so TutorialInit, ShowTutorial and HideTutorial need Start to have run
    /// first.
    /// </summary>
    TutorialManger tutorialManger;

    public void Start()
    {
        SingletonScript<SceneLoader>.Instance.StartLoading();

		// This works because OnEnable, and so init, runs before Start, so the gold colony already
		// exists.
		refresh(GOLD_COLONY);
        tutorialManger = new TutorialManger();
    }

    public void OnDestroy()
    {
    }

    /// <summary>
    /// Picks at most one startup popup. The daily reward is chosen if GameManger has the time and
    /// the reward is unclaimed (stored 0); otherwise the limited offer is chosen if isShowLTO is 1.
    /// Only when neither applies is an ad shown directly. The isShowAD flag is set on the chosen
    /// popup's manager class after the state switch.
    /// </summary>
    public void FirstInCheck()
    {
        if (SingletonScript<GameManger>.Instance.isTimeGet
            && SingletonScript<DataManger>.Instance.getInt(DataManger.DataType.dailyIsReceived) == 0)
        {
            SingletonScript<DoodleGameUIManager>.Instance.Next(DoodleGameUIManager.STATE_DAILY);

            DailyUIManger.isShowAD = true;
        }
        else if (SingletonScript<DataManger>.Instance.getInt(DataManger.DataType.isShowLTO) == 1)
        {
            SingletonScript<DoodleGameUIManager>.Instance.Next(DoodleGameUIManager.STATE_SPECIAL);

            SpecoallUIManger.isShowAD = true;
        }
        else
        {
            SingletonScript<GameManger>.Instance.ShowAd();
        }
    }

    /// <summary>
    /// Makes the same popup choice as FirstInCheck, but sets no isShowAD flag and shows no ad when
    /// neither popup applies.
    /// </summary>
    public void FirstInCheck2()
    {
        if (SingletonScript<GameManger>.Instance.isTimeGet
            && SingletonScript<DataManger>.Instance.getInt(DataManger.DataType.dailyIsReceived) == 0)
        {
            SingletonScript<DoodleGameUIManager>.Instance.Next(DoodleGameUIManager.STATE_DAILY);
        }
        else if (SingletonScript<DataManger>.Instance.getInt(DataManger.DataType.isShowLTO) == 1)
        {
            SingletonScript<DoodleGameUIManager>.Instance.Next(DoodleGameUIManager.STATE_SPECIAL);
        }
    }

    public void TutorialInit()
    {
        // Calls init and then HideTutorial, so the tutorial starts hidden.
        tutorialManger.init();

        tutorialManger.HideTutorial();
    }

    public void ShowTutorial(TutorialManger.TutorialType type, int index, bool isShowBg)
    {
        tutorialManger.ShowTutorial(type, index, isShowBg);
    }

    public void ShowTutorial(TutorialManger.TutorialType type, int index, bool isShowBg1, bool isShowBg2)
    {
        tutorialManger.ShowTutorial(type, index, isShowBg1, isShowBg2);
    }

    public void ShowTutorial(TutorialManger.TutorialType type, int index, bool isShowBg1, bool isShowBg2, bool isShowSkip)
    {
        tutorialManger.ShowTutorial(type, index, isShowBg1, isShowBg2, isShowSkip);
    }

    /// <summary>
    /// True while either game tutorial coroutine is running; cleared when it ends or when
    /// StopGameTutorial1 stops it.
    /// </summary>
    public bool IsInTutorial = false;
    
    public void ShowGameTutorial1()
    {
        // Started by method name so that StopGameTutorial1 can stop it by the same string;
        // StopCoroutine with a string only stops coroutines that were started with a string.
        StartCoroutine("showGameTutorial1");
    }

    public void StopGameTutorial1()
    {
        StopCoroutine("showGameTutorial1");

        // Writes the same completed stage, 3, as a normal finish, so stopping early also keeps the
        // first tutorial from running again.
        SingletonScript<DataManger>.Instance.setInt(jalriNor.Unity.DataManger.DataType.tutorial_game, 3);
        SingletonScript<AllUIManger>.Instance.HideTutorial();

        IsInTutorial = false;
    }

    private IEnumerator showGameTutorial1()
    {
        // Runs only at tutorial_game stage 2 and shows game steps 1 to 6: index 1 is shown and
        // becomes 2, and so on until step 6 is shown, index becomes 7 and the loop ends. Each step
        // lasts GameParameter.LEVEL_TUTORIAL_TIME seconds of frame time. It is cut short when play
        // stops, which also ends the sequence.
        if (SingletonScript<DataManger>.Instance.getInt(jalriNor.Unity.DataManger.DataType.tutorial_game) == 2)
        {
            IsInTutorial = true;

            int index = 1;

            do
            {
                SingletonScript<AllUIManger>.Instance.ShowTutorial(TutorialManger.TutorialType.game, index, false, false, true);

                index++;

                float time = GameParameter.LEVEL_TUTORIAL_TIME;

                while(time > 0 && SingletonScript<GameManger>.Instance.IsPlaying)
                {
                    time -= Time.deltaTime;
                    yield return null;
                }

            } while (index < 7 && SingletonScript<GameManger>.Instance.IsPlaying);

            // Stage 3 marks completion; completion is logged only on this path, not when the
            // tutorial is stopped early.
            SingletonScript<DataManger>.Instance.setInt(jalriNor.Unity.DataManger.DataType.tutorial_game, 3);
            SingletonScript<AllUIManger>.Instance.HideTutorial();

            IsInTutorial = false;

            Singleton<FlurryLogger>.Instance.Tutorial_Complete("game");
        }
    }

    public void ShowGameTutorial2()
    {
        // Started from an enumerator, so StopCoroutine with the method name would not stop it.
        StartCoroutine(showGameTutorial2());
    }

    private IEnumerator showGameTutorial2()
    {
        // Runs only at stage 4 and shows step 7 alone: index becomes 8 after it, which ends the
        // loop, and then stage 5 is stored.
        if (SingletonScript<DataManger>.Instance.getInt(jalriNor.Unity.DataManger.DataType.tutorial_game) == 4)
        {
            IsInTutorial = true;

            int index = 7;

            do
            {
                SingletonScript<AllUIManger>.Instance.ShowTutorial(TutorialManger.TutorialType.game, index, false, false);

                index++;

                float time = GameParameter.LEVEL_TUTORIAL_TIME;

                while (time > 0 && SingletonScript<GameManger>.Instance.IsPlaying)
                {
                    time -= Time.deltaTime;
                    yield return null;
                }

            } while (index < 8 && SingletonScript<GameManger>.Instance.IsPlaying);

            SingletonScript<DataManger>.Instance.setInt(jalriNor.Unity.DataManger.DataType.tutorial_game, 5);
            SingletonScript<AllUIManger>.Instance.HideTutorial();

            IsInTutorial = false;
        }
    }

    public void HideTutorial()
    {
        tutorialManger.HideTutorial();
    }

    public override void Update()
    {
        // Skips the tick until loading has ended, and also when the current state has no manager,
        // which keeps the base indexer from throwing.
        if (!SingletonScript<GameManger>.Instance.IsLoadEnd)
        {
            return;
        }

        if (!allUI.ContainsKey(SingletonScript<DoodleGameUIManager>.Instance.CurrentStateKey))
        {
            return;
        }

        base.Update();
    }

    public override void FixedUpdate()
    {
        if (!SingletonScript<GameManger>.Instance.IsLoadEnd)
        {
            return;
        }

        if (!allUI.ContainsKey(SingletonScript<DoodleGameUIManager>.Instance.CurrentStateKey))
        {
            return;
        }

        base.FixedUpdate();
    }

    /// <summary>
    /// Routes a press by control name to the manager of the current state; HoldButton and Drag
    /// below follow the same pattern.
    /// </summary>
    public override void PressButton(string button_name)
    {
        if (!SingletonScript<GameManger>.Instance.IsLoadEnd)
        {
            return;
        }


        string key = SingletonScript<DoodleGameUIManager>.Instance.CurrentStateKey;

        PressButton(key, button_name);
    }

    /// <summary>
    /// Not gated on IsLoadEnd, unlike the one-argument form. Back buttons return to the previous
    /// state instead of reaching the manager. Every press, whether handled here or forwarded, is
    /// then logged with the state and button names and plays the button sound.
    /// </summary>
    public override void PressButton(string ui_name, string button_name)
    {
        switch (button_name)
        {
            case "setting_back_button":
            case "trampoline_back_button":
            case "daily_back_bg":
            case "store_back_button":
            case "speciall_back_button":
            case "rate_back_button":
                SingletonScript<DoodleGameUIManager>.Instance.Last();
                break;
            case "rate_continue_button":
                // Opens the platform rating page for a fixed app identifier, then goes back like
                // the other back buttons.
                DoodlePlatform.Rate("com.evtador.flipbounce");
                SingletonScript<DoodleGameUIManager>.Instance.Last();
                break;
            default:
                base.PressButton(ui_name, button_name);
                break;
        }

        Singleton<FlurryLogger>.Instance.Btn_Press(ui_name + " " + button_name);

        SingletonScript<SoundManager>.Instance.PlayingSoundOnce("button");
    }

    public override void HoldButton(string button_name)
    {
        if (!SingletonScript<GameManger>.Instance.IsLoadEnd)
        {
            return;
        }


        string key = SingletonScript<DoodleGameUIManager>.Instance.CurrentStateKey;

        HoldButton(key, button_name);
    }

    public override void Drag(string button_name, Vector2 delta)
    {
        if (!SingletonScript<GameManger>.Instance.IsLoadEnd)
        {
            return;
        }

        string key = SingletonScript<DoodleGameUIManager>.Instance.CurrentStateKey;

        Drag(key, button_name, delta);
    }

	/// <summary>
	/// Casts a ray from the mouse position through UICamera and returns whether it hits a UI
	/// collider.
	/// </summary>
	public bool CheckHit()
    {
        RaycastHit rh ;
    
        return UICamera.Raycast(Input.mousePosition, out rh);
    } 
}
