using Newtonsoft.Json;

namespace WisdomSiteManagement.Model
{
    /// <summary>
    /// 通讯响应对象
    /// </summary>
    public class Response<T>
    {
        /// <summary>
        /// 数据
        /// </summary>
        [JsonProperty("data")]
        public T data;
    }
}
