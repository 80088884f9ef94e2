/*
 * Singleton that gives access to a SQLite ORM model over the flipMaster.db database. The model is
 * created on first use of dataModel or in Start, which also selects the StageInfo rows.
 * SqliteModel names the database file and hands out one FlipMasterGenerator, created lazily.
 */
using UnityEngine;
using jalriNor.Unity;
using jalriNor.Datas.Sqlites.Orm;
using jalriNor.Excel;

public class Model : SingletonScript<Model> {
    private SqliteModel model;
    public SqliteModel dataModel {
        get {
            if (model == null) {
                model = new SqliteModel();
            }
            return model;
        }
    }

    private void initModel() {
        model = new SqliteModel();
    }

    private void Start()
    {
        if (model == null)
        {
            initModel();
        }
        model.SelectAll<StageInfo>();
    }

    /// <summary>
    /// Sqlite数据库.
    /// </summary>
    public class SqliteModel : SqliteOrmModel {
        protected override string GetDbName() {
            return "flipMaster.db";
        }

        protected override Generator NewGenerator() {
            if (sGenerator == null) {
                sGenerator = new FlipMasterGenerator();
            }
            return sGenerator;
        }
    }

    /// <summary>
    /// Static, so every SqliteModel instance, including one made by initModel, gets the same
    /// generator.
    /// </summary>
    static FlipMasterGenerator sGenerator;
}
