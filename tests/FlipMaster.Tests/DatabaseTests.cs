/*
 * Tests that the SQLite model seeds a new database once and carries saved rows through a reopen
 * and a version upgrade. Each test first points UNITY_PERSISTENT_DATA_PATH at a folder that does
 * not exist yet. It then opens a Model.SqliteModel, changes rows with InsertOrUpdate and closes
 * it. A second model opened on the same folder then shows what survived. That environment variable
 * is shared by the whole process, so the assembly attribute turns off parallel test runs.
 */
using System;
using System.IO;
using System.Linq;
using jalriNor.Datas.Sqlites.Orm;
using jalriNor.Excel;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FlipMaster.Tests
{
    public class DatabaseTests
    {
        /// <summary>
        /// Builds a temp path with a new GUID in it and sets it as UNITY_PERSISTENT_DATA_PATH.
        /// Application.persistentDataPath then resolves there and creates the folder on first read.
        /// PlayerPrefs also moves to a file inside it, because its cache is dropped whenever the
        /// file path changes.
        /// </summary>
        static string FreshDataFolder()
        {
            string path = Path.Combine(Path.GetTempPath(), "flipmaster-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", path);
            return path;
        }

        [Fact]
        public void FreshDatabaseIsSeededOnceAndKeepsSavedRows()
        {
            FreshDataFolder();
            Model.SqliteModel model = new Model.SqliteModel();
            var stages = model.SelectAll<StageInfo>();
            Assert.Equal(60, stages.Count);
            // Level 6 is seeded with mode 0. The menu tests rely on this when they hand out stars.
            Assert.Equal(0, stages.Single(s => s.Level == 6).mode);
            Assert.Equal(14, model.SelectAll<DaliyReward>().Count);
            Assert.Equal("coin", model.SelectAll<DaliyReward>()[0].reward_type);
            Assert.Contains(model.SelectAll<Achievement>(), a => a.AchTit == "Addictive" && a.Pha1 == 5);
            Assert.True(model.SelectAll<RoleInfo>().Single(r => r.id == "RoleInfo_01").get);
            Assert.Equal("4", model.SelectAll<DbInfo>().Single(d => d.key == "version").value);

            // One row is changed before closing. The reopen can then show two things: seeding did
            // not run a second time (still 60 stages and one DbInfo row), and the saved CurPha of
            // 3 is read back.
            Achievement first = model.SelectAll<Achievement>()[0];
            first.CurPha = 3;
            model.InsertOrUpdate(first);
            model.Close();

            Model.SqliteModel reopened = new Model.SqliteModel();
            Assert.Equal(60, reopened.SelectAll<StageInfo>().Count);
            Assert.Single(reopened.SelectAll<DbInfo>());
            Assert.Equal(3, reopened.SelectAll<Achievement>()[0].CurPha);
            reopened.Close();
        }

        [Fact]
        public void OlderVersionRunsTheGeneratorsUpgradeSqlAndKeepsOwnedItems()
        {
            FreshDataFolder();
            Model.SqliteModel model = new Model.SqliteModel();
            // The first trick not yet owned is bought. Its Number is kept so the same row can be
            // found after the upgrade.
            TricksInfo trick = model.SelectAll<TricksInfo>().First(t => !t.Get);
            trick.Get = true;
            model.InsertOrUpdate(trick);
            StageInfo stage = model.SelectAll<StageInfo>().Single(s => s.Level == 1);
            stage.star = 3;
            model.InsertOrUpdate(stage);
            RoleInfo nik = model.SelectAll<RoleInfo>().Single(r => r.id == "RoleInfo_01");
            nik.Level = 2;
            nik.Exp = 1;
            // Level, Exp and CrtHei are all changed, so the kept tuple can only match if the
            // upgrade leaves this role row as it was saved.
            nik.CrtHei += nik.Range;
            model.InsertOrUpdate(nik);
            Achievement task = model.SelectAll<Achievement>()[0];
            task.CurPha = task.Pha1;
            task.CurGet = 1;
            model.InsertOrUpdate(task);
            // Writing version 1 over the seeded 4 makes the next open treat the file as an older
            // database. The asserts after it check that every row changed above survives.
            model.InsertOrUpdate(new DbInfo { key = "version", value = "1" });
            model.Close();

            Model.SqliteModel upgraded = new Model.SqliteModel();
            Assert.True(upgraded.SelectAll<TricksInfo>().Single(t => t.Number == trick.Number).Get);
            Assert.Equal(60, upgraded.SelectAll<StageInfo>().Count);
            Assert.Equal(3, upgraded.SelectAll<StageInfo>().Single(s => s.Level == 1).star);
            RoleInfo kept = upgraded.SelectAll<RoleInfo>().Single(r => r.id == "RoleInfo_01");
            Assert.Equal((2, 1, nik.CrtHei), (kept.Level, kept.Exp, kept.CrtHei));
            Achievement keptTask = upgraded.SelectAll<Achievement>().Single(a => a.id == task.id);
            Assert.Equal((task.Pha1, 1), (keptTask.CurPha, keptTask.CurGet));
            // After the upgrade, the offer with id 1.0 must list four different goods. Duplicates
            // are removed first, so repeated good rows do not count twice.
            Assert.Equal(4, upgraded.SelectAll<LimitTimeOffer>().Where(o => o.id == "1.0").Select(o => o.good_id).Distinct().Count());
            // Only one DbInfo row exists after the upgrade, and it reads version 4 again.
            Assert.Equal("4", upgraded.SelectAll<DbInfo>().Single().value);
            upgraded.Close();
        }
    }
}
