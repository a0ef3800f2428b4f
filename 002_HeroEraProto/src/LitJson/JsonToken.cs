/*
 * Token kinds a JSON reader can report, with None at 0 as the default.
 */
namespace LitJson {
	/// <summary>JSON发送的类型</summary>
     public enum JsonToken {
         None,
 
         ObjectStart,
         PropertyName,
         ObjectEnd,
         ArrayStart,
         ArrayEnd,
         Int,
         Long,
         Double,
         String,
         Boolean,
         Null
     }
 }
