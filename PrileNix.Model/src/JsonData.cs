/*
 * ToString serializes the whole object with Json.NET, so data is written according to its runtime
 * type.
 */
using Newtonsoft.Json;
using System;

namespace PrileNix.Model
{
    /// <summary>
    /// 返回给前端的json对象序列化类
    /// </summary>
    public class JsonData
    {
        public int code { get; set; }

        public string msg { get; set; }

        public int count { get; set; }

        public Object data { get; set; }

        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
