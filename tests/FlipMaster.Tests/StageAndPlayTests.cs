/*
 * Drives the stage select and play screens through the Play helpers. Each test starts from
 * Veteran(), sends click, key, touch and wait commands through Do, then checks the UI state from
 * Screen(), label text, active scene objects and saved values read with Get. Saved data is changed
 * beforehand with Set or DataManger.SaveDB, and Restart follows such changes or checks that
 * progress outlasts a restart. GameManger.Instance is used directly to kill the player, read
 * IsPlaying and inspect the current level and game model, while Catch fakes a coin touch. The
 * order of commands matters, since each click relies on the panel the one before opened.
 */
using System.Linq;
using jalriNor.Excel;
using jalriNor.Unity;
using UnityEngine;
using Xunit;
using static FlipMaster.Tests.Play;
using Data = jalriNor.Unity.DataManger.DataType;

namespace FlipMaster.Tests
{
    public class StageAndPlayTests
    {
        /// <summary>
        /// True when the stage_dian_2 child under the page dot numbered page is active in the
        /// hierarchy; the path is built by appending the number, so page 3 looks up
        /// stage_dian3/stage_dian_2.
        /// </summary>
        static bool PageShown(int page)
        {
            return GameObject.Find("UI Root/Camera/Anchor/stagepanel/stage_dian/stage_dian" + page + "/stage_dian_2").activeInHierarchy;
        }

        [Fact]
        public void StagePagesTurnBothWaysAndWrapAround()
        {
            Veteran();
            Do("click main_stage_button");
            Assert.True(PageShown(1));
            Do("click stage_right_button", "wait 1");
            Assert.True(PageShown(2));
            Assert.False(PageShown(1));
            // Two left turns from page 2 pass page 1 and land on page 5, so the pager wraps from
            // the first page to the last.
            Do("click stage_left_button", "wait 1", "click stage_left_button", "wait 1");
            Assert.True(PageShown(5));
            Do("click stage_back_bg");
            // Reopening after levelUnlock is raised to 12 still shows page 1, so the opening page
            // does not follow the highest unlocked level.
            Set(Data.levelUnlock, 12);
            Do("click main_stage_button");
            Assert.True(PageShown(1));
        }

        [Fact]
        public void EnteringALevelSpendsItsEnergyButALockedLevelOrAMissingTrampolineDoesNot()
        {
            Veteran();
            Do("click main_stage_button", "click stage_d5");
            Assert.Equal(DoodleGameUIManager.STATE_STAGE, Screen());
            Do("click stage_level_info11");
            Assert.Equal(DoodleGameUIManager.STATE_NEED, Screen());
            // level_count is read from the type itself and holds the level the need dialog was
            // opened for.
            Assert.Equal(11, NeedUIManger.level_count);
            Do("click need_back_button");
            // Backing out of the dialog leaves energy at MAX_ENERGY, so opening it charges
            // nothing.
            Assert.Equal(GameParameter.MAX_ENERGY, Get(Data.energy));
            // Confirming level 11 leads to the switch screen with the trampoline record instead of
            // the game, and escape leaves it before level 1 is tried.
            Do("click stage_level_info11", "click need_ok_button");
            Assert.Equal(DoodleGameUIManager.STATE_SWITCH, Screen());
            Assert.Equal("STARTER", Label("switchpanel/trampoline_part/trampoline_panels/trampoline_panel2/trampoline_trampoline1_record_txt"));
            Do("key escape");

            Do("click stage_level_info1", "wait 3");
            Assert.Equal(DoodleGameUIManager.STATE_GAME, Screen());
            // Only a level that actually starts takes energy, one point here.
            Assert.Equal(GameParameter.MAX_ENERGY - 1, Get(Data.energy));
            Assert.Equal("LEVEL - 1", Label("gaming1panel/gaming1_top/gaming1_tips/gaming1_rightflip_level"));
        }

        [Fact]
        public void WithoutEnergyTheBuyOfferOpensInsteadOfTheLevel()
        {
            Veteran();
            Set(Data.energy, 0);
            Do("click main_stage_button", "click stage_level_info1");
            // With energy at 0 the first try shows STATE_ENERGYBUY, while the same click after
            // backing out shows STATE_ENERGY; in both cases energy stays 0 and nothing plays.
            Assert.Equal(DoodleGameUIManager.STATE_ENERGYBUY, Screen());
            Do("click energy_back_button", "click stage_level_info1");
            Assert.Equal(DoodleGameUIManager.STATE_ENERGY, Screen());
            Assert.Equal(0, Get(Data.energy));
            Assert.False(GameManger.Instance.IsPlaying);
        }

        [Fact]
        public void PauseContinueBackKeyAndExit()
        {
            Veteran();
            // gaming1_tips_bg is clicked after the three second load, as in the other play tests,
            // before the pause button is pressed.
            Do("click main_stage_button", "click stage_level_info2", "wait 3", "click gaming1_tips_bg");
            Do("click gaming1_pause_button");
            Assert.Equal(DoodleGameUIManager.STATE_PAUSE, Screen());
            // The pause panel shows the star condition of level 2.
            Assert.Equal("Flip 5 times !", Label("pausepanel/star_condition/condition1/condition_text"));
            Assert.False(GameManger.Instance.IsPlaying);
            Do("click pause_continue_button");
            Assert.Equal(DoodleGameUIManager.STATE_GAME, Screen());
            Assert.True(GameManger.Instance.IsPlaying);
            // Escape during play pauses the same way the pause button does.
            Do("key escape");
            Assert.Equal(DoodleGameUIManager.STATE_PAUSE, Screen());
            Do("click pause_exit_button", "wait 2");
            Assert.Equal(DoodleGameUIManager.STATE_STAGE, Screen());
            Assert.False(GameManger.Instance.IsPlaying);
        }

        [Fact]
        public void AWinSavesStarsGoldAndUnlockAndSkipsTheRewardLevel()
        {
            Veteran();
            Set(Data.levelUnlock, 5);
            RoleInfo nik = DataManger.Instance.getDBTable<RoleInfo>().Find(r => r.id == "RoleInfo_01");
            // RoleInfo_01 is put one Exp short of Needed and saved, and the Restart after it lets
            // the run start from that data.
            nik.Exp = nik.Needed - 1;
            DataManger.Instance.SaveDB(nik);
            Restart();
            Do("click main_stage_button", "click stage_level_info5", "wait 3", "click gaming1_tips_bg");
            Do("touch down", "wait 1", "touch up", "wait 0.3", "press action_icon1", "wait 3");
            Assert.Equal(DoodleGameUIManager.STATE_GAME, Screen());
            FlipToTheEnd();
            Assert.Equal(DoodleGameUIManager.STATE_RESULT, Screen());
            // levelUnlock goes from 5 to 7, not 6: the win passes over level 6, the reward level
            // checked in the next test.
            Assert.Equal(7, Get(Data.levelUnlock));
            StageInfo level5 = DataHelperStage(5);
            Assert.Equal(3, level5.star);
            // Gold above twice level_reward means this three-star win pays more than double the
            // listed reward.
            Assert.True(Get(Data.gold) > 2 * level5.level_reward);
            Do("wait 2");
            // After two seconds the success panel shows the saved gold total with a plus sign, for
            // example +300 for 300 gold.
            Assert.Equal("+" + Get(Data.gold), Label("successpanel/success_success/success_coin/success_num"));

            Do("click success_replay", "wait 3");
            Assert.Equal(DoodleGameUIManager.STATE_GAME, Screen());
            // Replay charges energy again, leaving MAX_ENERGY - 2, and restarts the same level 5.
            Assert.Equal(GameParameter.MAX_ENERGY - 2, Get(Data.energy));
            Assert.Equal(5, GameManger.Instance.GetCurrentLevelInfo().Level);
            Restart();
            nik = DataManger.Instance.getDBTable<RoleInfo>().Find(r => r.id == "RoleInfo_01");
            // The win filled Needed, so the saved character reads Level 2 with Exp 0 after a
            // restart.
            Assert.Equal(2, nik.Level);
            Assert.Equal(0, nik.Exp);
        }

        [Fact]
        public void DyingFailsAChallengeButOnlyEndsARewardLevelAndAHeadHitThereIsIgnored()
        {
            Veteran();
            Do("click main_stage_button", "click stage_level_info1", "wait 3", "click gaming1_tips_bg");
            GameManger.Instance.Die(GameManger.DeadType.hitGroud);
            Do("wait 3");
            Assert.Equal(DoodleGameUIManager.STATE_RESULT, Screen());
            Assert.True(GameObject.Find("UI Root/Camera/Anchor/successpanel/success_failed").activeInHierarchy);
            // A ground hit in a normal level ends as a failure: success_failed is shown and
            // neither levelUnlock nor gold changes.
            Assert.Equal(1, Get(Data.levelUnlock));
            Assert.Equal(0, Get(Data.gold));

            Set(Data.levelUnlock, 6);
            Do("click success_back", "wait 3", "click stage_level_info6", "wait 3", "click gaming1_tips_bg");
            // Level 6 is checked to have mode 0 before it is treated as the reward level.
            Assert.Equal(0, GameManger.Instance.GetCurrentLevelInfo().mode);
            GameManger.Instance.Die(GameManger.DeadType.headHit);
            // A head hit in this level does not end the run.
            Assert.True(GameManger.Instance.IsPlaying);
            Do("wait 1.2");
            Catch(GoldHit.GoldType.x2);
            GameManger.Instance.Die(GameManger.DeadType.hitGroud);
            Do("wait 3");
            // A ground hit here shows the success_jiesuan panel instead of the failure, unlocks
            // level 7 and adds LEVEL_BONUS_ENERGY on top of the two energy spent.
            Assert.True(GameObject.Find("UI Root/Camera/Anchor/successpanel/success_jiesuan").activeInHierarchy);
            Assert.Equal(7, Get(Data.levelUnlock));
            Assert.Equal(GameParameter.MAX_ENERGY - 2 + GameParameter.LEVEL_BONUS_ENERGY, Get(Data.energy));

            // A replay starts without the x2 of the run before; a later x2 neither shows over nor
            // shortens a running x3.
            Do("click success_replay", "wait 3", "click gaming1_tips_bg", "wait 1.2");
            Catch(GoldHit.GoldType.x1);
            // A gold of 1 from one x1 coin shows this run started without the previous run's x2.
            Assert.Equal(1, GameManger.Instance.GetCurrentGameModel().GetGold());
            Catch(GoldHit.GoldType.x2);
            Do("wait 0.5");
            Catch(GoldHit.GoldType.x3);
            Catch(GoldHit.GoldType.x2);
            // The x2 caught while x3 runs leaves the label at X3.
            Assert.Equal("X3", Label("gaming1panel/gaming1_top/gaming1_quickplay/game_gold/gold_multiple"));
            Do("wait 2");
            Catch(GoldHit.GoldType.x1);
            Assert.Equal(4, GameManger.Instance.GetCurrentGameModel().GetGold());
        }

        /// <summary>The player touches a coin of the reward level, of the type its prefab gives it.</summary>
        static void Catch(GoldHit.GoldType type)
        {
            // Takes the first active GoldHit found through Engine.AllObjects, overwrites its type
            // and calls OnTriggerEnter with null, so the catch runs the coin's own trigger code
            // without physics. First throws if no active coin exists, so callers wait 1.2 seconds
            // into the level before catching.
            GoldHit coin = Engine.AllObjects().Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<GoldHit>()).First();
            coin.type = type;
            coin.OnTriggerEnter(null);
        }

        static StageInfo DataHelperStage(int level)
        {
            // Reads the row from the table at the time of the call, so values saved by a finished
            // run, such as star, are seen.
            return DataManger.Instance.getDBTable<StageInfo>().Find(s => s.Level == level);
        }
    }
}
