/*
 * Describes one serializable row keyed by an int id, with star_count, a string price_id and count
 * flagged Upgrade. Equals and DataId both work through id.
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
    public class StarInfo : Sqlites.Orm.IDataItem<int>
    {
        [Sqlites.Orm.Attributes.Column(IsPrimaryKey = true)]
        public int id;
        [Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public int star_count;
        [Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public string price_id ;
        [Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public int count;

        /// <summary>
        /// Two rows with id 2 are equal even if their star_count values differ, because only id is
        /// compared.
        /// </summary>
        public override bool Equals(object obj)
        {
            return this.id.Equals(((StarInfo)obj).id);
        }
        [Sqlites.Orm.Attributes.Column(Ignore = true)]
        public virtual int DataId {
            get { return id; }
            set { id = value; }
        }
    }
}
