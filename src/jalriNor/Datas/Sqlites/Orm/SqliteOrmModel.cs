/*
 * Base for a database model. Its constructor opens the SQLite file and runs the subclass's
 * generator before any row is read or written. The public methods then pass straight through to
 * the ORM helper.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace jalriNor.Datas.Sqlites.Orm
{
    /// <summary>
    /// Opens the database GetDbName() in Application.persistentDataPath and lets NewGenerator() seed
    /// or upgrade it, then serves the rows.
    /// </summary>
    public abstract class SqliteOrmModel
    {
        protected YxSqliteOrmHelper orm = new YxSqliteOrmHelper();

        protected abstract String GetDbName();

        protected abstract Generator NewGenerator();

        /// <summary>
        /// GetDbName and NewGenerator are called from the base constructor, so they run before the
        /// subclass constructor's body and must not depend on anything that body sets.
        /// </summary>
        protected SqliteOrmModel()
        {
            orm.OpenConnection("Data Source=" + Path.Combine(Application.persistentDataPath, GetDbName()));
            Generator generator = NewGenerator();
            // The generator receives the already opened helper, so seeding or upgrading is
            // finished before the first SelectAll or InsertOrUpdate.
            generator.Generate(orm, generator.GetGenerateInfos());
        }

        public List<T> SelectAll<T>() where T : class
        {
            return orm.SelectAll<T>();
        }

        public void InsertOrUpdate<T>(T t) where T : class
        {
            orm.InsertOrUpdate(t);
        }

        public void Close()
        {
            orm.CloseConnection();
        }
    }
}
