/*
 * Describes one serializable row keyed by Number, with seven further columns flagged Upgrade:
 * strings for Type, Name, Animation and IconName, an int Value, a float TrickTimes and a bool Get.
 * Equals and DataId both go through Number.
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
    public class TricksInfo : Sqlites.Orm.IDataItem<int>
    {
        /// <summary>
        /// Number is the key and is also the value that DataId exposes.
        /// </summary>
        [Sqlites.Orm.Attributes.Column(IsPrimaryKey = true)]
        public int Number;
        [Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public string Type;
        [Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public string Name;
        [Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public string Animation ;
        [Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public int Value ;
        [Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public string IconName;
        [Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public float TrickTimes;
        [Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public bool Get;

        /// <summary>
        /// Two tricks numbered 12 compare equal whatever their Value or Get fields hold.
        /// </summary>
        public override bool Equals(object obj)
        {
            return this.Number.Equals(((TricksInfo)obj).Number);
        }
        [Sqlites.Orm.Attributes.Column(Ignore = true)]
        public virtual int DataId {
            get { return this.Number; }
            set { this.Number = value; }
        }
    }
}
