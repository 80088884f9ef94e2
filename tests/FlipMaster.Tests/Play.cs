using System;
using System.IO;
using System.Linq;
using jalriNor.Unity;
using UnityEngine;
using Data = jalriNor.Unity.DataManger.DataType;

namespace FlipMaster.Tests
{
    /// <summary>
    /// Starts the example's scene over a data folder and types the host's commands into it.
    /// </summary>
    static class Play
    {
        public static string NewDataFolder()
        {
            string path = Path.Combine(Path.GetTempPath(), "flipmaster-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", path);
            return path;
        }

        /// <summary>A new player: a fresh data folder, the scene started and loaded up to the main screen.</summary>
        public static void NewGame()
        {
            NewDataFolder();
            Restart();
        }

        /// <summary>A player past the tutorials, with today's daily reward taken and no offer running.</summary>
        public static void Veteran()
        {
            NewGame();
            Set(Data.tutorial_game, 6);
            Set(Data.tutorial_shop, 7);
            Set(Data.dailyIsReceived, 1);
            Set(Data.isShowLTO, 0);
            Restart();
        }

        /// <summary>The game closed and opened again over the same data.</summary>
        public static void Restart()
        {
            Engine.Reset();
            UnityEngine.Random.InitState(7);
            Host.StartScene();
            Host.Run(GameParameter.LOADING_TIME + 1);
        }

        public static string Do(params string[] commands)
        {
            return string.Join("\n", commands.Select(Host.Run));
        }

        public static string Screen()
        {
            return SingletonScript<DoodleGameUIManager>.Instance.CurrentStateKey;
        }

        public static string Label(string path)
        {
            return GameObject.Find("UI Root/Camera/Anchor/" + path).GetComponent<UILabel>().text;
        }

        public static int Get(DataManger.DataType type)
        {
            return DataManger.Instance.getInt(type);
        }

        public static jalriNor.Excel.Achievement Task(TaskStatistics.ITEM item)
        {
            return DataManger.Instance.getDBTable<jalriNor.Excel.Achievement>().Find(a => a.id == (int)item);
        }

        public static void Set(DataManger.DataType type, int value)
        {
            DataManger.Instance.setInt(type, value);
        }

        /// <summary>Plays the first tutorial level to its win.</summary>
        public static void WinFirstLevel()
        {
            Do("click main_stage_button", "click stage_level_info1", "wait 3", "click gaming1_tips_bg", "wait 31");
            FlipToTheEnd();
        }

        /// <summary>Flips until the level is won and its end screen is up.</summary>
        public static void FlipToTheEnd()
        {
            for (int i = 0; i < 20 && Screen() == DoodleGameUIManager.STATE_GAME; i++)
            {
                Flip();
                Do("wait 1");
            }
        }

        public static void Flip()
        {
            Do("touch down", "wait 1", "touch up", "wait 3");
        }
    }
}
