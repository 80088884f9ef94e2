/*
 * Tests of the menu flow played through the real UI: settings that outlive a restart, the back
 * key, star-tier rewards, the character try offered after a level, and the first-play tutorials.
 * Each test starts from Veteran() or NewGame() in Play. It then feeds Do steps such as a click on
 * a named object, the escape key or a wait. Finally it checks the screen state, stored values and
 * which UI objects are active. Shown and MusicPlaying read the scene graph directly rather than
 * any stored setting.
 */
using jalriNor.Excel;
using jalriNor.Unity;
using UnityEngine;
using Xunit;
using static FlipMaster.Tests.Play;
using Data = jalriNor.Unity.DataManger.DataType;

namespace FlipMaster.Tests
{
    public class MenuTests
    {
        /// <summary>
        /// Paths are relative to UI Root/Camera/Anchor. Because activeInHierarchy is used, an
        /// object counts as hidden when it or any of its parents is inactive.
        /// </summary>
        static bool Shown(string path)
        {
            return GameObject.Find("UI Root/Camera/Anchor/" + path).activeInHierarchy;
        }

        static bool MusicPlaying()
        {
            // Reads the AudioSource on the main child of SoundManager. It tells whether the music
            // is actually playing, not what the music switch stores.
            return GameObject.Find("SoundManager/main").GetComponent<AudioSource>().isPlaying;
        }

        [Fact]
        public void SettingsTogglesAreKeptAcrossARestart()
        {
            Veteran();
            Assert.True(MusicPlaying());
            // The music toggle is clicked by its full path, because setting_music names both the
            // toggle and its parent.
            Do("click main_setting_button", "click UI Root/Camera/Anchor/settingpanel/setting_music/setting_music", "click setting_sound", "click setting_notification");
            Assert.False(MusicPlaying());
            Assert.True(Shown("settingpanel/setting_music/setting_music/setting_music_off"));
            // After the restart, both switches and the notification value must still read 0 and
            // the music must stay silent. One click on the toggle then starts the music again.
            Restart();
            Assert.Equal(0, Get(Data.musicSwitch));
            Assert.Equal(0, Get(Data.soundSwitch));
            Assert.Equal(0, DataManger.Instance.GetNotifiction());
            Assert.False(MusicPlaying());
            Do("click main_setting_button", "click setting_music");
            Assert.True(MusicPlaying());
        }

        [Fact]
        public void TheBackKeyAsksToQuitFromMainAndGoesBackElsewhere()
        {
            Veteran();
            // Escape from a panel opened from main returns to main. Only escape on the main screen
            // itself opens the quit screen.
            Do("click main_setting_button", "key escape");
            Assert.Equal(DoodleGameUIManager.STATE_MAIN, Screen());
            Do("click main_stage_button", "key escape");
            Assert.Equal(DoodleGameUIManager.STATE_MAIN, Screen());
            Do("key escape");
            Assert.Equal(DoodleGameUIManager.STATE_QUIT, Screen());
            // Clicking quit_more_button clears moreGameRed and leaves the quit screen open, so
            // quit_no_button can then return to main.
            Do("click quit_more_button");
            Assert.Equal(0, Get(Data.moreGameRed));
            Do("click quit_no_button");
            Assert.Equal(DoodleGameUIManager.STATE_MAIN, Screen());
            // Application.Quit only sets isQuitting, so the test reads that flag to see that
            // quitting was asked for.
            Do("key escape", "click quit_yes_button");
            Assert.True(Application.isQuitting);
        }

        [Fact]
        public void ReachingAStarTierGivesItsRewardOnce()
        {
            Veteran();
            // Every level from 1 to 24 gets three stars, except mode 0 levels, which keep 0 stars.
            // The first star tier is then reached before the stage list is opened.
            for (int level = 1; level <= 24; level++)
            {
                StageInfo info = DataManger.Instance.getDBTable<StageInfo>().Find(s => s.Level == level);
                info.star = info.mode == 0 ? 0 : 3;
                DataManger.Instance.SaveDB(info);
            }
            Assert.False(DataHelper.Instance.FindScene(2).get);
            // Opening the stage list checks the star total. Reaching the tier unlocks scene 2,
            // moves starReward to 1 and shows the congratulation screen in place of the stage
            // list.
            Do("click main_stage_button");
            Assert.Equal(DoodleGameUIManager.STATE_CONGRATULATION, Screen());
            Assert.True(DataHelper.Instance.FindScene(2).get);
            Assert.Equal(1, Get(Data.starReward));
            // Backing out passes through the rate screen, then returns to the same congratulation
            // screen. That screen shows the 500 gold the tier has already paid.
            Do("click congratulation_back_button");
            Assert.Equal(DoodleGameUIManager.STATE_RATE, Screen());
            Do("click rate_back_button");
            Assert.Equal(DoodleGameUIManager.STATE_CONGRATULATION, Screen());
            Assert.Equal("500", Label("congratulationpanel/congratulation_item/congratulation_item_num"));
            Assert.Equal(500, Get(Data.gold));
            // On a second visit the stage list opens directly. starReward reads 2 and gold is not
            // paid again, so the tier counts only once.
            Do("click congratulation_ok_button", "click stage_back_bg", "click main_stage_button");
            Assert.Equal(DoodleGameUIManager.STATE_STAGE, Screen());
            Assert.Equal(2, Get(Data.starReward));
        }

        [Fact]
        public void AfterLevelEightTheFourthCharacterIsOfferedForOneFreeTry()
        {
            Veteran();
            Set(Data.levelUnlock, 9);
            // Level 9 is started from the stage list after levelUnlock is raised to 9.
            // FlipToTheEnd then plays it out, which leads to the experience screen.
            Do("click main_stage_button", "click stage_level_info9", "wait 3", "click gaming1_tips_bg");
            FlipToTheEnd();
            Assert.Equal(DoodleGameUIManager.STATE_EXPERIENCE, Screen());
            Assert.Equal(0, Get(Data.playerTryout));
            // Energy is read before the try, so the assert can show the free try took none. The
            // try reopens level 9 with currentCharacter set to 1.
            int energy = Get(Data.energy);
            Do("click speciall_try", "wait 3");
            Assert.Equal(DoodleGameUIManager.STATE_GAME, Screen());
            Assert.Equal(9, GameManger.Instance.GetCurrentLevelInfo().Level);
            Assert.Equal(energy, Get(Data.energy));
            Assert.Equal(1, Get(Data.currentCharacter));
        }

        [Fact]
        public void TheFirstPlayWalksThroughTheMainStageGameAndShopTutorials()
        {
            NewGame();
            Assert.True(Shown("tutorialpanel/main_1"));
            // On a new game the main tutorial shows first, and escape returns to the plain main
            // screen.
            Do("key escape");
            Assert.Equal(DoodleGameUIManager.STATE_MAIN, Screen());
            Do("click main_stage_button");
            Assert.True(Shown("tutorialpanel/stage_1"));
            Do("click stage_level_info1", "wait 3", "click gaming1_tips_bg");
            Assert.True(Shown("tutorialpanel/game_1"));
            Assert.True(Shown("tutorialpanel/skip"));
            // Skipping the game tutorial turns isShowTutorial off and leaves tutorial_game at 3.
            Do("click skip");
            Assert.False(TutorialManger.isShowTutorial);
            Assert.Equal(3, Get(Data.tutorial_game));

            // tutorial_game is set straight to 6 before leaving the game. The following back
            // clicks close the stage, daily and special panels on the way to main. There,
            // main_home_button opens the switch screen with the shop tutorial.
            Set(Data.tutorial_game, 6);
            Do("click gaming1_pause_button", "click pause_exit_button", "wait 2", "click stage_back_bg", "click daily_back_bg", "click special_back_button");
            Do("click main_home_button");
            Assert.Equal(DoodleGameUIManager.STATE_SWITCH, Screen());
            Assert.True(Shown("tutorialpanel/shop_1"));
            // Each click moves the shop tutorial one step on, and tutorial_shop reads 2 once
            // shop_3 is shown.
            Do("click gray_bg1");
            Assert.True(Shown("tutorialpanel/shop_2"));
            Do("click tricks_toolbar");
            Assert.True(Shown("tutorialpanel/shop_3"));
            Assert.Equal(2, Get(Data.tutorial_shop));
        }
    }
}
