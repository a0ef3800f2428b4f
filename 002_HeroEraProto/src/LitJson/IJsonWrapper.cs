/*
 * Defines the value model for JSON nodes. JsonType tags the kind of value a node holds.
 * IJsonWrapper joins list access and ordered-dictionary access with typed Is, Get and Set members
 * and ToJson output, so one node can act as an array, an object or a scalar.
 */
using System;
using System.Collections;
using System.Collections.Specialized;

namespace LitJson {
	/// <summary>JSON类型</summary>
     public enum JsonType  {
         /// <summary>
         /// Value 0, so default(JsonType) is None.
         /// </summary>
         None,
         Object,
         Array,
         String,
         Int,
         Long,
         Double,
         Boolean
     }
 
     /// <summary>JSON数据接口</summary>
     public interface IJsonWrapper : IList, IOrderedDictionary
     {
         bool IsArray { get; }//是否是数组
         bool IsBoolean { get; }//是否是布尔变量
         bool IsDouble { get; }//是否是doule
         bool IsInt { get; }//是否是INT
         bool IsLong { get; }//是否是long
         bool IsObject { get; }//是否是一个对象
         bool IsString { get; }//是否是字符值
 
         bool GetBoolean ();//获取布尔变量
         double GetDouble ();//获取double
         int GetInt ();//获取INT
         long GetLong ();//获取long
         string GetString ();//获取字符
 
         void SetBoolean (bool val);//设置布尔变量
         void SetDouble (double val);//设置double值
         void SetInt (int val);//设置INT值
         void SetLong (long val);//设置LONG值
         void SetString (string val);//设置字符串
 
         /// <summary>生成JSON格式的字符串.</summary>
         string ToJson();
         /// <summary>以Write类型写入流中.</summary>
         void ToJson (JsonWriter writer);
 
         /// <summary>类型</summary>
         JsonType GetJsonType();
         void SetJsonType(JsonType type);
     }
 }
