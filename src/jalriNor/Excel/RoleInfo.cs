/*
 * Describes one serializable row keyed by a string id, with fourteen further columns flagged
 * Upgrade: a name, integer stats, an ordering string, a float price and a bool. Equals and DataId
 * both work through id alone, which is how the type meets IDataItem<string>.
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
    public class RoleInfo : Sqlites.Orm.IDataItem<string>
    {
        /// <summary>
        /// This is the primary key, and Equals and DataId both go through it, so changing it
        /// changes the row's identity.
        /// </summary>
        [Sqlites.Orm.Attributes.Column(IsPrimaryKey = true)]
        public string id;
        [Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public string name ;
        [Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public int Level;
        [Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public int Needed;
        [Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public int Exp;
        [Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public int CrtHei ;
        [Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public int CrtRot ;
        [Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public int CrtSta ;
        [Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public int LitHei ;
        [Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public int LitRot ;
        [Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public int LitSta ;
        [Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public string orderCol;
        [Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public int Range ;
        [Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public float Price ;
        [Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public bool get ;

        /// <summary>
        /// Equality ignores every stat: two roles with id "r1", one at Level 1 and one at Level 5,
        /// are equal because only the id strings are compared.
        /// </summary>
        public override bool Equals(object obj)
        {
            return this.id.Equals(((RoleInfo)obj).id);
        }
        /// <summary>
        /// DataId is a second view of id, not separate storage: setting DataId to "r2" makes id
        /// "r2". It carries Ignore = true, while id carries IsPrimaryKey.
        /// </summary>
        [Sqlites.Orm.Attributes.Column(Ignore = true)]
        public virtual string DataId {
            get { return id; }
            set { id = value; }
        }
    }
}
