/*
 * Describes one serializable row keyed by an Int32 ID, with Content, Count and Probability flagged
 * Upgrade. Equals and DataId both read ID, which is how the type meets IDataItem<int>.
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
    public class SlotInfo : Sqlites.Orm.IDataItem<int>
    {
        [Sqlites.Orm.Attributes.Column(IsPrimaryKey = true)]
        public Int32 ID;
        [Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public String Content;
        [Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public Int32 Count;
        [Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public Int32 Probability;
        /// <summary>
        /// Two slots with ID 7 compare equal even if their Probability values differ, because only
        /// ID is compared.
        /// </summary>
        public override bool Equals(object obj)
        {
            return this.ID.Equals(((SlotInfo)obj).ID);
        }
        [Sqlites.Orm.Attributes.Column(Ignore = true)]
        public virtual int DataId {
            get { return this.ID; }
            set { this.ID = value; }
        }
    }
}
