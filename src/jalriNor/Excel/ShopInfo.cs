/*
 * Describes one serializable row keyed by a string id, with a price held as a string and an int
 * count, both flagged Upgrade. Equals and DataId both work through id.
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
    public class ShopInfo : Sqlites.Orm.IDataItem<string>
    {
        [Sqlites.Orm.Attributes.Column(IsPrimaryKey = true)]
        public string id 	;
        [Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public string price_dollars ;
        [Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public int count ;

        /// <summary>
        /// Only the id strings are compared, so count and price_dollars play no part in equality.
        /// </summary>
        public override bool Equals(object obj)
        {
            return this.id.Equals(((ShopInfo)obj).id);
        }
        [Sqlites.Orm.Attributes.Column(Ignore = true)]
        public virtual string DataId {
            get { return this.id; }
            set { this.id = value; }
        }
    }
}
