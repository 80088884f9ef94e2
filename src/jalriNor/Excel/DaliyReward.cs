using System;
using Sqlites = jalriNor.Datas.Sqlites;

namespace jalriNor.Excel
{
    /// <summary>
    /// Row of the daily reward table: the reward of day id, of type coin, trampoline or trick.
    /// </summary>
    [Serializable]
    public class DaliyReward : Sqlites.Orm.IDataItem<int>
    {
        [Sqlites.Orm.Attributes.Column(IsPrimaryKey = true)]
        public int id;
        [Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public string reward_type;
        [Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public int reward_id;
        [Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public int reward_num;

        [Sqlites.Orm.Attributes.Column(Ignore = true)]
        public virtual int DataId {
            get { return id; }
            set { id = value; }
        }
    }
}
