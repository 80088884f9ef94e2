/*
 * Describes one serializable row keyed by an int id, with eight further columns flagged Upgrade:
 * strings for config, name, Type and Discription, an int color and Price, a float Addition and a
 * bool. Equals and DataId both work through id, which is how the type meets IDataItem<int>.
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
    public class TrampolineInfo : Sqlites.Orm.IDataItem<int>
    {
        [Sqlites.Orm.Attributes.Column(IsPrimaryKey = true)]
        public int id;
        [Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public string config;
        [Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public string name ;
        [Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public int color ;
        [Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public string Type ;
        [Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public string Discription ;
        [Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public int Price ;
        [Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public float Addition ;
        [Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public bool get ;

        /// <summary>
        /// Two trampolines with id 5 compare equal even when one has get set to true and the other
        /// to false, because only id is compared.
        /// </summary>
        public override bool Equals(object obj)
        {
            return this.id.Equals(((TrampolineInfo)obj).id);
        }
        [Sqlites.Orm.Attributes.Column(Ignore = true)]
        public virtual int DataId {
            get { return id; }
            set { id = value; }
        }
    }
}
