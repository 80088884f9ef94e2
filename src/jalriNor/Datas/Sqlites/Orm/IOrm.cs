/*
 * Interface for basic ORM operations over a database connection. It covers opening and closing the
 * connection; checking for, creating and dropping tables mapped from classes; and inserting, bulk
 * inserting, updating, upserting, deleting and selecting rows. A table can be identified by
 * generic type, by an instance or by a runtime Type. The non-generic overloads take or return an
 * untyped IList for callers that know the Type only at runtime.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace jalriNor.Datas.Sqlites.Orm
{
    /// <summary>
    /// ORM基本操作
    /// </summary>
    public interface IOrm
    {
        /// <summary>
        /// 打开数据库连接
        /// </summary>
        void OpenConnection(String connectionString);

        /// <summary>
        /// 关闭连接
        /// </summary>
        void CloseConnection();

        /// <summary>
        /// 数据表是否存在
        /// </summary>
        Boolean IsTableExist<T>(T t) where T : class;

        /// <summary>
        /// 数据表是否存在
        /// </summary>
        Boolean IsTableExist<T>() where T : class;

        /// <summary>
        /// 数据表是否存在
        /// </summary>
        Boolean IsTableExist(Type type);

        /// <summary>
        /// 创建数据表
        /// </summary>
        void CreateTable<T>() where T : class;

        /// <summary>
        /// 创建数据表
        /// </summary>
        void CreateTable<T>(T t) where T : class;

        /// <summary>
        /// 创建数据表
        /// </summary>
        void CreateTable(Type type);

        /// <summary>
        /// 删除数据表
        /// </summary>
        void DropTable<T>() where T : class;

        /// <summary>
        /// 插入
        /// </summary>
        void Insert<T>(T t) where T : class;

        /// <summary>
        /// 批量插入
        /// </summary>
        void BulkInsert<T>(List<T> list) where T : class;
        /// <summary>
        /// 批量插入
        /// </summary>
        void BulkInsert(IList list, Type type);
        /// <summary>
        /// 删除
        /// </summary>
        void Delete<T>(T t) where T : class;

        /// <summary>
        /// Delete all data
        /// </summary>
        /// <returns></returns>
        void DeleteAll<T>() where T : class;

        /// <summary>
        /// 更新
        /// </summary>
        void Update<T>(T t) where T : class;

        /// <summary>
        /// 插入更新
        /// </summary>
        void InsertOrUpdate<T>(T t) where T : class;        

        /// <summary>
        // 查询全部
        /// </summary>
        List<T> SelectAll<T>() where T : class;
        
        /// <summary>
        /// Untyped counterpart of SelectAll&lt;T&gt; for a Type known only at runtime; callers cast
        /// the items in the IList.
        /// </summary>
        IList SelectAll(Type type);
    }    
}
