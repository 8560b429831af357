using UnityEngine;

namespace MetaGame
{
    /// <summary>
    /// Parameter name and value for analytic event.
    /// </summary>
    public struct LogParameter
    {
        /// <summary>
        /// Public fields let callers read or overwrite the name and value after construction.
        /// </summary>
        public string _name;
        /// <summary>
        /// Stored as object, so a value-type argument is boxed and its kind is known only when
        /// read.
        /// </summary>
        public object _paramValue;

        /// <summary>
        /// Initialize LogParameter.
        /// </summary>
        /// <param name="name">Parameter name.</param>
        /// <param name="paramValue">Parameter value.</param>
        public LogParameter(string name, object paramValue)
        {
            _name = name;
            _paramValue = paramValue;
        }
    }
}
