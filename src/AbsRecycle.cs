using System;

/// <summary>
/// A pool of reusable items, each made from an object by NewRecycleItem.
/// </summary>
public abstract class AbsRecycle<T> where T : AbsRecycleItem
{
    public abstract T NewRecycleItem(UnityEngine.Object newObj);
}

/// <summary>
/// A pooled item: Retain takes it, Release gives it back.
/// </summary>
public abstract class AbsRecycleItem
{
    public abstract void Retain();
    public abstract void Release();
    public abstract Boolean IsUsing();
}
