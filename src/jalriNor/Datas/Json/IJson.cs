/*
 * Interfaces for objects that fill themselves from JSON text, and for a library that converts
 * between JSON strings and objects, either by generic type or by runtime Type.
 */
using System;

namespace jalriNor.Datas.Json
{
    /// <summary>
    /// 通用Json接口
    /// </summary>
    public interface IJson
    {
        void Parse(String json);
    }

    public interface JsonLib
    {
        T JsonToObject<T>(String json);
        object JsonToObject(String json, Type type);
        String ObjectToJson<T>(T t);        
    }
}
