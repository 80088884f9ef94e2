using System.Collections.Generic;
using jalriNor.Unity;
using jalriNor.Excel;

/// <summary>
/// Counts the progress of the achievements: each ITEM is the id of its Achievement row, and a value
/// added to an item goes to that row's CurPha. AddValue keeps the count until SaveTask; the
/// Immediately forms save the row at once.
/// </summary>
public class TaskStatistics : SingletonScript<TaskStatistics>
{
    public enum ITEM
    {
        Addictive = 1,
        StarChaser = 2,
        Trampoliner = 3,
        NeverGiveUp = 4,
        SpinMaster = 5,
        FlipMaster = 6,
        LevelMax = 7,
        RoleCollecter = 8,
        FullOfEnergy = 9,
        Clown = 10,
        LevelClear = 11,
        RichOne = 12,
    }

    private Dictionary<ITEM, int> pending = new Dictionary<ITEM, int>();

    public void AddValue(ITEM item, int value)
    {
        int count;
        pending.TryGetValue(item, out count);
        pending[item] = count + value;
    }

    public void AddValueImmediately(ITEM item, int value)
    {
        Achievement task = Find(item);
        task.CurPha += value;
        DataManger.Instance.SaveDB(task);
    }

    public void SetValueImmediately(ITEM item, int value)
    {
        Achievement task = Find(item);
        task.CurPha = value;
        DataManger.Instance.SaveDB(task);
    }

    /// <summary>
    /// Saves what AddValue has counted.
    /// </summary>
    public void SaveTask()
    {
        foreach (KeyValuePair<ITEM, int> entry in pending)
        {
            AddValueImmediately(entry.Key, entry.Value);
        }
        pending.Clear();
    }

    private Achievement Find(ITEM item)
    {
        return DataManger.Instance.getDBTable<Achievement>().Find(a => a.id == (int)item);
    }
}
