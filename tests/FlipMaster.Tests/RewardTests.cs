/*
 * Tests for timed and paid rewards: store packs and offers, energy recovery and refill, the hourly
 * gift, the limited-time offer, the daily spin, the daily calendar and task tiers. Each test
 * starts a session with Veteran() or NewGame() from Play, drives the UI with Do steps, and checks
 * stored values through Get, Task and Label. Timers are moved by writing old timestamps, either
 * through SecondsAgo or through a PlayerPrefs day string. A short wait then lets the game react to
 * the elapsed time.
 */
using System;
using jalriNor.Excel;
using jalriNor.Unity;
using UnityEngine;
using Xunit;
using static FlipMaster.Tests.Play;
using Data = jalriNor.Unity.DataManger.DataType;

namespace FlipMaster.Tests
{
    public class RewardTests
    {
        /// <summary>
        /// Stores a UTC tick count from the given number of seconds ago. With 10 seconds this is
        /// now minus 100,000,000 ticks, since TimeSpan.TicksPerSecond is 10,000,000.
        /// </summary>
        static void SecondsAgo(Data type, int seconds)
        {
            DataManger.Instance.setLong(type, DateTime.UtcNow.Ticks - TimeSpan.TicksPerSecond * seconds);
        }

        [Fact]
        public void StorePacksAndOffersGoThroughThePlatformAndStayUnpaid()
        {
            Veteran();
            // Buying a store pack leaves the store screen open and adds no gold. The checks below
            // show that no purchase is credited.
            Do("click gold_add_button", "click store_buy_button1");
            Assert.Equal(DoodleGameUIManager.STATE_STORE, Screen());
            Set(Data.energy, 3);
            // Starting at energy 3, the unlimited energy button changes neither gold nor
            // energyBuy.
            Do("click store_back_button", "click main_stage_button", "click stage_energy", "click energy_unlimited_button");
            Assert.Equal(0, Get(Data.gold));
            Assert.Equal(0, Get(Data.energyBuy));
            Set(Data.isShowLTO, 1);
            // With isShowLTO at 1 the special price button is reachable. Pressing it keeps the
            // special screen open, and player 4 stays unowned.
            Do("click energy_back_button", "click stage_back_bg", "click main_special_button", "click speciall_speciallprice");
            Assert.Equal(DoodleGameUIManager.STATE_SPECIAL, Screen());
            Assert.Equal(0, Get(Data.gold));
            Assert.False(DataHelper.Instance.FindPlayer(4).get);
        }

        [Fact]
        public void EnergyRecoversOnePointPerRecoverTimeUpToTheCapAndRefillsWithGold()
        {
            Veteran();
            Set(Data.energy, 5);
            // With R as ENERGY_RECOVER_TIME, a stamp 2R + 10 seconds old adds two points (5
            // becomes 7). The remaining 10 seconds count toward the third point, which leaves
            // about R − 10 on the timer. The assert allows one second either way.
            SecondsAgo(Data.energyTime, 2 * GameParameter.ENERGY_RECOVER_TIME + 10);
            Do("wait 0.1");
            Assert.Equal(7, Get(Data.energy));
            Assert.InRange(GameClock.Instance.Energy_dTime, GameParameter.ENERGY_RECOVER_TIME - 11, GameParameter.ENERGY_RECOVER_TIME - 9);
            // A stamp 100 recover periods old would add 100 points. Energy must stop at MAX_ENERGY
            // instead.
            SecondsAgo(Data.energyTime, 100 * GameParameter.ENERGY_RECOVER_TIME);
            Do("wait 0.1");
            Assert.Equal(GameParameter.MAX_ENERGY, Get(Data.energy));

            Set(Data.energy, 2);
            // Gold is set to exactly one refill, so a refill that is paid leaves 0 gold. The
            // refill must fill energy to the cap, count once for FullOfEnergy and return to the
            // stage screen.
            Set(Data.gold, GameParameter.ENERGY_COST_GOLD);
            Do("click main_stage_button", "click stage_energy", "click energy_refill_button");
            Assert.Equal(GameParameter.MAX_ENERGY, Get(Data.energy));
            Assert.Equal(0, Get(Data.gold));
            Assert.Equal(1, Task(TaskStatistics.ITEM.FullOfEnergy).CurPha);
            Assert.Equal(DoodleGameUIManager.STATE_STAGE, Screen());
        }

        [Fact]
        public void TheHourlyGiftIsTakenOnceThenReadyAgainAfterAnHour()
        {
            Veteran();
            Assert.Equal(1, Get(Data.isHourRewardReady));
            // Collecting pays HOUR_REWARD_GOLD and clears the ready flag.
            Do("click main_special_button2", "click free_collect");
            Assert.Equal(GameParameter.HOUR_REWARD_GOLD, Get(Data.gold));
            Assert.Equal(0, Get(Data.isHourRewardReady));
            Do("click main_special_button2");
            Assert.False(GameObject.Find("UI Root/Camera/Anchor/freegiftpanel/mainpart/free_collect").activeInHierarchy);
            // When the gift panel is reopened, the collect button is hidden. The label starts with
            // 59:, which shows a countdown under one hour.
            Assert.StartsWith("59:", Label("freegiftpanel/mainpart/free_time/free_num"));
            // A stamp one second older than HOUR_REWARD_TIME makes the gift ready again on the
            // next tick.
            SecondsAgo(Data.hourRewardTime, GameClock.HOUR_REWARD_TIME + 1);
            Do("wait 0.1");
            Assert.Equal(1, Get(Data.isHourRewardReady));
        }

        [Fact]
        public void TheLimitedOfferCountsDownFromTheFirstLaunchAndEndsAfterTwoDays()
        {
            NewGame();
            Assert.Equal(1, Get(Data.isShowLTO));
            // A new game starts the offer at once. The label begins at 47:59, just under two days.
            Assert.StartsWith("47:59:", Label("mainpanel/main_special_button/main_gift_num"));
            // Once LTO_TIME has passed, opening the special panel turns the offer off.
            SecondsAgo(Data.LTOTime, GameClock.LTO_TIME + 1);
            Do("click main_special_button");
            Assert.Equal(0, Get(Data.isShowLTO));
        }

        [Fact]
        public void OneFreeSpinADayThenSpinsCostGoldAndWithoutGoldNothingIsSpent()
        {
            Veteran();
            // The first spin of the day is free. It stamps spinTime, counts once for SpinMaster
            // and leaves at least one reward to show.
            Do("click main_spin_button", "click spin_button");
            Assert.Equal(DoodleGameUIManager.STATE_CONGRATULATION, Screen());
            Assert.NotEqual(0, DataManger.Instance.getLong(Data.spinTime));
            Assert.Equal(1, Task(TaskStatistics.ITEM.SpinMaster).CurPha);
            Assert.True(RewardUIManger.count > 0);
            int gold = Get(Data.gold), energy = Get(Data.energy);
            Do("click congratulation_ok_button", "click congratulation_back_button", "click rate_back_button");
            // With 0 gold, the second spin opens the store instead of spinning. spin_count still
            // moves to 1, and gold stays at 0.
            Set(Data.gold, 0);
            Do("click spin_button");
            Assert.Equal(DoodleGameUIManager.STATE_STORE, Screen());
            Assert.Equal(0, Get(Data.gold));
            Assert.Equal(1, Get(Data.spin_count));

            // Gold is set to exactly SPIN_COST, so a paid spin leaves 0 gold.
            Set(Data.gold, GameParameter.SPIN_COST);
            Do("click store_back_button", "click spin_button");
            Assert.Equal(DoodleGameUIManager.STATE_CONGRATULATION, Screen());
            Assert.Equal(2, Get(Data.spin_count));
            Assert.Equal(2, Task(TaskStatistics.ITEM.SpinMaster).CurPha);
            // Gold is below SPIN_COST after the paid spin unless the prize itself was gold, which
            // may have refilled it. That is why the icon is checked as the alternative.
            Assert.True(Get(Data.gold) < GameParameter.SPIN_COST || RewardUIManger.icon_name == RewardUIManger.gold);
        }

        [Fact]
        public void TheDailyRewardIsTakenOnceAndTheNextDayMovesTheCalendarOn()
        {
            NewGame();
            Set(Data.tutorial_game, 6);
            // Only the current day can be claimed. A click on day 2 pays nothing, while day 1 pays
            // 300 gold and sets dailyIsReceived.
            Do("click main_daily_button", "click daily_day2");
            Assert.Equal(0, Get(Data.gold));
            Do("click daily_day1");
            Assert.Equal(300, Get(Data.gold));
            Assert.Equal(1, Get(Data.dailyIsReceived));
            Assert.Equal(DoodleGameUIManager.STATE_CONGRATULATION, Screen());
            // A second click on day 1 leaves gold at 300.
            Do("click congratulation_ok_button", "click daily_day1");
            Assert.Equal(300, Get(Data.gold));

            // The test writes GameClock's last-day key directly as yesterday's date. The next tick
            // then treats the day as new, moving dailyDay to 2 and clearing dailyIsReceived.
            PlayerPrefs.SetString("GameClock.lastDay", DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd"));
            Do("wait 0.1");
            Assert.Equal(2, Get(Data.dailyDay));
            Assert.Equal(0, Get(Data.dailyIsReceived));
            Do("click daily_back_bg", "click main_daily_button", "click daily_day2");
            // The day 2 reward is trampoline 12, and its congratulation shows the trampoline icon.
            Assert.True(DataHelper.Instance.FindTrampoline(12).get);
            Assert.Equal(RewardUIManger.trampoline, RewardUIManger.icon_name);
        }

        [Fact]
        public void PlayingAdvancesTheTasksAndEachTierIsClaimedOnce()
        {
            NewGame();
            // Winning level 1 counts once for Trampoliner and LevelClear and adds to FlipMaster.
            WinFirstLevel();
            Assert.Equal(1, Task(TaskStatistics.ITEM.Trampoliner).CurPha);
            Assert.Equal(1, Task(TaskStatistics.ITEM.LevelClear).CurPha);
            Assert.True(Task(TaskStatistics.ITEM.FlipMaster).CurPha > 0);
            int minutes = Task(TaskStatistics.ITEM.Addictive).CurPha;
            // Addictive rises by one for 60 seconds of waiting, so it counts minutes.
            Do("wait 60");
            Assert.Equal(minutes + 1, Task(TaskStatistics.ITEM.Addictive).CurPha);

            // Trampoliner is pushed to 10 and gold is cleared. The claim below can then be
            // measured as exactly 200 gold.
            TaskStatistics.Instance.SetValueImmediately(TaskStatistics.ITEM.Trampoliner, 10);
            Set(Data.gold, 0);
            Do("click success_back", "wait 3", "click stage_back_bg", "click daily_back_bg", "click main_task_button", "wait 1");
            Assert.Equal(DoodleGameUIManager.STATE_TASK, Screen());
            // task_panel3 is the panel whose claim pays 200 gold and moves Trampoliner's CurGet to
            // 1.
            Do("click task_panel3");
            Assert.Equal(200, Get(Data.gold));
            Assert.Equal(1, Task(TaskStatistics.ITEM.Trampoliner).CurGet);
            // After the claim, clicking the same panel again pays nothing, so gold stays 200.
            Do("click congratulation_ok_button", "click rate_back_button", "click task_panel3");
            Assert.Equal(200, Get(Data.gold));
        }
    }
}
