using System;

namespace SphinxNetwork.CustomExceptions
{
    /// <summary>
    /// 应答无法解析为JSON时抛出，保留原始应答文本
    /// </summary>
    public class ParseJsonException : Exception
    {
        public ParseJsonException(string message, string json, Exception innerException)
            : base(message, innerException)
        {
            Json = json;
        }

        /// <summary>
        /// The reply text that could not be parsed.
        /// </summary>
        public string Json { get; }
    }
}
