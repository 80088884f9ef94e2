/*
 * Holds game-wide tuning values: const names and counts fixed at compile time, and public static
 * numbers that any script can read or overwrite at run time. GameManger uses MAX_ENERGY to cap
 * energy and DAILY_BUY_UI_TIME as the days between energy-buy offers.
 */
using UnityEngine;
using jalriNor.Unity;

public class GameParameter : SingletonScript<GameParameter>
{

    public const string GAME_NAME = "Flipmaster";
    public const int SCENE_COUNT = 4;
    public const int DEFAULT_SCENE = 1;

    public static bool DEBUG = false;

    public static int LOADING_TIME = 5;
    public static float LOADING_TIME_RATIO = 0.4f;//秒数系数
    public static int TRICK_TO_GOLD = 200;
    public static int TRAMPOLINE_TO_GOLD = 1500;
    public static int HOUR_REWARD_GOLD = 100;
    public static int ENERGY_COST_GOLD = 500;
    /// <summary>
    /// Spending from this level or above stamps energyTime in GameManger.UseEnergy.
    /// </summary>
    public static int MAX_ENERGY = 12;
    public static int ENERGY_RECOVER_TIME = 90;//秒
    public static int SPIN_COST = 100;
    public static int LTO_GOLD = 30000;
    /// <summary>
    /// Compared against TimeSpan.TotalDays, so 3 means three whole days.
    /// </summary>
    public static int DAILY_BUY_UI_TIME = 3;
    public static int PLAYER_TO_GOLD = 20000;

    #region 角色动画参数
    public static int PLAYER_MAX_ROTATION_ANGLE = 20;
    public static float PLAYER_TO_MAX_ANGLE_TIME = 1.0f;
    public static float PLAYER_ANI_CHANGE_TIME = 1.0f;
    public static int PLAYER_MAX_ABILITY = 100;//最大属性点
    public static int PLAYER_MAX_LEVEL = 5;//等级上限
    public static float PLAYER_TRICK_TIME = 0.5f;
    #endregion

    #region 蹦床动画参数
    public static float TRAMPOLINE_ANIMATION_TIME = 0.15f;
    #endregion

    #region 玩家落地后蹦床处理
    public static float TRAMPOLINE_MAX_LENGTH = 1.2f;
    public static float TRAMPOLINE_MIN_LENGTHBENGCHA = 0.6f;
    public static int TRAMPOLINE_FACTOR_OF_INFLUENCE = 6;
    public static int TRAMPOLINE_ROUTE_LIMIT = 4;
    #endregion


    /// <summary>
    /// Energy paid after a mode-0 level, still capped at MAX_ENERGY.
    /// </summary>
    public static int LEVEL_BONUS_ENERGY = 2;

    public static int LEVEL_FAST_TIME = 90;
    public static int LEVEL_TUTORIAL_TIME = 5;
}
