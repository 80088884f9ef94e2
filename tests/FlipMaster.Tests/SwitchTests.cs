/*
 * Covers buying and choosing characters, trampolines, tricks and scenes on the switch screen
 * reached through main_home_button. Each test starts from Veteran, adjusts gold or owned rows with
 * Set and DataManger.SaveDB, clicks through the panels with Do, then checks gold, ownership flags
 * on DataHelper rows, task progress and the current selection. A one second wait follows each
 * panel opening or page turn before the next click.
 */
using jalriNor.Excel;
using jalriNor.Unity;
using Xunit;
using static FlipMaster.Tests.Play;
using Data = jalriNor.Unity.DataManger.DataType;

namespace FlipMaster.Tests
{
    public class SwitchTests
    {
        [Fact]
        public void ACharacterIsBoughtWithGoldThenSelected()
        {
            Veteran();
            Set(Data.gold, 20000);
            Do("click main_home_button", "wait 1", "click role_right_button", "wait 1", "click role_buy_button");
            // Character 2 costs exactly 20000: with 20000 gold the purchase leaves 0, while the
            // next test's 19999 is one short.
            Assert.Equal(0, Get(Data.gold));
            Assert.True(DataHelper.Instance.FindPlayer(2).get);
            // The RoleCollecter task phase moves to 2 with the purchase.
            Assert.Equal(2, Task(TaskStatistics.ITEM.RoleCollecter).CurPha);
            Do("click role_select_button");
            Assert.Equal(2, Get(Data.currentCharacter));
        }

        [Fact]
        public void WithTooLittleGoldTheStoreOpensAndNothingIsBought()
        {
            Veteran();
            Set(Data.gold, 19999);
            Do("click main_home_button", "wait 1", "click role_right_button", "wait 1", "click role_buy_button");
            // One gold short, the buy button opens the store and leaves both gold and ownership
            // unchanged.
            Assert.Equal(DoodleGameUIManager.STATE_STORE, Screen());
            Assert.Equal(19999, Get(Data.gold));
            Assert.False(DataHelper.Instance.FindPlayer(2).get);
        }

        [Fact]
        public void ATrampolineIsBoughtSelectedAndRecoloured()
        {
            Veteran();
            int price = DataHelper.Instance.FindTrampoline(2).Price;
            // Gold is set to the table price plus 5, so exactly 5 must remain after buying.
            Set(Data.gold, price + 5);
            Do("click main_home_button", "wait 1", "click trampoline_toolbar", "click trampoline_right_button", "wait 1", "click trampoline_buy_button");
            Assert.Equal(5, Get(Data.gold));
            Assert.True(DataHelper.Instance.FindTrampoline(2).get);
            // The RichOne task phase moves to 1 with the purchase.
            Assert.Equal(1, Task(TaskStatistics.ITEM.RichOne).CurPha);
            Do("click trampoline_select_button", "click scene_trampoline_lolor3");
            Assert.Equal(2, Get(Data.currentTrampoline));
            // scene_trampoline_lolor3 stores color 3 on the selected trampoline 2.
            Assert.Equal(3, DataHelper.Instance.FindTrampoline(2).color);
        }

        [Fact]
        public void ATrickSlotIsEmptiedAndFilledAgainAndAFullBarRefusesMore()
        {
            Veteran();
            TricksInfo crane = DataHelper.Instance.FindTrick(5);
            crane.Get = true;
            DataManger.Instance.SaveDB(crane);
            Do("click main_home_button", "wait 1", "click tricks_toolbar", "click tricks_tuckicon2");
            // Clicking the second active icon empties that slot, which leaves 0 in its place in
            // the '#' list.
            Assert.Equal("1#0#8#11", DataManger.Instance.getString(Data.activeTricks));
            Do("click right", "wait 1", "click tricks_select_button3");
            // After a page turn, select button 3 fills the empty second slot with id 7.
            Assert.Equal("1#7#8#11", DataManger.Instance.getString(Data.activeTricks));
            Do("click tricks_select_button1");
            // With every slot filled, select button 1 changes nothing and shows tricks_prompt.
            Assert.Equal("1#7#8#11", DataManger.Instance.getString(Data.activeTricks));
            Assert.True(UnityEngine.GameObject.Find("UI Root/Camera/Anchor/switchpanel/tricks_part/tricks_prompt").activeInHierarchy);
        }

        [Fact]
        public void AnOwnedSceneIsSelectedAndLoaded()
        {
            Veteran();
            SceneInfo scene = DataHelper.Instance.FindScene(2);
            scene.get = true;
            DataManger.Instance.SaveDB(scene);
            Do("click main_home_button", "wait 1", "click scene_toolbar", "click scene_right_button", "wait 1", "click role_select_button");
            Assert.Equal(DoodleGameUIManager.STATE_LOADING, Screen());
            // Choosing owned scene 2 saves currentScene at once and shows the loading state; three
            // seconds later the switch screen returns and escape goes to main.
            Assert.Equal(2, Get(Data.currentScene));
            Do("wait 3");
            Assert.Equal(DoodleGameUIManager.STATE_SWITCH, Screen());
            Do("key escape");
            Assert.Equal(DoodleGameUIManager.STATE_MAIN, Screen());

            Do("click main_home_button", "wait 1", "click scene_toolbar", "click scene_left_button", "wait 1", "click role_select_button");
            // Escape one second into loading the first scene does not leave the load, which still
            // ends on the switch screen.
            Do("wait 1", "key escape", "wait 3");
            Assert.Equal(DoodleGameUIManager.STATE_SWITCH, Screen());
            Do("key escape", "wait 1");
            Assert.Equal(DoodleGameUIManager.STATE_MAIN, Screen());
        }
    }
}
