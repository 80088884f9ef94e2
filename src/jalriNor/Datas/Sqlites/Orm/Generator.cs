using System.Collections.Generic;

namespace jalriNor.Datas.Sqlites.Orm
{
    /// <summary>
    /// Seeds or upgrades a database when its model opens it.
    /// </summary>
    public abstract class Generator
    {
        public abstract void Generate(IOrm sqliteHelper, List<GenerateInfo> generateInfos);

        public abstract List<GenerateInfo> GetGenerateInfos();
    }

    /// <summary>
    /// What a generator is told to build; FlipMasterGenerator builds its tables itself and passes none.
    /// </summary>
    public class GenerateInfo
    {
    }

    /// <summary>
    /// Row of the key/value table that holds the database version.
    /// </summary>
    public class DbInfo
    {
        [Attributes.Column(IsPrimaryKey = true)]
        public string key;
        public string value;
    }
}
