/*
 * Interface for a stored record that exposes a settable id of type IdType.
 */
namespace jalriNor.Datas.Sqlites.Orm
{
    public interface IDataItem<IdType>
    {
        IdType DataId { get; set; }        
    }
}
