/*
 * Describes one serializable row keyed by an int id, with a name, a description, a star count and
 * a bool flagged Upgrade. Equals and DataId both work through id, which is how the type meets
 * IDataItem<int>.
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
    public class SceneInfo : Sqlites.Orm.IDataItem<int>
    {
        [Sqlites.Orm.Attributes.Column(IsPrimaryKey = true)]
        public int id;
        [Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public string name;
        [Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public string Discription ;
        [Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public int Stars ;
        [Sqlites.Orm.Attributes.Column(Upgrade = true)]
        public bool get;

        /// <summary>
        /// This is int equality on id alone: two scenes with id 3 compare equal regardless of their
        /// Stars or get values.
        /// </summary>
        public override bool Equals(object obj)
        {
            return this.id.Equals(((SceneInfo)obj).id);
        }
        [Sqlites.Orm.Attributes.Column(Ignore = true)]
        public virtual int DataId {
            get { return id; }
            set { id = value; }
        }
    }
}
