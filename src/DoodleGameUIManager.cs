/*
 * Holds the table of UI states keyed by the STATE_ constants and handles the Escape key. Init
 * fills the table, and loadingEnd runs every state's Prepare, which hides its object, then enters
 * the main state. Update picks what Escape does from the current state: it leaves the result
 * dialog, asks to quit from the main menu, dismisses a tip or pauses during play, resumes from
 * pause, or steps back.
 */
using System.Collections.Generic;
using UnityEngine;
using jalriNor;
using jalriNor.Unity;
using jalriNor.UI;

public class DoodleGameUIManager : AbsUIManager<DoodleGameUIManager>
{
    /// <summary>
    /// Keys into uiStates; each state's Key() returns its own constant, so Init must pair every
    /// constant with the matching state class.
    /// </summary>
    public static string STATE_MAIN = "STATE_MAIN";
    public static string STATE_GAME = "STATE_GAME";
    public static string STATE_CONGRATULATION = "STATE_CONGRATULATION";
    public static string STATE_SETTING = "STATE_SETTING";
    public static string STATE_PAUSE = "STATE_PAUSE";
    public static string STATE_SWITCH = "STATE_SWITCH";
    public static string STATE_SPIN = "STATE_SPIN";
    public static string STATE_STAGE = "STATE_STAGE";
    public static string STATE_STORE = "STATE_STORE";
    public static string STATE_LOADING = "STATE_LOADING";
    public static string STATE_RESULT = "STATE_RESULT";
    public static string STATE_DAILY = "STATE_DAILY";
    public static string STATE_SPECIAL = "STATE_SPECIAL";
    public static string STATE_ENERGY = "STATE_ENERGY";
    public static string STATE_RATE = "STATE_RATE";
    public static string STATE_NEED = "STATE_NEED";
    public static string STATE_QUIT = "STATE_QUIT";
    public static string STATE_TASK = "STATE_TASK";
    public static string STATE_ENERGYBUY = "STATE_ENERGYBUY";
    public static string STATE_EXPERIENCE = "STATE_EXPERIENCE";
    public static string STATE_FREEGIFT = "STATE_FREEGIFT";
    public static bool isBack;

    public DoodleGameUIManager()
    {
    }

    public void Start()
    {
    }

    public void loadingEnd()
    {
        // Prepare walks uiStates, so Init must already have filled it; every state object is
        // hidden before STATE_MAIN is entered with no messages.
        Prepare();
        Next(STATE_MAIN, new object[0]);
    }

    public override void Init()
    {
        // Creates one fresh instance per key; calling Init again discards the earlier instances
        // along with anything they held.
        uiStates = new Dictionary<string, IUIState>();
        uiStates[STATE_MAIN] = new MainState();
        uiStates[STATE_GAME] = new GameState();
        uiStates[STATE_CONGRATULATION] = new CongratulationState();
        uiStates[STATE_PAUSE] = new PauseState();
        uiStates[STATE_SWITCH] = new SwitchState();
        uiStates[STATE_SETTING] = new SettingState();
        uiStates[STATE_SPIN] = new SpinState();
        uiStates[STATE_STAGE] = new StageState();
        uiStates[STATE_STORE] = new StoreState();
        uiStates[STATE_LOADING] = new LoadingState();
        uiStates[STATE_RESULT] = new ResultState();
        uiStates[STATE_DAILY] = new DailyState();
        uiStates[STATE_SPECIAL] = new SpecialState();
        uiStates[STATE_ENERGY] = new EnergyState();
        uiStates[STATE_RATE] = new RateState();
        uiStates[STATE_NEED] = new NeedUIState();
        uiStates[STATE_QUIT] = new QuitState();
        uiStates[STATE_TASK] = new TaskState();
        uiStates[STATE_ENERGYBUY] = new EnergyBuyState();
        uiStates[STATE_EXPERIENCE] = new ExperienceState();
        uiStates[STATE_FREEGIFT] = new FreeGiftState();
    }

    public void Prepare()
    {
        foreach (IUIState state in uiStates.Values)
        {
            state.Prepare();
        }
    }

    public override void Update()
    {
        // Only the key release counts, so holding Escape down triggers a single back action.
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            // The checks run in priority order: a scene load swallows the key, an open full-screen
            // ad is closed instead of navigating, and a running tutorial blocks navigation
            // entirely.
            if (SceneLoader.IsInLoading)
            {
                return;
            }
            if (DoodlePlatform.IsFullScreenShowing() || DoodlePlatform.IsFullScreenSmallIsShowing())
            {
                DoodlePlatform.HideAds();
                DoodlePlatform.HideExitAds();
                return;
            }
            if (TutorialManger.isShowTutorial)
            {
                return;
            }
            // From the result dialog, Last steps the UI back and the game manager's Back is called
            // as well.
            if (currentState is ResultState)
            {
                Last();
                SingletonScript<GameManger>.Instance.Back();
                return;
            }
            if (currentState is MainState)
            {
                Next(STATE_QUIT, new object[0]);
                return;
            }
            if (currentState is GameState)
            {
                // While a tip is showing, Escape dismisses it through TipToStart instead of
                // pausing.
                GameUIManger uIManger = SingletonScript<AllUIManger>.Instance.GetUIManger<GameUIManger>(STATE_GAME);
                if (uIManger.isInTip())
                {
                    uIManger.TipToStart();
                }
                else
                {
                    // The game is paused before the pause dialog is pushed; the PauseState branch
                    // below resumes the game and then steps back.
                    SingletonScript<GameManger>.Instance.Pause();
                    SingletonScript<DoodleGameUIManager>.Instance.Next(STATE_PAUSE, new object[0]);
                }
            }
            else if (currentState is PauseState)
            {
                SingletonScript<GameManger>.Instance.Resume();
                SingletonScript<DoodleGameUIManager>.Instance.Last();
            }
            else if (currentState is StageState || currentState is SpinState)
            {
                // Stage and spin screens jump straight to the main state with Next instead of
                // stepping back with Last.
                SingletonScript<DoodleGameUIManager>.Instance.Next(STATE_MAIN, new object[0]);
            }
            else
            {
                // Any other state, for example settings or store, simply steps back.
                Last();
            }
        }
    }
}
