/*
 * Checks startup and first navigation: the loading bar, first-launch defaults, that scene
 * singletons and pooled panels point at the scene objects, and moves between the main, settings,
 * stage and daily panels. Most tests start from NewGame; the first builds the start by hand with
 * NewDataFolder, Engine.Reset and Host.StartScene, then advances time with Host.Run so the loading
 * bar can be measured partway through.
 */
using jalriNor.Unity;
using UnityEngine;
using Xunit;
using static FlipMaster.Tests.Play;
using Data = jalriNor.Unity.DataManger.DataType;

namespace FlipMaster.Tests
{
    public class StartTests
    {
        [Fact]
        public void LoadingFillsTheBarThenMainShowsGoldAndARestartKeepsProgress()
        {
            NewDataFolder();
            Engine.Reset();
            Host.StartScene();
            // Halfway through LOADING_TIME the bar's relative width must lie between 0.4 and 0.5
            // and no UI state is set yet; after one more full LOADING_TIME the main state is
            // active.
            Host.Run(GameParameter.LOADING_TIME / 2f);
            float half = GameObject.Find("UI Root/Camera/Anchor/loadingpanel/progress").GetComponent<UIStretch>().relativeSize.x;
            Assert.InRange(half, 0.4f, 0.5f);
            Assert.Null(Screen());
            Host.Run(GameParameter.LOADING_TIME);
            Assert.Equal(DoodleGameUIManager.STATE_MAIN, Screen());
            Assert.Equal("0", Label("mainpanel/main_topbar/main_coin_panel/main_coin_number"));

            // The first win raises gold from 0 to 300, gives level 1 three stars and unlocks level
            // 2, and all three survive Restart, after which the daily screen opens instead of
            // main.
            WinFirstLevel();
            Assert.Equal(2, Get(Data.levelUnlock));
            Restart();
            Assert.Equal(DoodleGameUIManager.STATE_DAILY, Screen());
            Assert.Equal("300", Label("mainpanel/main_topbar/main_coin_panel/main_coin_number"));
            Assert.Equal(2, Get(Data.levelUnlock));
            Assert.Equal(3, DataManger.Instance.getDBTable<jalriNor.Excel.StageInfo>().Find(s => s.Level == 1).star);
        }

        [Fact]
        public void FirstLaunchDefaultsComeFromTheTablesAndTheCallers()
        {
            NewGame();
            Assert.Equal(GameParameter.MAX_ENERGY, Get(Data.energy));
            Assert.Equal(1, Get(Data.levelUnlock));
            Assert.Equal(GameParameter.DEFAULT_SCENE, Get(Data.currentScene));
            Assert.True(DataHelper.Instance.FindPlayer(Get(Data.currentCharacter)).get);
            Assert.True(DataHelper.Instance.FindTrampoline(Get(Data.currentTrampoline)).get);
            // activeTricks is a list of trick ids joined by '#'; every entry must parse as an int
            // and name an owned trick.
            foreach (string trick in DataManger.Instance.getString(Data.activeTricks).Split('#'))
            {
                Assert.True(DataHelper.Instance.FindTrick(int.Parse(trick)).Get);
            }
            Assert.Equal(1, Get(Data.soundSwitch));
            Assert.Equal(1, Get(Data.musicSwitch));
        }

        [Fact]
        public void SceneSingletonsAndPooledPanelsAreTheSceneObjects()
        {
            NewGame();
            GameManger game = SingletonScript<GameManger>.Instance;
            Assert.Equal("GameManger", game.gameObject.name);
            // A second GameManger added to the same object is gone after one frame, and the
            // singleton still returns the first.
            game.gameObject.AddComponent<GameManger>();
            Host.Frame();
            Assert.Single(game.gameObject.GetComponents<GameManger>());
            Assert.Same(game, SingletonScript<GameManger>.Instance);
            // GameObjectPool.Find by name returns the same object as the full scene path.
            Assert.Same(GameObject.Find("UI Root/Camera/Anchor/mainpanel"), GameObjectPool.Instance.Find("mainpanel"));
        }

        [Fact]
        public void ClicksMoveBetweenPanelsAndDialogsAndBack()
        {
            NewGame();
            GameObject main = GameObject.Find("UI Root/Camera/Anchor/mainpanel");
            Do("click main_setting_button");
            Assert.Equal(DoodleGameUIManager.STATE_SETTING, Screen());
            // Settings opens over main, which stays active, while the stage screen hides main.
            Assert.True(main.activeInHierarchy);
            Do("click setting_back_button");
            Assert.Equal(DoodleGameUIManager.STATE_MAIN, Screen());
            Do("click main_stage_button");
            Assert.Equal(DoodleGameUIManager.STATE_STAGE, Screen());
            Assert.False(main.activeInHierarchy);
            Do("click stage_back_bg");
            // Backing out of the stage screen leads to the daily screen, not main; only daily's
            // back button shows main again.
            Assert.Equal(DoodleGameUIManager.STATE_DAILY, Screen());
            Assert.False(main.activeInHierarchy);
            Do("click daily_back_bg");
            Assert.Equal(DoodleGameUIManager.STATE_MAIN, Screen());
            Assert.True(main.activeInHierarchy);
        }
    }
}
