/*
 * Describes one serializable row keyed by a string id, with three further columns flagged Upgrade.
 * Identity runs entirely through id: Equals compares it, and DataId reads and writes it, which is
 * how the type meets IDataItem<string>.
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
    public class LimitTimeOffer : Sqlites.Orm.IDataItem<string>
    {
        [Sqlites.Orm.Attributes.Column(IsPrimaryKey = true)]
        public string id;
        [Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public string good_id ;
        [Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public string good_icon ;
        [Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public float good_count ;

        /// <summary>
        /// Two offers with id "a" compare equal even if their good_count values differ, because
        /// only the id strings are compared.
        /// </summary>
        public override bool Equals(object obj)
        {
            return this.id.Equals(((LimitTimeOffer)obj).id);
        }
        [Sqlites.Orm.Attributes.Column(Ignore = true)]
        public virtual string DataId {
            get { return id; }
            set { id = value; }
        }
    }
}
