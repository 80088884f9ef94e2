/*
 * Keeps the game's shared settings and counters in two stores. One is a set of typed in-memory
 * dictionaries read and written through GetKv/SetKv; the other is Unity PlayerPrefs, used through
 * GetKvPref/SetKvPref, with the string constants as keys and the properties as typed wrappers over
 * one store or the other. Construction seeds a default into PlayerPrefs for each listed key that
 * has none, then zeroes the in-memory round values. Every set notifies three per-key listener
 * lists. GetValue, GetMethodInfo and GetMethodName resolve a bare key to a getter by probing both
 * stores and cache the answer, and a keyed table of delegates serves Ask calls.
 */
using System;
using System.Reflection;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 全局配置 singleton
/// </summary>
public class GameContext : jalriNor.Cs.Singleton<GameContext>
{
	/// <summary>
	/// Each key is written only when PlayerPrefs lacks it, so saved values survive across launches
	/// and only missing keys get defaults. Each write goes through SetKvPref, which also reads the
	/// old value and walks the listener lists for that key, creating empty lists as a side effect.
	/// Booleans are stored as ints 1 or 0. The seeded values match the defaults passed by the
	/// matching property getters, so a getter returns the same value whether the key was seeded or
	/// is missing.
	/// </summary>
	public GameContext() 
	{
		if(!ContainsKvPref(OG_TRIGGER))
		{
			this.SetKvPref(OG_TRIGGER, "0.0");
		}
		if(!ContainsKvPref(OG_TOGGLE))
		{
			this.SetKvPref(OG_TOGGLE, "0.0");
		}
		if(!ContainsKvPref(OG_TRIGGER_IDS))
		{
			this.SetKvPref(OG_TRIGGER_IDS, "0.0");
		}
		if(!ContainsKvPref(CONTINUOUS_LOG))
		{
			// Counters are seeded as int 0, which the int probe in GetValue later recognises as an
			// int because 0 differs from its sentinel -1234.
			this.SetKvPref(CONTINUOUS_LOG, 0);
		}
		if(!ContainsKvPref(HS_BULLS))
		{
			this.SetKvPref(HS_BULLS, 0);
		}
		if(!ContainsKvPref(QUICKPLAY_WIN))
		{
			this.SetKvPref(QUICKPLAY_WIN, 0);
		}
		if(!ContainsKvPref(STAGE_PASS))
		{
			this.SetKvPref(STAGE_PASS, 0);
		}
		if(!ContainsKvPref(TIRPLE60_HIT))
		{
			this.SetKvPref(TIRPLE60_HIT, 0);
		}
		if(!ContainsKvPref(DARTS_NUMBER))
		{
			this.SetKvPref(DARTS_NUMBER, 0);
		}
		if(!ContainsKvPref(BOARD_NUMBER))
		{
			this.SetKvPref(BOARD_NUMBER, 0);
		}
		if(!ContainsKvPref(MODE_GOLF))
		{
			// Stored through SetInt as 0 rather than as a separate bool, so a bare-key probe in
			// GetValue resolves this key as an int before its bool branch is reached.
			this.SetKvPref(MODE_GOLF, false);
		}
		if(!ContainsKvPref(MODE_SNOOKER))
		{
			this.SetKvPref(MODE_SNOOKER, false);
		}
		if(!ContainsKvPref(GET_180))
		{
			this.SetKvPref(GET_180, 0);
		}
		if(!ContainsKvPref(LASTLOGYEAR))
		{
			this.SetKvPref(LASTLOGYEAR, 0);
		}
		if(!ContainsKvPref(LASTLOGDAY))
		{
			this.SetKvPref(LASTLOGDAY, 0);
		}
		if(!ContainsKvPref(OPERMODE))
		{
			this.SetKvPref(OPERMODE, 0);
		}
		if(!ContainsKvPref(SOUNDON))
		{
			// The sound, music and notification flags default to true, written as int 1; their
			// getters also pass true as the default.
			this.SetKvPref(SOUNDON, true);
		}
		if(!ContainsKvPref(MUSICON))
		{
			this.SetKvPref(MUSICON, true);
		}
		if(!ContainsKvPref(NOTIFICATIONON))
		{
			this.SetKvPref(NOTIFICATIONON, true);
		}
		if(!ContainsKvPref(LASTGOTYEAR))
		{
			this.SetKvPref(LASTGOTYEAR, 0);
		}
		if(!ContainsKvPref(LASTGOTDAY))
		{
			this.SetKvPref(LASTGOTDAY, 0);
		}
		if(!ContainsKvPref(DAY2DARTGOT))
		{
			this.SetKvPref(DAY2DARTGOT, false);
		}
		if(!ContainsKvPref(DAY7BOARDGOT))
		{
			this.SetKvPref(DAY7BOARDGOT, false);
		}
		if(!ContainsKvPref(COINS))
		{
			this.SetKvPref(COINS, 0);
		}
		if(!ContainsKvPref(CURRENTDART))
		{
			// The three equipment keys start with fixed item name strings, the same strings the
			// currentdart, currenthsboard and current01board getters use as defaults.
			this.SetKvPref(CURRENTDART, "Dart_01");
		}
		if(!ContainsKvPref(CURRENTHSBOARD))
		{
			this.SetKvPref(CURRENTHSBOARD, "Board_02");
		}
		if(!ContainsKvPref(CURRENT01BOARD))
		{
			this.SetKvPref(CURRENT01BOARD, "Board_01");
		}
		if(!ContainsKvPref(OUT_CASH_TYPE))
		{
			this.SetKvPref(OUT_CASH_TYPE, "0.0");
		}
		if(!ContainsKvPref(COUNT))
		{
			this.SetKvPref(COUNT, 0);
		}
		if(!ContainsKvPref(CONSUME_CASH_TYPE))
		{
			this.SetKvPref(CONSUME_CASH_TYPE, "0.0");
		}
		if(!ContainsKvPref(PURCHASE_CASH_TYPE))
		{
			this.SetKvPref(PURCHASE_CASH_TYPE, "0.0");
		}
		if(!ContainsKvPref(DOLLARS_TYPE))
		{
			this.SetKvPref(DOLLARS_TYPE, "0.0");
		}
		if(!ContainsKvPref(OPEN_CASHSHOP_TYPE))
		{
			this.SetKvPref(OPEN_CASHSHOP_TYPE, "0.0");
		}
		if(!ContainsKvPref(TUTORIAL_TYPE))
		{
			this.SetKvPref(TUTORIAL_TYPE, "0.0");
		}
		if(!ContainsKvPref(DAILY_DAY))
		{
			this.SetKvPref(DAILY_DAY, 0);
		}
		if(!ContainsKvPref(QUICKPLAY_TIMES))
		{
			this.SetKvPref(QUICKPLAY_TIMES, "0.0");
		}
		if(!ContainsKvPref(STAGE_TIMES))
		{
			this.SetKvPref(STAGE_TIMES, "0.0");
		}
		if(!ContainsKvPref(LEVEL_ID))
		{
			this.SetKvPref(LEVEL_ID, "0.0");
		}
		if(!ContainsKvPref(SLIDING_NUM))
		{
			this.SetKvPref(SLIDING_NUM, 0);
		}
		if(!ContainsKvPref(CLICKING_NUM))
		{
			this.SetKvPref(CLICKING_NUM, 0);
		}
		if(!ContainsKvPref(FIRST_LTO_NUM))
		{
			this.SetKvPref(FIRST_LTO_NUM, 0);
		}
		if(!ContainsKvPref(SECOND_LTO_NUM))
		{
			this.SetKvPref(SECOND_LTO_NUM, 0);
		}
		if(!ContainsKvPref(THIRD_LTO_NUM))
		{
			this.SetKvPref(THIRD_LTO_NUM, 0);
		}
		if(!ContainsKvPref(FOURTH_LTO_NUM))
		{
			this.SetKvPref(FOURTH_LTO_NUM, 0);
		}
		if(!ContainsKvPref(FIFTH_LTO_NUM))
		{
			this.SetKvPref(FIFTH_LTO_NUM, 0);
		}
		if(!ContainsKvPref(GOLF_PURCHASED_NUM))
		{
			this.SetKvPref(GOLF_PURCHASED_NUM, 0);
		}
		if(!ContainsKvPref(SNOOKER_PURCHASED_NUM))
		{
			this.SetKvPref(SNOOKER_PURCHASED_NUM, 0);
		}
		if(!ContainsKvPref(QUICKPLAY_TYPE))
		{
			this.SetKvPref(QUICKPLAY_TYPE, "0.0");
		}
		if(!ContainsKvPref(RATE_NUM))
		{
			this.SetKvPref(RATE_NUM, 0);
		}
		if(!ContainsKvPref(RATEBACK_NUM))
		{
			this.SetKvPref(RATEBACK_NUM, 0);
		}
		if(!ContainsKvPref(TUTORIAL_OVER))
		{
			this.SetKvPref(TUTORIAL_OVER, false);
		}
		if(!ContainsKvPref(SPECIAL_SUM))
		{
			this.SetKvPref(SPECIAL_SUM, 0);
		}
		if(!ContainsKvPref(FIRST_LOG_DAY))
		{
			this.SetKvPref(FIRST_LOG_DAY, 0);
		}
		if(!ContainsKvPref(GOT_FREE_DART_DAY))
		{
			this.SetKvPref(GOT_FREE_DART_DAY, 0);
		}
		if(!ContainsKvPref(GOT_FREE_BOARD_DAY))
		{
			this.SetKvPref(GOT_FREE_BOARD_DAY, 0);
		}
		if(!ContainsKvPref(QUICK_01_STEP))
		{
			this.SetKvPref(QUICK_01_STEP, 0);
		}
		if(!ContainsKvPref(QUICK_HS_STEP))
		{
			this.SetKvPref(QUICK_HS_STEP, 0);
		}
		if(!ContainsKvPref(QUICK_01_WIN))
		{
			this.SetKvPref(QUICK_01_WIN, 0);
		}
		if(!ContainsKvPref(QUICK_HS_WIN))
		{
			this.SetKvPref(QUICK_HS_WIN, 0);
		}
		if(!ContainsKvPref(TOADY_STAGE_TAGS))
		{
			// This fixed default string is repeated verbatim in the toady_stage_tags getter, so
			// both give the same value when the key is missing; a change here must be made there
			// too.
			this.SetKvPref(TOADY_STAGE_TAGS, "AAAAAAAAAAAAAAAAAAAAAAAAAA");
		}
		if(!ContainsKvPref(AD_FREE))
		{
			this.SetKvPref(AD_FREE, false);
		}
		if(!ContainsKvPref(WIN_SUM))
		{
			this.SetKvPref(WIN_SUM, 0);
		}
		if(!ContainsKvPref(MORE_GAME_PRESSED))
		{
			this.SetKvPref(MORE_GAME_PRESSED, false);
		}
		if(!ContainsKvPref(LAST_LOG_TIME))
		{
			this.SetKvPref(LAST_LOG_TIME, "0.0");
		}
		if(!ContainsKvPref(LAST_SPECIAL_SHOW_TIME))
		{
			this.SetKvPref(LAST_SPECIAL_SHOW_TIME, "0.0");
		}
		if(!ContainsKvPref(LAST_SPECIAL_SHOW_INDEX))
		{
			// The only int here seeded at 1 rather than 0; the last_special_show_index getter also
			// defaults to 1.
			this.SetKvPref(LAST_SPECIAL_SHOW_INDEX, 1);
		}
		if(!ContainsKvPref(QUICK_WIN_COUNT))
		{
			// Seeded as a string of digits rather than an int, so this key is read and written
			// through the string path of GetKvPref/SetKvPref.
			this.SetKvPref(QUICK_WIN_COUNT, "0000000000");
		}
		if(!ContainsKvPref(AI_OFFSET_BASE_01))
		{
			// Float seeds go through PlayerPrefs.SetFloat; the float properties below repeat these
			// exact numbers as their defaults.
			this.SetKvPref(AI_OFFSET_BASE_01, 0.012f);
		}
		if(!ContainsKvPref(AI_OFFSET_BASE_CIRCLE))
		{
			this.SetKvPref(AI_OFFSET_BASE_CIRCLE, 0.02f);
		}
		if(!ContainsKvPref(AI_OFFSET_BASE_SNOOKER))
		{
			this.SetKvPref(AI_OFFSET_BASE_SNOOKER, 0.006f);
		}
		if(!ContainsKvPref(AI_OFFSET_BASE_GOLF))
		{
			this.SetKvPref(AI_OFFSET_BASE_GOLF, 0.012f);
		}
		if(!ContainsKvPref(AI_LEVEL))
		{
			this.SetKvPref(AI_LEVEL, "111111111111");
		}
		if(!ContainsKvPref(QUICK_1_TO_2))
		{
			// Non-zero int seeds, 4 here and 8 below, mirrored by the quick_1_to_2 and
			// quick_2_to_3 getter defaults.
			this.SetKvPref(QUICK_1_TO_2, 4);
		}
		if(!ContainsKvPref(QUICK_2_TO_3))
		{
			this.SetKvPref(QUICK_2_TO_3, 8);
		}
		if(!ContainsKvPref(STAGE_PRESSED))
		{
			this.SetKvPref(STAGE_PRESSED, false);
		}
		if(!ContainsKvPref(SETTING_PRESSED))
		{
			this.SetKvPref(SETTING_PRESSED, false);
		}
		if(!ContainsKvPref(SETTING_MODE_PRESSED))
		{
			this.SetKvPref(SETTING_MODE_PRESSED, false);
		}
		if(!ContainsKvPref(DETAIL_PRESSED))
		{
			this.SetKvPref(DETAIL_PRESSED, false);
		}
		if(!ContainsKvPref(X01_TUTORAIL_PLAYED))
		{
			this.SetKvPref(X01_TUTORAIL_PLAYED, 0);
		}
		if(!ContainsKvPref(TROUNAMENT))
		{
			this.SetKvPref(TROUNAMENT, "0.0");
		}
		if(!ContainsKvPref(CASH_CONSUMED))
		{
			this.SetKvPref(CASH_CONSUMED, false);
		}
		if(!ContainsKvPref(CASH_PURCHASED))
		{
			this.SetKvPref(CASH_PURCHASED, false);
		}
		if(!ContainsKvPref(CLASSIC_PRESSED))
		{
			this.SetKvPref(CLASSIC_PRESSED, false);
		}
		if(!ContainsKvPref(TOURNAMENT_PRESSED))
		{
			this.SetKvPref(TOURNAMENT_PRESSED, false);
		}
		if(!ContainsKvPref(TWO_PLAYERS_PRESSED))
		{
			this.SetKvPref(TWO_PLAYERS_PRESSED, false);
		}
		// Runs after all PlayerPrefs seeding and zeroes the seven in-memory round values. This
		// creates the int dictionary in kvDictTable and fires any int, object and key listeners
		// already registered on those keys.
		ClearMems();
	}
	#region key value definitions

	/// <summary>
	/// 关卡分值
	/// </summary>
	public const string OG_SCORE = "og_score";
	/// <summary>
	/// 关卡最高到达分值
	/// </summary>
	public const string OG_SCORE_MAX = "og_score_max";
	/// <summary>
	/// 关卡已用时间
	/// </summary>
	public const string OG_TIME_USED = "og_time_used";
	/// <summary>
	/// 关卡剩余时间
	/// </summary>
	public const string OG_TIME_LEFT = "og_time_left";
	/// <summary>
	/// 剩余球数
	/// </summary>
	public const string OG_BALL_LEFT = "og_ball_left";
	/// <summary>
	/// 已使用球数
	/// </summary>
	public const string OG_BALL_USED = "og_ball_used";
	/// <summary>
	/// 连击数
	/// </summary>
	public const string OG_ENDLESS_COMBO = "og_endless_combo";
	/// <summary>
	/// 触发器 必须含有 stage id
	/// </summary>
	public const string OG_TRIGGER = "og_trigger";
	/// <summary>
	/// 触发器开关 必须含有 stage id
	/// </summary>
	public const string OG_TOGGLE = "og_toggle";
	/// <summary>
	/// 触发器已触发的条件ID 必须含有 stage id
	/// </summary>
	public const string OG_TRIGGER_IDS = "og_trigger_ids";
	/// <summary>
	/// 登录
	/// </summary>
	public const string CONTINUOUS_LOG = "continuous_log";
	/// <summary>
	/// 击中红色环
	/// </summary>
	public const string HS_BULLS = "hs_bulls";
	/// <summary>
	/// 快速赛获胜
	/// </summary>
	public const string QUICKPLAY_WIN = "quickplay_win";
	/// <summary>
	        /// 闯关赛 年初存
	        /// </summary>
	        public const string STAGE_PASS = "stage_pass";
	/// <summary>
	        /// 单次游总三弯60 年初存
	        /// </summary>
	        public const string TIRPLE60_HIT = "tirple60_hit";
	/// <summary>
	        /// 飞镖位置2
	        /// </summary>
	        public const string DARTS_NUMBER = "darts_number";
	/// <summary>
	/// 镖盘
	/// </summary>
	public const string BOARD_NUMBER = "board_number";
	/// <summary>
	        /// 高尔夫模式
	        /// </summary>
	        public const string MODE_GOLF = "mode_golf";
	/// <summary>
	/// Key for the mode_snooker flag, seeded as false and stored as int 0 or 1.
	/// </summary>
	public const string MODE_SNOOKER = "mode_snooker";
	/// <summary>
	        /// 飞镖 掷出180数 
	        /// </summary>
	        public const string GET_180 = "get_180";
	/// <summary>
	        /// 每日登录奖励活动
	        /// </summary>
	        public const string LASTLOGYEAR = "lastlogyear";
	/// <summary>
	/// 每日登陆奖励
	/// </summary>
	public const string LASTLOGDAY = "lastlogday";
	/// <summary>
	/// 操作模式
	/// </summary>
	public const string OPERMODE = "opermode";
	/// <summary>
	/// 开启音效
	/// </summary>
	public const string SOUNDON = "soundon";
	/// <summary>
	/// 开启音乐
	/// </summary>
	public const string MUSICON = "musicon";
	/// <summary>
	/// 开启信息接受
	/// </summary>
	public const string NOTIFICATIONON = "notificationon";
	/// <summary>
	/// 领取免费飞镖
	/// </summary>
	public const string LASTGOTYEAR = "lastgotyear";
	/// <summary>
	/// 飞镖时间
	/// </summary>
	public const string LASTGOTDAY = "lastgotday";
	/// <summary>
	/// 飞镖状态
	/// </summary>
	public const string DAY2DARTGOT = "day2dartgot";
	/// <summary>
	/// 获得飞盘状态
	/// </summary>
	public const string DAY7BOARDGOT = "day7boardgot";
	/// <summary>
	/// 金币数
	/// </summary>
	public const string COINS = "coins";
	/// <summary>
	        /// 当前飞镖
	        /// </summary>
	        public const string CURRENTDART = "currentdart";
	/// <summary>
	/// 当前HSBoard
	/// </summary>
	public const string CURRENTHSBOARD = "currenthsboard";
	/// <summary>
	/// 当前01board
	/// </summary>
	public const string CURRENT01BOARD = "current01board";
	/// <summary>
	/// 出局类型
	/// </summary>
	public const string OUT_CASH_TYPE = "out_cash_type";
	/// <summary>
	/// 游戏局数
	/// </summary>
	public const string COUNT = "count";
	/// <summary>
	/// 消费的钱的类型
	/// </summary>
	public const string CONSUME_CASH_TYPE = "consume_cash_type";
	/// <summary>
	/// 物品购买钱的类型
	/// </summary>
	public const string PURCHASE_CASH_TYPE = "purchase_cash_type";
	/// <summary>
	/// Key seeded with the string default and read and written through dollars_type.
	/// </summary>
	public const string DOLLARS_TYPE = "dollars_type";
	/// <summary>
	/// 打开商店的方式
	/// </summary>
	public const string OPEN_CASHSHOP_TYPE = "open_cashshop_type";
	/// <summary>
	/// 过场动画类型
	/// </summary>
	public const string TUTORIAL_TYPE = "tutorial_type";
	/// <summary>
	        /// 每日任务
	        /// </summary>
	        public const string DAILY_DAY = "daily_day";
	/// <summary>
	        /// 快速赛次数
	        /// </summary>
	        public const string QUICKPLAY_TIMES = "quickplay_times";
	/// <summary>
	/// 闯关赛次数
	/// </summary>
	public const string STAGE_TIMES = "stage_times";
	/// <summary>
	/// 关卡等级
	/// </summary>
	public const string LEVEL_ID = "level_id";
	/// <summary>
	/// 平滑动作次数
	/// </summary>
	public const string SLIDING_NUM = "sliding_num";
	/// <summary>
	/// 点击投掷次数
	/// </summary>
	public const string CLICKING_NUM = "clicking_num";
	/// <summary>
	/// 首次真钱购买数量
	/// </summary>
	public const string FIRST_LTO_NUM = "first_lto_num";
	/// <summary>
	/// These four keys follow FIRST_LTO_NUM: int counters seeded at 0 and exposed by the properties
	/// of the same names.
	/// </summary>
	public const string SECOND_LTO_NUM = "second_lto_num";
	public const string THIRD_LTO_NUM = "third_lto_num";
	public const string FOURTH_LTO_NUM = "fourth_lto_num";
	public const string FIFTH_LTO_NUM = "fifth_lto_num";
	/// <summary>
	/// 高尔夫
	/// </summary>
	public const string GOLF_PURCHASED_NUM = "golf_purchased_num";
	/// <summary>
	/// 台球
	/// </summary>
	public const string SNOOKER_PURCHASED_NUM = "snooker_purchased_num";
	/// <summary>
	/// The keys from here to FIRST_LOG_DAY are PlayerPrefs-backed: QUICKPLAY_TYPE as a string,
	/// TUTORIAL_OVER as a bool and the rest as ints.
	/// </summary>
	public const string QUICKPLAY_TYPE = "quickplay_type";
	public const string RATE_NUM = "rate_num";
	public const string RATEBACK_NUM = "rateback_num";
	public const string TUTORIAL_OVER = "tutorial_over";
	public const string SPECIAL_SUM = "special_sum";
	public const string FIRST_LOG_DAY = "first_log_day";
	/// <summary>
	/// 获得免费飞镖的时间
	/// </summary>
	public const string GOT_FREE_DART_DAY = "got_free_dart_day";
	/// <summary>
	/// 获得免费镖盘的时间
	/// </summary>
	public const string GOT_FREE_BOARD_DAY = "got_free_board_day";
	/// <summary>
	/// 01的快速赛
	/// </summary>
	public const string QUICK_01_STEP = "quick_01_step";
	/// <summary>
	        /// 討死赛 完成步数
	        /// </summary>
	        public const string QUICK_HS_STEP = "quick_hs_step";
	/// <summary>
	        /// 01快速赛胜局
	        /// </summary>
	        public const string QUICK_01_WIN = "quick_01_win";
	/// <summary>
	        /// 讨死赛胜局
	        /// </summary>
	        public const string QUICK_HS_WIN = "quick_hs_win";
	/// <summary>
	/// 闯关当天通关标记位
	/// </summary>
	public const string TOADY_STAGE_TAGS = "toady_stage_tags";
	/// <summary>
	/// 不再显示广告
	/// </summary>
	public const string AD_FREE = "ad_free";
	/// <summary>
	        /// 总计获胜局
	        /// </summary>
	        public const string WIN_SUM = "win_sum";
	/// <summary>
	        /// 是否有推广记录
	        /// </summary>
	        public const string MORE_GAME_PRESSED = "more_game_pressed";
	/// <summary>
	        /// 、最后登录时间
	        /// </summary>
	        public const string LAST_LOG_TIME = "last_log_time";
	/// <summary>
	/// 最后特殊包显示时间
	/// </summary>
	public const string LAST_SPECIAL_SHOW_TIME = "last_special_show_time";
	/// <summary>
	        /// 最有显示的位置
	        /// </summary>
	        public const string LAST_SPECIAL_SHOW_INDEX = "last_special_show_index";
	/// <summary>
	/// 快速赛胜利局数计数
	/// </summary>
	public const string QUICK_WIN_COUNT = "quick_win_count";
	/// <summary>
	/// 01的ai判定基数
	/// </summary>
	public const string AI_OFFSET_BASE_01 = "ai_offset_base_01";
	/// <summary>
	        /// 慈善赛关卡判定基数
	        /// </summary>
	        public const string AI_OFFSET_BASE_CIRCLE = "ai_offset_base_circle";
	/// <summary>
	        /// 台球判定基数
	        /// </summary>
	        public const string AI_OFFSET_BASE_SNOOKER = "ai_offset_base_snooker";
	/// <summary>
	        /// 快速赛高尔夫判定基数
	        /// </summary>
	        public const string AI_OFFSET_BASE_GOLF = "ai_offset_base_golf";
	/// <summary>
	        /// 互动赛AI
	        /// </summary>
	        public const string AI_LEVEL = "ai_level";
	/// <summary>
	/// Int keys whose seeds and getter defaults are 4 and 8 respectively.
	/// </summary>
	public const string QUICK_1_TO_2 = "quick_1_to_2";
	public const string QUICK_2_TO_3 = "quick_2_to_3";
	/// <summary>
	/// 闯关赛单次判定过关
	/// </summary>
	public const string STAGE_PRESSED = "stage_pressed";
	/// <summary>
	/// 设置界面
	/// </summary>
	public const string SETTING_PRESSED = "setting_pressed";
	/// <summary>
	        /// 设置界面选择模式
	        /// </summary>
	        public const string SETTING_MODE_PRESSED = "setting_mode_pressed";
	/// <summary>
	/// 是否点过详情
	/// </summary>
	public const string DETAIL_PRESSED = "detail_pressed";
	/// <summary>
	        /// 快速赛教学是否展示
	        /// </summary>
	        public const string X01_TUTORAIL_PLAYED = "x01_tutorail_played";
	/// <summary>
	        /// 锦标赛
	        /// </summary>
	        public const string TROUNAMENT = "trounament";
	/// <summary>
	        /// 第一次消费
	        /// </summary>
	        public const string CASH_CONSUMED = "cash_consumed";
	/// <summary>
	        /// 第一次购买
	        /// </summary>
	        public const string CASH_PURCHASED = "cash_purchased";
	/// <summary>
	/// 界面
	/// </summary>
	public const string CLASSIC_PRESSED = "classic_pressed";
	/// <summary>
	/// 锦标赛
	/// </summary>
	public const string TOURNAMENT_PRESSED = "tournament_pressed";
	/// <summary>
	        /// 双人页面
	        /// </summary>
	        public const string TWO_PLAYERS_PRESSED = "two_players_pressed";
	#endregion
	/// <summary>
	/// 关卡分值
	/// </summary>
	public int og_score
	{
		// Memory-backed: GetKv with default 0 stores 0 on a miss, so merely reading creates the
		// entry in the int dictionary. Nothing here touches PlayerPrefs, so the value lasts only
		// as long as this instance.
		get { return GetKv(OG_SCORE, 0); } 
		// SetKv infers T as int from value, so the entry lands in the same int dictionary the
		// getter reads and int listeners on OG_SCORE are notified.
		set { SetKv(OG_SCORE, value); }
	}

	/// <summary>
	/// 关卡最高到达分值
	/// </summary>
	public int og_score_max
	{
		get { return GetKv(OG_SCORE_MAX, 0); } 
		set { SetKv(OG_SCORE_MAX, value); }
	}

	/// <summary>
	/// 关卡已用时间
	/// </summary>
	public int og_time_used
	{
		get { return GetKv(OG_TIME_USED, 0); } 
		set { SetKv(OG_TIME_USED, value); }
	}

	/// <summary>
	/// 关卡剩余时间
	/// </summary>
	public int og_time_left
	{
		get { return GetKv(OG_TIME_LEFT, 0); } 
		set { SetKv(OG_TIME_LEFT, value); }
	}

	/// <summary>
	/// 剩余球数
	/// </summary>
	public int og_ball_left
	{
		get { return GetKv(OG_BALL_LEFT, 0); } 
		set { SetKv(OG_BALL_LEFT, value); }
	}

	/// <summary>
	/// 已使用球数
	/// </summary>
	public int og_ball_used
	{
		get { return GetKv(OG_BALL_USED, 0); } 
		set { SetKv(OG_BALL_USED, value); }
	}

	/// <summary>
	/// 连击数
	/// </summary>
	public int og_endless_combo
	{
		get { return GetKv(OG_ENDLESS_COMBO, 0); } 
		set { SetKv(OG_ENDLESS_COMBO, value); }
	}

	/// <summary>
	/// 触发器 必须含有 stage id
	/// </summary>
	public string og_trigger
	{
		// PlayerPrefs-backed string; the default matches the constructor seed and is returned only
		// when PlayerPrefs has no entry for the key.
		get	{ return GetKvPref(OG_TRIGGER, "0.0"); }
		set	{ SetKvPref(OG_TRIGGER, value); }
	}

	/// <summary>
	/// 触发器开关 必须含有 stage id
	/// </summary>
	public string og_toggle
	{
		get	{ return GetKvPref(OG_TOGGLE, "0.0"); }
		set	{ SetKvPref(OG_TOGGLE, value); }
	}

	/// <summary>
	/// 触发器已触发的条件ID 必须含有 stage id
	/// </summary>
	public string og_trigger_ids
	{
		get	{ return GetKvPref(OG_TRIGGER_IDS, "0.0"); }
		set	{ SetKvPref(OG_TRIGGER_IDS, value); }
	}

	/// <summary>
	/// 登录
	/// </summary>
	public int continuous_log
	{
		// Read with PlayerPrefs.GetInt and 0 as fallback; the setter writes through SetInt and
		// notifies int listeners with the old and new values.
		get	{ return GetKvPref(CONTINUOUS_LOG, 0); }
		set	{ SetKvPref(CONTINUOUS_LOG, value); }
	}

	/// <summary>
	/// 击中红色环
	/// </summary>
	public int hs_bulls
	{
		get	{ return GetKvPref(HS_BULLS, 0); }
		set	{ SetKvPref(HS_BULLS, value); }
	}

	/// <summary>
	/// 快速赛获胜
	/// </summary>
	public int quickplay_win
	{
		get	{ return GetKvPref(QUICKPLAY_WIN, 0); }
		set	{ SetKvPref(QUICKPLAY_WIN, value); }
	}

		/// <summary>
		/// 闯关赛 年初存
		/// </summary>
		public int stage_pass
	{
		get	{ return GetKvPref(STAGE_PASS, 0); }
		set	{ SetKvPref(STAGE_PASS, value); }
	}

		/// <summary>
		/// 单次游总三弯60 年初存
		/// </summary>
		public int tirple60_hit
	{
		get	{ return GetKvPref(TIRPLE60_HIT, 0); }
		set	{ SetKvPref(TIRPLE60_HIT, value); }
	}

		/// <summary>
		/// 飞镖位置2
		/// </summary>
		public int darts_number
	{
		get	{ return GetKvPref(DARTS_NUMBER, 0); }
		set	{ SetKvPref(DARTS_NUMBER, value); }
	}

	/// <summary>
	/// 镖盘
	/// </summary>
	public int board_number
	{
		get	{ return GetKvPref(BOARD_NUMBER, 0); }
		set	{ SetKvPref(BOARD_NUMBER, value); }
	}

		/// <summary>
		/// 高尔夫模式
		/// </summary>
		public bool mode_golf
	{
		// A bool over an int: the defaulted GetKvPref converts the stored int with
		// Convert.ChangeType, so any non-zero value, such as 2, reads as true.
		get	{ return GetKvPref(MODE_GOLF, false); }
		set	{ SetKvPref(MODE_GOLF, value); }
	}

	public bool mode_snooker
	{
		get	{ return GetKvPref(MODE_SNOOKER, false); }
		set	{ SetKvPref(MODE_SNOOKER, value); }
	}

		/// <summary>
		/// 飞镖 掷出180数 
		/// </summary>
		public int get_180
	{
		get	{ return GetKvPref(GET_180, 0); }
		set	{ SetKvPref(GET_180, value); }
	}

		/// <summary>
		/// 每日登录奖励活动
		/// </summary>
		public int lastlogyear
	{
		get	{ return GetKvPref(LASTLOGYEAR, 0); }
		set	{ SetKvPref(LASTLOGYEAR, value); }
	}

	/// <summary>
	/// 每日登陆奖励
	/// </summary>
	public int lastlogday
	{
		get	{ return GetKvPref(LASTLOGDAY, 0); }
		set	{ SetKvPref(LASTLOGDAY, value); }
	}

	/// <summary>
	/// 操作模式
	/// </summary>
	public int opermode
	{
		get	{ return GetKvPref(OPERMODE, 0); }
		set	{ SetKvPref(OPERMODE, value); }
	}

	/// <summary>
	/// 开启音效
	/// </summary>
	public bool soundon
	{
		// When the key is missing, the true default becomes 1 for GetInt, and that 1 converts back
		// to true.
		get	{ return GetKvPref(SOUNDON, true); }
		set	{ SetKvPref(SOUNDON, value); }
	}

	/// <summary>
	/// 开启音乐
	/// </summary>
	public bool musicon
	{
		get	{ return GetKvPref(MUSICON, true); }
		set	{ SetKvPref(MUSICON, value); }
	}

	/// <summary>
	/// 开启信息接受
	/// </summary>
	public bool notificationon
	{
		get	{ return GetKvPref(NOTIFICATIONON, true); }
		set	{ SetKvPref(NOTIFICATIONON, value); }
	}

	/// <summary>
	/// 领取免费飞镖
	/// </summary>
	public int lastgotyear
	{
		get	{ return GetKvPref(LASTGOTYEAR, 0); }
		set	{ SetKvPref(LASTGOTYEAR, value); }
	}

	/// <summary>
	/// 飞镖时间
	/// </summary>
	public int lastgotday
	{
		get	{ return GetKvPref(LASTGOTDAY, 0); }
		set	{ SetKvPref(LASTGOTDAY, value); }
	}

	/// <summary>
	/// 飞镖状态
	/// </summary>
	public bool day2dartgot
	{
		get	{ return GetKvPref(DAY2DARTGOT, false); }
		set	{ SetKvPref(DAY2DARTGOT, value); }
	}

	/// <summary>
	/// 获得飞盘状态
	/// </summary>
	public bool day7boardgot
	{
		get	{ return GetKvPref(DAY7BOARDGOT, false); }
		set	{ SetKvPref(DAY7BOARDGOT, value); }
	}

	/// <summary>
	/// 金币数
	/// </summary>
	public int coins
	{
		// The coin total lives in PlayerPrefs as a plain int. Writes through the setter fire
		// listeners with the previous and new totals, e.g. 120 and 170 after adding 50.
		get	{ return GetKvPref(COINS, 0); }
		set	{ SetKvPref(COINS, value); }
	}

		/// <summary>
		/// 当前飞镖
		/// </summary>
		public string currentdart
	{
		// The default item name matches the constructor seed; any string set here is saved as
		// given through SetString.
		get	{ return GetKvPref(CURRENTDART, "Dart_01"); }
		set	{ SetKvPref(CURRENTDART, value); }
	}

	/// <summary>
	/// 当前HSBoard
	/// </summary>
	public string currenthsboard
	{
		get	{ return GetKvPref(CURRENTHSBOARD, "Board_02"); }
		set	{ SetKvPref(CURRENTHSBOARD, value); }
	}

	/// <summary>
	/// 当前01board
	/// </summary>
	public string current01board
	{
		get	{ return GetKvPref(CURRENT01BOARD, "Board_01"); }
		set	{ SetKvPref(CURRENT01BOARD, value); }
	}

	/// <summary>
	/// 出局类型
	/// </summary>
	public string out_cash_type
	{
		get	{ return GetKvPref(OUT_CASH_TYPE, "0.0"); }
		set	{ SetKvPref(OUT_CASH_TYPE, value); }
	}

	/// <summary>
	/// 游戏局数
	/// </summary>
	public int count
	{
		get	{ return GetKvPref(COUNT, 0); }
		set	{ SetKvPref(COUNT, value); }
	}

	/// <summary>
	/// 消费的钱的类型
	/// </summary>
	public string consume_cash_type
	{
		// The cash type strings default to the same value as their seed and are saved verbatim.
		get	{ return GetKvPref(CONSUME_CASH_TYPE, "0.0"); }
		set	{ SetKvPref(CONSUME_CASH_TYPE, value); }
	}

	/// <summary>
	/// 物品购买钱的类型
	/// </summary>
	public string purchase_cash_type
	{
		get	{ return GetKvPref(PURCHASE_CASH_TYPE, "0.0"); }
		set	{ SetKvPref(PURCHASE_CASH_TYPE, value); }
	}

	public string dollars_type
	{
		get	{ return GetKvPref(DOLLARS_TYPE, "0.0"); }
		set	{ SetKvPref(DOLLARS_TYPE, value); }
	}

	/// <summary>
	/// 打开商店的方式
	/// </summary>
	public string open_cashshop_type
	{
		get	{ return GetKvPref(OPEN_CASHSHOP_TYPE, "0.0"); }
		set	{ SetKvPref(OPEN_CASHSHOP_TYPE, value); }
	}

	/// <summary>
	/// 过场动画类型
	/// </summary>
	public string tutorial_type
	{
		get	{ return GetKvPref(TUTORIAL_TYPE, "0.0"); }
		set	{ SetKvPref(TUTORIAL_TYPE, value); }
	}

		/// <summary>
		/// 每日任务
		/// </summary>
		public int daily_day
	{
		get	{ return GetKvPref(DAILY_DAY, 0); }
		set	{ SetKvPref(DAILY_DAY, value); }
	}

		/// <summary>
		/// 快速赛次数
		/// </summary>
		public string quickplay_times
	{
		get	{ return GetKvPref(QUICKPLAY_TIMES, "0.0"); }
		set	{ SetKvPref(QUICKPLAY_TIMES, value); }
	}

	/// <summary>
	/// 闯关赛次数
	/// </summary>
	public string stage_times
	{
		get	{ return GetKvPref(STAGE_TIMES, "0.0"); }
		set	{ SetKvPref(STAGE_TIMES, value); }
	}

	/// <summary>
	/// 关卡等级
	/// </summary>
	public string level_id
	{
		get	{ return GetKvPref(LEVEL_ID, "0.0"); }
		set	{ SetKvPref(LEVEL_ID, value); }
	}

	/// <summary>
	/// 平滑动作次数
	/// </summary>
	public int sliding_num
	{
		get	{ return GetKvPref(SLIDING_NUM, 0); }
		set	{ SetKvPref(SLIDING_NUM, value); }
	}

	/// <summary>
	/// 点击投掷次数
	/// </summary>
	public int clicking_num
	{
		get	{ return GetKvPref(CLICKING_NUM, 0); }
		set	{ SetKvPref(CLICKING_NUM, value); }
	}

	/// <summary>
	/// 首次真钱购买数量
	/// </summary>
	public int first_lto_num
	{
		get	{ return GetKvPref(FIRST_LTO_NUM, 0); }
		set	{ SetKvPref(FIRST_LTO_NUM, value); }
	}

	public int second_lto_num
	{
		get	{ return GetKvPref(SECOND_LTO_NUM, 0); }
		set	{ SetKvPref(SECOND_LTO_NUM, value); }
	}

	public int third_lto_num
	{
		get	{ return GetKvPref(THIRD_LTO_NUM, 0); }
		set	{ SetKvPref(THIRD_LTO_NUM, value); }
	}

	public int fourth_lto_num
	{
		get	{ return GetKvPref(FOURTH_LTO_NUM, 0); }
		set	{ SetKvPref(FOURTH_LTO_NUM, value); }
	}

	public int fifth_lto_num
	{
		get	{ return GetKvPref(FIFTH_LTO_NUM, 0); }
		set	{ SetKvPref(FIFTH_LTO_NUM, value); }
	}

	/// <summary>
	/// 高尔夫
	/// </summary>
	public int golf_purchased_num
	{
		get	{ return GetKvPref(GOLF_PURCHASED_NUM, 0); }
		set	{ SetKvPref(GOLF_PURCHASED_NUM, value); }
	}

	/// <summary>
	/// 台球
	/// </summary>
	public int snooker_purchased_num
	{
		get	{ return GetKvPref(SNOOKER_PURCHASED_NUM, 0); }
		set	{ SetKvPref(SNOOKER_PURCHASED_NUM, value); }
	}

	public string quickplay_type
	{
		get	{ return GetKvPref(QUICKPLAY_TYPE, "0.0"); }
		set	{ SetKvPref(QUICKPLAY_TYPE, value); }
	}

	public int rate_num
	{
		get	{ return GetKvPref(RATE_NUM, 0); }
		set	{ SetKvPref(RATE_NUM, value); }
	}

	public int rateback_num
	{
		get	{ return GetKvPref(RATEBACK_NUM, 0); }
		set	{ SetKvPref(RATEBACK_NUM, value); }
	}

	public bool tutorial_over
	{
		get	{ return GetKvPref(TUTORIAL_OVER, false); }
		set	{ SetKvPref(TUTORIAL_OVER, value); }
	}

	public int special_sum
	{
		get	{ return GetKvPref(SPECIAL_SUM, 0); }
		set	{ SetKvPref(SPECIAL_SUM, value); }
	}

	public int first_log_day
	{
		get	{ return GetKvPref(FIRST_LOG_DAY, 0); }
		set	{ SetKvPref(FIRST_LOG_DAY, value); }
	}

	/// <summary>
	/// 获得免费飞镖的时间
	/// </summary>
	public int got_free_dart_day
	{
		get	{ return GetKvPref(GOT_FREE_DART_DAY, 0); }
		set	{ SetKvPref(GOT_FREE_DART_DAY, value); }
	}

	/// <summary>
	/// 获得免费镖盘的时间
	/// </summary>
	public int got_free_board_day
	{
		get	{ return GetKvPref(GOT_FREE_BOARD_DAY, 0); }
		set	{ SetKvPref(GOT_FREE_BOARD_DAY, value); }
	}

	/// <summary>
	/// 01的快速赛
	/// </summary>
	public int quick_01_step
	{
		get	{ return GetKvPref(QUICK_01_STEP, 0); }
		set	{ SetKvPref(QUICK_01_STEP, value); }
	}

		/// <summary>
		/// 討死赛 完成步数
		/// </summary>
		public int quick_hs_step
	{
		get	{ return GetKvPref(QUICK_HS_STEP, 0); }
		set	{ SetKvPref(QUICK_HS_STEP, value); }
	}

		/// <summary>
		/// 01快速赛胜局
		/// </summary>
		public int quick_01_win
	{
		get	{ return GetKvPref(QUICK_01_WIN, 0); }
		set	{ SetKvPref(QUICK_01_WIN, value); }
	}

		/// <summary>
		/// 讨死赛胜局
		/// </summary>
		public int quick_hs_win
	{
		get	{ return GetKvPref(QUICK_HS_WIN, 0); }
		set	{ SetKvPref(QUICK_HS_WIN, value); }
	}

	/// <summary>
	/// 闯关当天通关标记位
	/// </summary>
	public string toady_stage_tags
	{
		// The default duplicates the constructor seed; keep the two literal strings identical.
		get	{ return GetKvPref(TOADY_STAGE_TAGS, "AAAAAAAAAAAAAAAAAAAAAAAAAA"); }
		set	{ SetKvPref(TOADY_STAGE_TAGS, value); }
	}

	/// <summary>
	/// 不再显示广告
	/// </summary>
	public bool ad_free
	{
		get	{ return GetKvPref(AD_FREE, false); }
		set	{ SetKvPref(AD_FREE, value); }
	}

		/// <summary>
		/// 总计获胜局
		/// </summary>
		public int win_sum
	{
		get	{ return GetKvPref(WIN_SUM, 0); }
		set	{ SetKvPref(WIN_SUM, value); }
	}

		/// <summary>
		/// 是否有推广记录
		/// </summary>
		public bool more_game_pressed
	{
		get	{ return GetKvPref(MORE_GAME_PRESSED, false); }
		set	{ SetKvPref(MORE_GAME_PRESSED, value); }
	}

		/// <summary>
		/// 、最后登录时间
		/// </summary>
		public string last_log_time
	{
		get	{ return GetKvPref(LAST_LOG_TIME, "0.0"); }
		set	{ SetKvPref(LAST_LOG_TIME, value); }
	}

	/// <summary>
	/// 最后特殊包显示时间
	/// </summary>
	public string last_special_show_time
	{
		get	{ return GetKvPref(LAST_SPECIAL_SHOW_TIME, "0.0"); }
		set	{ SetKvPref(LAST_SPECIAL_SHOW_TIME, value); }
	}

		/// <summary>
		/// 最有显示的位置
		/// </summary>
		public int last_special_show_index
	{
		// Default 1, as in the constructor, unlike the 0 used by the other int properties.
		get	{ return GetKvPref(LAST_SPECIAL_SHOW_INDEX, 1); }
		set	{ SetKvPref(LAST_SPECIAL_SHOW_INDEX, value); }
	}

	/// <summary>
	/// 快速赛胜利局数计数
	/// </summary>
	public string quick_win_count
	{
		get	{ return GetKvPref(QUICK_WIN_COUNT, "0000000000"); }
		set	{ SetKvPref(QUICK_WIN_COUNT, value); }
	}

	/// <summary>
	/// 01的ai判定基数
	/// </summary>
	public float ai_offset_base_01
	{
		// Float stored through SetFloat and read with GetFloat; the default matches the
		// constructor seed for this key.
		get	{ return GetKvPref(AI_OFFSET_BASE_01, 0.012f); }
		set	{ SetKvPref(AI_OFFSET_BASE_01, value); }
	}

		/// <summary>
		/// 慈善赛关卡判定基数
		/// </summary>
		public float ai_offset_base_circle
	{
		get	{ return GetKvPref(AI_OFFSET_BASE_CIRCLE, 0.02f); }
		set	{ SetKvPref(AI_OFFSET_BASE_CIRCLE, value); }
	}

		/// <summary>
		/// 台球判定基数
		/// </summary>
		public float ai_offset_base_snooker
	{
		get	{ return GetKvPref(AI_OFFSET_BASE_SNOOKER, 0.006f); }
		set	{ SetKvPref(AI_OFFSET_BASE_SNOOKER, value); }
	}

		/// <summary>
		/// 快速赛高尔夫判定基数
		/// </summary>
		public float ai_offset_base_golf
	{
		get	{ return GetKvPref(AI_OFFSET_BASE_GOLF, 0.012f); }
		set	{ SetKvPref(AI_OFFSET_BASE_GOLF, value); }
	}

		/// <summary>
		/// 互动赛AI
		/// </summary>
		public string ai_level
	{
		get	{ return GetKvPref(AI_LEVEL, "111111111111"); }
		set	{ SetKvPref(AI_LEVEL, value); }
	}

	public int quick_1_to_2
	{
		get	{ return GetKvPref(QUICK_1_TO_2, 4); }
		set	{ SetKvPref(QUICK_1_TO_2, value); }
	}

	public int quick_2_to_3
	{
		get	{ return GetKvPref(QUICK_2_TO_3, 8); }
		set	{ SetKvPref(QUICK_2_TO_3, value); }
	}

	/// <summary>
	/// 闯关赛单次判定过关
	/// </summary>
	public bool stage_pressed
	{
		get	{ return GetKvPref(STAGE_PRESSED, false); }
		set	{ SetKvPref(STAGE_PRESSED, value); }
	}

	/// <summary>
	/// 设置界面
	/// </summary>
	public bool setting_pressed
	{
		get	{ return GetKvPref(SETTING_PRESSED, false); }
		set	{ SetKvPref(SETTING_PRESSED, value); }
	}

		/// <summary>
		/// 设置界面选择模式
		/// </summary>
		public bool setting_mode_pressed
	{
		get	{ return GetKvPref(SETTING_MODE_PRESSED, false); }
		set	{ SetKvPref(SETTING_MODE_PRESSED, value); }
	}

	/// <summary>
	/// 是否点过详情
	/// </summary>
	public bool detail_pressed
	{
		get	{ return GetKvPref(DETAIL_PRESSED, false); }
		set	{ SetKvPref(DETAIL_PRESSED, value); }
	}

		/// <summary>
		/// 快速赛教学是否展示
		/// </summary>
		public int x01_tutorail_played
	{
		// Int-backed, unlike the bool flags around it; 0 is its initial value.
		get	{ return GetKvPref(X01_TUTORAIL_PLAYED, 0); }
		set	{ SetKvPref(X01_TUTORAIL_PLAYED, value); }
	}

		/// <summary>
		/// 锦标赛
		/// </summary>
		public string trounament
	{
		get	{ return GetKvPref(TROUNAMENT, "0.0"); }
		set	{ SetKvPref(TROUNAMENT, value); }
	}

		/// <summary>
		/// 第一次消费
		/// </summary>
		public bool cash_consumed
	{
		get	{ return GetKvPref(CASH_CONSUMED, false); }
		set	{ SetKvPref(CASH_CONSUMED, value); }
	}

		/// <summary>
		/// 第一次购买
		/// </summary>
		public bool cash_purchased
	{
		get	{ return GetKvPref(CASH_PURCHASED, false); }
		set	{ SetKvPref(CASH_PURCHASED, value); }
	}

	/// <summary>
	/// 界面
	/// </summary>
	public bool classic_pressed
	{
		get	{ return GetKvPref(CLASSIC_PRESSED, false); }
		set	{ SetKvPref(CLASSIC_PRESSED, value); }
	}

	/// <summary>
	/// 锦标赛
	/// </summary>
	public bool tournament_pressed
	{
		get	{ return GetKvPref(TOURNAMENT_PRESSED, false); }
		set	{ SetKvPref(TOURNAMENT_PRESSED, value); }
	}

		/// <summary>
		/// 双人页面
		/// </summary>
		public bool two_players_pressed
	{
		get	{ return GetKvPref(TWO_PLAYERS_PRESSED, false); }
		set	{ SetKvPref(TWO_PLAYERS_PRESSED, value); }
	}

	/// <summary>
	/// Resets only the seven memory-backed round values to 0 and leaves PlayerPrefs untouched. Each
	/// reset is a full SetKv, so listeners on those keys receive the previous value and 0.
	/// </summary>
	public void ClearMems()
	{
		SetKv(OG_SCORE, 0);
		SetKv(OG_SCORE_MAX, 0);
		SetKv(OG_TIME_USED, 0);
		SetKv(OG_TIME_LEFT, 0);
		SetKv(OG_BALL_LEFT, 0);
		SetKv(OG_BALL_USED, 0);
		SetKv(OG_ENDLESS_COMBO, 0);
	}

	/// <summary>
	/// Maps a key of any type to a delegate for Ask. Keys compare by boxed equality, so int 5 and
	/// long 5 are different keys.
	/// </summary>
	protected Hashtable anwserFuncs = new Hashtable();

	#region key values

	/// <summary>
	/// 存放不同类型的KvDict
	/// </summary>
	protected Hashtable kvDictTable = new Hashtable();

	/// <summary>
	/// 获取键值对
	/// 获取内存键值对
	/// 可以获取 int float bool string 类型
	/// </summary>
	public Dictionary<string, T> GetDict<T>()
	{
		// Keeps one Dictionary<string,T> per value type, keyed in kvDictTable by typeof(T) and
		// created on first request. The same key string can therefore hold an int and a string at
		// once in separate dictionaries: SetKv("a", 1) followed by SetKv("a", "x") leaves both,
		// and GetValue's probe order decides which one it sees.
		Dictionary<string, T> dict = null;

		if(kvDictTable.ContainsKey(typeof(T)))
		{
			// Entries added below pair typeof(T) with a Dictionary<string,T>, so this cast matches
			// them.
			dict = (Dictionary<string, T>)kvDictTable[typeof(T)];
		}
		else
		{
			dict = new Dictionary<string, T>();
			kvDictTable.Add(typeof(T), dict);
		}

		return dict;
	}

	/// <summary>
	/// 只是用于获取T的类型, t不会用到
	/// </summary>
	public Dictionary<string, T> GetDict<T>(T t)
	{
		return GetDict<T>();
	}

	/// <summary>
	/// Unlike GetDict&lt;T&gt;, returns null and creates nothing when no value of that type has
	/// been stored or read yet.
	/// </summary>
	public IDictionary GetDict(Type type)
	{
		if(kvDictTable.ContainsKey(type))
		{
			return (IDictionary)kvDictTable[type];
		}
		return null;
	}
	
	/// <summary>
	/// 内存中的数据是否存在
	/// 可以获取 int float bool string 类型
	/// </summary>
	public bool ContainsKey<T>(string key)
	{
		// Has a side effect: GetDict<T> creates an empty dictionary for T if none exists. It
		// checks only the in-memory store, never PlayerPrefs.
		Dictionary<string, T> dict = GetDict<T>();
		return dict.ContainsKey(key);
	}

    /// <summary>
    /// Resolves a key to a getter in this order: a public property whose name equals the key, the
    /// cache, the in-memory int, float, bool and string dictionaries, then PlayerPrefs probes for
    /// int, float and string, with bool as the fallback. The constants' values equal the property
    /// names, so a key such as "coins" resolves to the property getter, which takes no arguments.
    /// Every other result is a GetKv&lt;T&gt;(string) or GetKvPref&lt;T&gt;(string) instance that
    /// needs the key passed in.
    /// </summary>
    public MethodInfo GetMethodInfo(string key)
    {
        MethodInfo mi = null;

        PropertyInfo pi = null;
        Type type = this.GetType();
        // The property check runs before the cache on every call, and a property hit is not
        // cached.
        pi = type.GetProperty(key);
        if (pi != null)
        {
            // A property getter reads whichever store that property is backed by, memory or
            // PlayerPrefs.
            mi = pi.GetGetMethod();
            return mi;
        }

        // Only GetKv/GetKvPref results are cached in methodInfoDict. Once cached, a key keeps its
        // resolved type even if it is later stored under another type.
        if (methodInfoDict.TryGetValue(key, out mi))
            return mi;

        if (ContainsKey<int>(key))
        {
            // Picks the GetKv overload whose only parameter is the string key and closes it over
            // int; the overload that also takes a default is not selected.
            MethodInfo gmi = this.GetType().GetMethod("GetKv", new Type[] { typeof(string) });
            mi = gmi.MakeGenericMethod(new Type[] { typeof(int) });
            methodInfoDict[key] = mi;
            return mi;
        }
        else if (ContainsKey<float>(key))
        {
            MethodInfo gmi = this.GetType().GetMethod("GetKv", new Type[] { typeof(string) });
            mi = gmi.MakeGenericMethod(new Type[] { typeof(float) });
            methodInfoDict[key] = mi;
            return mi;
        }
        else if (ContainsKey<bool>(key))
        {
            MethodInfo gmi = this.GetType().GetMethod("GetKv", new Type[] { typeof(string) });
            mi = gmi.MakeGenericMethod(new Type[] { typeof(bool) });
            methodInfoDict[key] = mi;
            return mi;
        }
        else if (ContainsKey<string>(key))
        {
            MethodInfo gmi = this.GetType().GetMethod("GetKv", new Type[] { typeof(string) });
            mi = gmi.MakeGenericMethod(new Type[] { typeof(string) });
            methodInfoDict[key] = mi;
            return mi;
        }

        // A sentinel is passed as the default, and any result other than the sentinel means an int
        // was read. Saved bools are written with SetInt, so a key holding false returns 0 here and
        // resolves as int. A stored int equal to -1234 cannot be told apart from a missing key and
        // falls through.
        int fakeIntValue = -1234;
        int iTest = GetKvPref(key, fakeIntValue);
        if (iTest != fakeIntValue)
        {
            MethodInfo gmi = this.GetType().GetMethod("GetKvPref", new Type[] { typeof(string) });
            mi = gmi.MakeGenericMethod(new Type[] { typeof(int) });
            methodInfoDict[key] = mi;
            return mi;
        }

        float fakeFloatValue = -1234.5677f;
        float fTest = GetKvPref(key, fakeFloatValue);
        // A stored 0.012 gives 0.012 - (-1234.5677), about 1234.58, which is above 0.1, so the key
        // resolves as float. A missing key returns the sentinel, giving a difference of 0. A
        // stored float at or below about -1234.47 also falls through.
        if (fTest - fakeFloatValue > 0.1f)
        {
            MethodInfo gmi = this.GetType().GetMethod("GetKvPref", new Type[] { typeof(string) });
            mi = gmi.MakeGenericMethod(new Type[] { typeof(float) });
            methodInfoDict[key] = mi;
            return mi;
        }

        string strTest = "justTestKey";
        string strTest2 = GetKvPref(key, strTest);
        // Same sentinel idea for strings: a key holding exactly "justTestKey" is not recognised as
        // a string.
        if (strTest2 != strTest)
        {
            MethodInfo gmi = this.GetType().GetMethod("GetKvPref", new Type[] { typeof(string) });
            mi = gmi.MakeGenericMethod(new Type[] { typeof(string) });
            methodInfoDict[key] = mi;
            return mi;
        }

        {
            // Reached by keys that match no earlier probe, including keys absent from both stores.
            // These resolve to GetKvPref<bool>, which reads false when the key is missing, and the
            // result is cached like the others.
            MethodInfo gmi = this.GetType().GetMethod("GetKvPref", new Type[] { typeof(string) });
            mi = gmi.MakeGenericMethod(new Type[] { typeof(bool) });
            methodInfoDict[key] = mi;
            return mi;
        }
    }

    /// <summary>
    /// Uses the same probe order as GetMethodInfo without the property check and returns a display
    /// string such as "GetKvPref&lt;int&gt;". Its cache, methodNameDict, is separate from
    /// methodInfoDict, so the two can settle on different types if the stores change between their
    /// first calls.
    /// </summary>
    public string GetMethodName(string key)
    {
        string methodName = string.Empty;
        // On a miss, TryGetValue sets methodName to null, so the string.Empty initial value never
        // reaches a return.
        if (methodNameDict.TryGetValue(key, out methodName))
            return methodName;

        if (this.ContainsKey<int>(key))
        {
            methodName = "GetKv<int>";
            methodNameDict[key] = methodName;
            return methodName;
        }
        else if (this.ContainsKey<float>(key))
        {
            methodName = "GetKv<float>";
            methodNameDict[key] = methodName;
            return methodName;
        }
        else if (this.ContainsKey<bool>(key))
        {
            methodName = "GetKv<bool>";
            methodNameDict[key] = methodName;
            return methodName;
        }
        else if (this.ContainsKey<string>(key))
        {
            methodName = "GetKv<string>";
            methodNameDict[key] = methodName;
            return methodName;
        }

        // These sentinel probes have the same edge cases as in GetMethodInfo: an int of exactly
        // -1234 or a very negative float is not recognised.
        int fakeIntValue = -1234;
        int iTest = this.GetKvPref(key, fakeIntValue);
        if (iTest != fakeIntValue)
        {
            methodName = "GetKvPref<int>";
            methodNameDict[key] = methodName;
            return methodName;
        }

        float fakeFloatValue = -1234.5677f;
        float fTest = this.GetKvPref(key, fakeFloatValue);
        if (fTest - fakeFloatValue > 0.1f)
        {
            methodName = "GetKvPref<float>";
            methodNameDict[key] = methodName;
            return methodName;
        }

        string strTest = "justTestKey";
        string strTest2 = this.GetKvPref(key, strTest);
        if (strTest2 != strTest)
        {
            methodName = "GetKvPref<string>";
            methodNameDict[key] = methodName;
            return methodName;
        }

        {
            methodName = "GetKvPref<bool>";
            methodNameDict[key] = methodName;
            return methodName;
        }
    }

    /// <summary>
    /// Per-key cache of GetMethodName results; nothing in this class clears it.
    /// </summary>
    protected Dictionary<string, string> methodNameDict = new Dictionary<string, string>();

    /// <summary>
    /// Cache for GetMethodInfo; property hits skip it.
    /// </summary>
    protected Dictionary<string, MethodInfo> methodInfoDict = new Dictionary<string, MethodInfo>();

    /// <summary>
    /// Cache for GetValue that maps a key to a delegate re-reading the value on each call, so the
    /// type is fixed once but the value stays current.
    /// </summary>
    protected Dictionary<string, Func<string, IComparable>> methodDict = new Dictionary<string, Func<string, IComparable>>();
    /// <summary>
    /// Returns the current value boxed as IComparable, using the same probe order as GetMethodName;
    /// the chosen lambda is cached, not the value. After construction, GetValue("coins") finds no
    /// in-memory entry of any type. The int probe then returns 0 instead of -1234, so k =&gt;
    /// GetKvPref&lt;int&gt;(k) is cached and 0 is returned boxed.
    /// </summary>
    public IComparable GetValue(string key)
    {
        Func<string, IComparable> action = null;
        IComparable value = null;

        if (methodDict.TryGetValue(key, out action))
        {
            value = action(key);
            return value;
        }

        // Memory probes run before PlayerPrefs ones, and each ContainsKey<T> creates an empty
        // dictionary for T, so after one full miss all four type dictionaries exist. A key read
        // once through GetKv<T> is already in that dictionary, because GetKv stores the default on
        // a miss, so it resolves here as memory-backed.
        if (ContainsKey<int>(key))
        {
            action = k => GetKv<int>(k);
            methodDict[key] = action;
            value = action(key);
            return value;
        }
        else if (ContainsKey<float>(key))
        {
            action = k => GetKv<float>(k);
            methodDict[key] = action;
            value = action(key);
            return value;
        }
        else if (ContainsKey<bool>(key))
        {
            action = k => GetKv<bool>(k);
            methodDict[key] = action;
            value = action(key);
            return value;
        }
        else if (ContainsKey<string>(key))
        {
            action = k => GetKv<string>(k);
            methodDict[key] = action;
            value = action(key);
            return value;
        }

        int fakeIntValue = -1234;
        int iTest = GetKvPref(key, fakeIntValue);
        if (iTest != fakeIntValue)
        {
            action = k => GetKvPref<int>(k);
            methodDict[key] = action;
            value = action(key);
            return value;
        }

        float fakeFloatValue = -1234.5677f;
        float fTest = GetKvPref(key, fakeFloatValue);
        if (fTest - fakeFloatValue > 0.1f)
        {
            action = k => GetKvPref<float>(k);
            methodDict[key] = action;
            value = action(key);
            return value;
        }

        string strTest = "justTestKey";
        string strTest2 = GetKvPref(key, strTest);
        if (strTest2 != strTest)
        {
            action = k => GetKvPref<string>(k);
            methodDict[key] = action;
            value = action(key);
            return value;
        }

        // Final fallback, as in the other resolvers: unknown keys become bool reads and return
        // false boxed.
        action = k => GetKvPref<bool>(k);
        methodDict[key] = action;
        value = action(key);
        return value;
    }

	/// <summary>
	/// 设置命名为key的键值, 支持多播消息, 可以代人余外的参数
	/// 将要向所有的命名为key的监听对象广播, msg参数会随广播携带出去, 这个广播将经受循环查询所有的命名为key的监听对象
	/// 优先向键值监听对象进行消息广播
	/// </summary>
	/// <param name="messages">Messages.</param>
	public void SetKv<T>(string key, T value, params object[] messages)
	{
		// The old value is captured before the write so listeners receive both. For a key new to
		// this type it is default(T), e.g. 0 for int.
		T oldValue = default(T);
		Dictionary<string, T> dict = GetDict<T>();
		if(dict.ContainsKey(key))
			oldValue = dict[key];
		
		// Writes only the memory dictionary for T; the same key under another type keeps its
		// value.
		dict[key] = value;

		// Listeners are called in this order: typed listeners, then object listeners, then
		// key-only listeners. Each list is walked from its last entry to its first, so a listener
		// that unregisters itself during the call does not make the loop skip or overrun.
		var invokeList = GetListeners<T>(key);
		for(int i = invokeList.Count - 1; i >= 0; i--)
		{   
			invokeList[i](key, oldValue, value, messages);
		}

		var invokeObjList = GetObjListeners(key);
		for(int i = invokeObjList.Count - 1; i >= 0; i--)
        {
			// oldValue and value are boxed for object listeners, which see the same values typed
			// as object.
			invokeObjList[i](key, oldValue, value, messages);
		}

		var iKeyList = GetKeyListeners(key);
		for(int i = iKeyList.Count - 1; i >= 0; i--)
        {
		    var handle = iKeyList[i];
            // Key-only handlers get just the key and messages, and any exception they throw is
            // caught and discarded so the remaining handlers still run. The typed and object
            // listener calls above are not wrapped: an exception there stops the notifications
            // after it, though the value is already stored.
            try
            {
                handle(key, messages);
            }
			catch(Exception)
            {
			}
		}
	}
	
	/// <summary>
	/// 设置命名为key的键值, 支持多播消息, 可以代人余外的参数
	/// 将要向所有的命名为key的监听对象广播, msg参数会随广播携带出去, 这个广播将经受循环查询所有的命名为key的监听对象
	/// 优先向键值监听对象进行消息广播
	/// </summary>
	/// <param name="messages">Messages.</param>
	public void SetKv<T>(string key, Func<T, T> editFunc, params object[] messages)
	{
		// Reads through GetKv<T>, which inserts default(T) on a miss, applies editFunc, then
		// writes back with full notification. With a stored 5, SetKv<int>(OG_SCORE, v => v + 10)
		// stores 15 and passes 5 and 15 to listeners.
		T value = GetKv<T>(key);

		value = editFunc(value);
		
		SetKv(key, value, messages);
	}

	/// <summary>
	/// 获取出现名为key值的对象
	/// </summary>
	public T GetKv<T>(string key)
	{
		// Reading a missing key inserts default(T) through the two-argument overload.
		return GetKv(key, default(T));
	}

	/// <summary>
	/// 获取出现名为key值的对象
	/// </summary>
	public T GetKv<T>(string key, T defValue)
	{
		// On a miss the supplied default is stored as well as returned, so a later ContainsKey<T>
		// for this key is true and the first default sticks: GetKv("k", 7) then GetKv("k", 9)
		// returns 7 both times.
		T value = defValue;		
		Dictionary<string, T> dict = GetDict<T>();
		if(dict.ContainsKey(key))
			value = dict[key];
		else
			dict[key] = value;
		return value;
	}
	
	/// <summary>
	/// 检查游戏存盘中是否存在某个Key
	/// </summary>
	public bool ContainsKvPref(string key)
	{
		// Checks PlayerPrefs only, whatever the type; the constructor uses it to seed just the
		// keys missing from storage.
		return PlayerPrefs.HasKey(key);
	}

	/// <summary>
	/// 设置/新建一个项值对到游戏存盘
	/// </summary>
	public void SetKvPref<T>(string key, T value, params object[] messages)
	{
		// Reads the previous value with the no-default GetKvPref, so a missing key reports 0,
		// false or an empty string as oldValue.
		T oldValue = GetKvPref<T>(key);

		// Dispatches on the type code: only string, int, float and bool are persisted, bool as int
		// 1 or 0. Any other T writes nothing but still reaches the listener loops below.
		TypeCode tc = Type.GetTypeCode(typeof(T));

		if(tc == TypeCode.String)
		{
			// value.ToString() supplies the saved string, so a null value throws here before
			// anything is saved.
			PlayerPrefs.SetString(key, value.ToString()); 
		}
		else if(tc == TypeCode.Int32)
		{
			PlayerPrefs.SetInt(key, (int)Convert.ChangeType(value, typeof(int)));   
		}
		else if(tc == TypeCode.Single)
		{
			PlayerPrefs.SetFloat(key, (float)Convert.ChangeType(value, typeof(float)));  
		}
		else if(tc == TypeCode.Boolean)
		{
			PlayerPrefs.SetInt(key, (bool)Convert.ChangeType(value, typeof(bool)) ? 1 : 0);   
		}

		// Notification runs after the PlayerPrefs write, in the same typed, object, key-only order
		// as SetKv.
		var invokeList = GetListeners<T>(key);
		for(int i = invokeList.Count - 1; i >= 0; i--)
		{   
			invokeList[i](key, oldValue, value, messages);
		}
		
		var invokeObjList = GetObjListeners(key);
		for(int i = invokeObjList.Count - 1; i >= 0; i--)
		{   
			invokeObjList[i](key, oldValue, value, messages);
		}

		var iKeyList = GetKeyListeners(key);
		for(int i = iKeyList.Count - 1; i >= 0; i--)
		{   
			// No try/catch here, unlike SetKv: a throwing key-only handler propagates to the
			// caller, and the handlers earlier in the list are not called.
			iKeyList[i](key, messages);
		}
	}
	
	/// <summary>
	/// 设置/新建一个项值对到游戏存盘
	/// </summary>
	public void SetKvPref<T>(string key, Func<T, T> editFunc)
	{
		// Edit form over PlayerPrefs: the current value comes from the no-default getter, so a
		// missing int key starts from 0, and no messages reach listeners. SetKvPref<int>(COINS, c
		// => c + 50) on 120 saves 170.
		T value = GetKvPref<T>(key);

		value = editFunc(value);

		SetKvPref(key, value);
	}

	/// <summary>
	/// 获取某个Key的值
	/// </summary>
	public T GetKvPref<T>(string key)
	{
		// Relies on PlayerPrefs' own fallbacks of 0, 0f or an empty string, and returns default(T)
		// for any type other than the four handled.
		T value = default(T);		
		TypeCode tc = Type.GetTypeCode(typeof(T));
		if(tc == TypeCode.String)
		{
			value = (T)Convert.ChangeType(PlayerPrefs.GetString(key), typeof(T));
		}
		else if(tc == TypeCode.Int32)
		{
			value = (T)Convert.ChangeType(PlayerPrefs.GetInt(key), typeof(T));
		}
		else if(tc == TypeCode.Single)
		{
			value = (T)Convert.ChangeType(PlayerPrefs.GetFloat(key), typeof(T));
		}
		else if(tc == TypeCode.Boolean)
		{
			// True only when the stored int is exactly 1. The defaulted overload below converts
			// the int instead, so any non-zero value becomes true there: a stored 2 reads false
			// here and true there.
			value = (T)Convert.ChangeType(PlayerPrefs.GetInt(key) == 1, typeof(T));
		}
		return value;
	}

	/// <summary>
	/// 获取某个Key的值
	/// </summary>
	public T GetKvPref<T>(string key, T defValue)
	{
		// Same dispatch as the no-default overload, but the caller's default is converted to the
		// PlayerPrefs type and used as the fallback, so a missing key returns defValue.
		T value = default(T);		
		TypeCode tc = Type.GetTypeCode(typeof(T));
		if(tc == TypeCode.String)
		{
			// defValue.ToString() is evaluated first as the fallback, so a null defValue throws
			// even when the key exists.
			value = (T)Convert.ChangeType(PlayerPrefs.GetString(key, defValue.ToString()), typeof(T));
		}
		else if(tc == TypeCode.Int32)
		{
			value = (T)Convert.ChangeType(PlayerPrefs.GetInt(key, (int)Convert.ChangeType(defValue, typeof(int))), typeof(T));
		}
		else if(tc == TypeCode.Single)
		{
			value = (T)Convert.ChangeType(PlayerPrefs.GetFloat(key, (float)Convert.ChangeType(defValue, typeof(float))), typeof(T));
		}
		else if(tc == TypeCode.Boolean)
		{
			// The bool default goes in as 1 or 0, and the stored int comes back through
			// Convert.ChangeType, which maps 0 to false and every other int to true.
			value = (T)Convert.ChangeType(PlayerPrefs.GetInt(key, (bool)Convert.ChangeType(defValue, typeof(bool)) ? 1 : 0), typeof(T));
		}
		return value;
	}	

	/// <summary>
	/// Per-key typed listener lists, stored untyped because each key's list has its own
	/// Action&lt;string, T, T, object[]&gt; type.
	/// </summary>
	protected Hashtable kvListeners = new Hashtable();
	/// <summary>
	/// An equal delegate is added only once; delegate equality compares target and method, so the
	/// same method on the same object counts once.
	/// </summary>
	public void RegisterKvListener<T>(string key, Action<string, T, T, object[]> listener)
	{
		var list = GetListeners<T>(key);
		if(!list.Contains(listener))
			list.Add(listener);
	}
	
	/// <summary>
	/// Must use the T used to register, since GetListeners&lt;T&gt; finds the list by key and only
	/// keeps it if it has that T.
	/// </summary>
	public void UnregisterKvListener<T>(string key, Action<string, T, T, object[]> listener)
	{
		var list = GetListeners<T>(key);
		if(list.Contains(listener))
			list.Remove(listener);
	}

	/// <summary>
	/// Creates and stores an empty list for an unknown key, so lookups from Set calls also grow the
	/// table. If the key holds a list for a different T, the as cast yields null and that list is
	/// replaced by an empty one of this T. A key's typed listeners therefore live under one T at a
	/// time: registering under int and then setting as float discards the int listeners.
	/// </summary>
	public List<Action<string, T, T, object[]>> GetListeners<T>(string key)
	{
		List<Action<string, T, T, object[]>> list = null;
		if (kvListeners.ContainsKey(key))
			list = kvListeners[key] as List<Action<string, T, T, object[]>>;
		else
        {
			list = new List<Action<string, T, T, object[]>>();
			kvListeners[key] = list;
		}

		if(list == null)
        {
			list = new List<Action<string, T, T, object[]>>();
			kvListeners[key] = list;
		}
		return list;
	}
	
	/// <summary>
	/// Object listeners do not depend on T: both SetKv and SetKvPref notify them for the key
	/// whatever the value type, with the values boxed.
	/// </summary>
	protected Dictionary<string, List<Action<string, object, object, object[]>>> objListeners = new Dictionary<string, List<Action<string, object, object, object[]>>>();
	public void RegisterObjListener(string key, Action<string, object, object, object[]> listener)
	{
		var list = GetObjListeners(key);
		if(!list.Contains(listener))
			list.Add(listener);
	}
	
	public void UnregisterObjListener(string key, Action<string, object, object, object[]> listener)
	{
		var list = GetObjListeners(key);
		if(list.Contains(listener))
			list.Remove(listener);
	}
	
	/// <summary>
	/// Same create-on-lookup rule as GetListeners; the null branch replaces a null stored under the
	/// key with a fresh list.
	/// </summary>
	public List<Action<string, object, object, object[]>> GetObjListeners(string key)
	{
		List<Action<string, object, object, object[]>> list = null;
		if(objListeners.ContainsKey(key))
			list = objListeners[key];
		else
        {
			list = new List<Action<string, object, object, object[]>>();
			objListeners[key] = list;
		}
		if(list == null)
        {
			list = new List<Action<string, object, object, object[]>>();
			objListeners[key] = list;
		}
		return list;
	}
	
	/// <summary>
	/// Key-only listeners receive just the key and messages, never the values.
	/// </summary>
	protected Dictionary<string, List<Action<string, object[]>>> keyListeners = new Dictionary<string, List<Action<string, object[]>>>();
	public void RegisterKeyListener(string key, Action<string, object[]> listener)
	{
		var list = GetKeyListeners(key);
		if(!list.Contains(listener))
			list.Add(listener);
	}
	
	public void UnregisterKeyListener(string key, Action<string, object[]> listener)
	{
		var list = GetKeyListeners(key);
		if(list.Contains(listener))
			list.Remove(listener);
	}
	
	/// <summary>
	/// Creates the list on first lookup, like the other two listener getters.
	/// </summary>
	public List<Action<string, object[]>> GetKeyListeners(string key)
	{
		List<Action<string, object[]>> list = null;
		if(keyListeners.ContainsKey(key))
			list = keyListeners[key];
		else
        {
			list = new List<Action<string, object[]>>();
			keyListeners[key] = list;
		}
		return list;
	}
	#endregion

	/// <summary>
	/// 回调函数添加
	/// 回答器
	/// </summary>

	public void AddAnwser<TKey, TInput, TResult>(TKey key, Func<TInput, TResult> anwserFunc)
	{
		// The first registration wins: a later AddAnwser for an existing key is ignored until
		// RemoveAnwser clears it.
		if(!anwserFuncs.ContainsKey(key))
		{
			anwserFuncs[key] = anwserFunc;
		}
	}

	/// <summary>
	/// Fixes TKey to int so these overloads box the key as int. Ask with an int key then finds the
	/// entry, whereas the same number boxed as another numeric type would not.
	/// </summary>
	public void AddAnwser<TInput, TResult>(int key, Func<TInput, TResult> anwserFunc)
	{
        AddAnwser<int, TInput, TResult>(key, anwserFunc);
	}
	
	/// <summary>
	/// Stores a parameterless Func, which only the no-input Ask overloads can call, since Ask
	/// checks the stored delegate's type with a cast.
	/// </summary>
	public void AddAnwser<TKey, TResult>(TKey key, Func<TResult> anwserFunc)
	{
		if(!anwserFuncs.ContainsKey(key))
		{
			anwserFuncs[key] = anwserFunc;
		}
	}
	
	public void AddAnwser<TResult>(int key, Func<TResult> anwserFunc)
	{
        AddAnwser<int, TResult>(key, anwserFunc);
    }

	/// <summary>
	/// 移除
	/// </summary>
	public void RemoveAnwser<TKey>(TKey key)
	{
		// Hashtable.Remove does nothing when the key is absent.
		anwserFuncs.Remove(key);
	}
	
	/// <summary>
	/// 移除
	/// </summary>
	public void RemoveAnwser(int key)
	{
		RemoveAnwser<int>(key);
    }

	/// <summary>
	/// 带参数的回答函数
	/// </summary>
	public TResult Ask<TKey, TInput, TResult>(TKey key, TInput input)
	{
		// A missing key reads as null from the Hashtable and yields default(TResult). If the
		// stored delegate is not a Func<TInput, TResult>, the as cast gives null and the call
		// below throws; for example, a Func<string> registered under the key makes this overload
		// throw.
		TResult result = default(TResult);
		if(anwserFuncs[key] != null)
		{
			Func<TInput, TResult> func = anwserFuncs[key] as Func<TInput, TResult>;
			result = func(input);
		}
		return result;
	}
	
	/// <summary>
	/// 带参数的回答函数
	/// </summary>
	public TResult Ask<TInput, TResult>(int key, TInput input)
	{
		return Ask<int, TInput, TResult>(key, input);
    }		
	
	/// <summary>
	/// 回答函数
	/// </summary>
	public TResult Ask<TKey, TResult>(TKey key)
	{
		// Parameterless variant with the same rules: a missing key gives default(TResult), and a
		// delegate of another type makes the call throw.
		TResult result = default(TResult);
		if(anwserFuncs[key] != null)
		{
			Func<TResult> func = anwserFuncs[key] as Func<TResult>;
			result = func();
		}
		return result;
	}
	
	/// <summary>
	/// 回答函数
	/// </summary>
	public TResult Ask<TResult>(int key)
	{
		return Ask<int, TResult>(key);
    }
}
