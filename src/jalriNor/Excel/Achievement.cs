/*
 * Row class for the achievement table, read and written by the ORM helper through its public
 * fields, in declaration order. id is the column rows are matched by. DataId is marked Ignore, so
 * it exposes id through IDataItem without becoming a column of its own.
 */
using System;
using Sqlites = jalriNor.Datas.Sqlites;

namespace jalriNor.Excel
{
    /// <summary>
    /// Row of the achievement table: three phase thresholds with their "type#id#count" rewards,
    /// the progress CurPha and the number of rewards collected CurGet.
    /// </summary>
    [Serializable]
    public class Achievement : Sqlites.Orm.IDataItem<int>
    {
        [Sqlites.Orm.Attributes.Column(IsPrimaryKey = true)]
        public int id;
        /// <summary>
        /// Every column except the key id is marked Upgrade.
        /// </summary>
        [Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public string AchTit;
        [Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public string AchDes;
        [Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public int Pha1;
        [Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public string Rew1;
        [Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public int Pha2;
        [Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public string Rew2;
        [Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public int Pha3;
        [Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public string Rew3;
        [Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public int CurPha;
        [Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public int CurGet;

        [Sqlites.Orm.Attributes.Column(Ignore = true)]
        public virtual int DataId {
            get { return id; }
            set { id = value; }
        }
    }
}
