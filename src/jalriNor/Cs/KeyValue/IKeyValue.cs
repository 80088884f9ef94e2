/*
 * Interfaces for key-value stores whose get, set and contains methods are generic per call rather
 * than fixed by the interface type. The one- and two-parameter variants inherit the base interface
 * and declare methods of the same shape, which hide the inherited ones.
 */
using System;

namespace jalriNor.Cs.KeyValue
{
    public interface IKeyValue
    {
        /// <summary>
        /// 获取一个值
        /// </summary>
        TValue GetValue<TKey, TValue>(TKey key);
        /// <summary>
        /// 设置一个值
        /// </summary>    
        void SetValue<TKey, TValue>(TKey key, TValue value);

        /// <summary>
        /// 是否存在key
        /// </summary>
        Boolean ContainsKey<TKey, TValue>(TKey key);

        /// <summary>
        /// 是否存在val
        /// </summary>
        Boolean ContainsValue<TKey, TValue>(TValue value);
    }

    public interface IKeyValue<TKey> : IKeyValue
    {
        /// <summary>
        /// Even here the key type is chosen per call through T0.
        /// </summary>
        TValue GetValue<T0, TValue>(T0 key);
        void SetValue<T0, TValue>(T0 key, TValue value);
        Boolean ContainsKey<T0, TValue>(T0 key);
        Boolean ContainsValue<T0, TValue>(TValue value);
    }

    public interface IKeyValue<TKey, TValue> : IKeyValue
    {
        T1 GetValue<T0, T1>(T0 key);
        void SetValue<T0, T1>(T0 key, T1 value);
        Boolean ContainsKey<T0, T1>(T0 key);
        Boolean ContainsValue<T0, T1>(T1 value);
    }
}
