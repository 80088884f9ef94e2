/*
 * Describes one serializable row keyed by Level rather than by an id field, with ten further
 * columns flagged Upgrade: seven ints and three strings. Equals and DataId both work through
 * Level, which is how the type meets IDataItem<int>.
 */
using UnityEngine;
using System;
using jalriNor.Datas;
using jalriNor.Datas.Types;
using LitJson;
using jalriNor.Utilitys.Events;
using jalriNor.Utilitys.Serialization;
using Sqlites = jalriNor.Datas.Sqlites;

namespace jalriNor.Excel
{
    [Serializable]
    public class StageInfo : Sqlites.Orm.IDataItem<int>
    {
        /// <summary>
        /// Level is the key: DataId reads and writes it, so any code that goes through DataId on a
        /// stage gets this number.
        /// </summary>
        [Sqlites.Orm.Attributes.Column(IsPrimaryKey = true)]
        public int Level 			; 
        [Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public int mode ;
        [Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public int task_1 ;
        [Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public string task_2 ;
        [Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public string task_3 ;
        [Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public int bonus_frequency ;
        [Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public int trampoline ;
        [Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public int level_reward ;
        [Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public int energy ;
        [Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public string tricks ;
        [Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public int star ;

        /// <summary>
        /// Two stages at Level 4 compare equal whatever their mode, energy or task fields hold.
        /// </summary>
        public override bool Equals(object obj)
        {
            return this.Level.Equals(((StageInfo)obj).Level);
        }
        [Sqlites.Orm.Attributes.Column(Ignore = true)]
        public virtual int DataId {
            get { return this.Level; }
            set { this.Level = value; }
        }
    }
}
