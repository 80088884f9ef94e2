/*
 * Interface for a column value that fills itself from its string form.
 */
using System;

namespace jalriNor.Datas.Sqlites.Orm
{
    /// <summary>
    /// 字段解析器
    /// </summary>
    public interface IColumnParser
    {
        void FromString(String str);
    }
}
