using System;

namespace RoadDataModel.Exceptions
{
    /// <summary>
    /// Road kernel errors as thrown by a Road kernel operation.
    /// </summary>
    public class RoadOperationException : DBridgeException
    {
        /// <summary>
        /// Pass the underlying failure here so its stack trace stays reachable through
        /// InnerException.
        /// </summary>
        public RoadOperationException(string message, Exception innerException) : base(message, innerException) { }
        public RoadOperationException(string message) : base(message) { }
    }

    /// <summary>
    /// LandXML errors as thrown by a Road kernel operation.
    /// </summary>
    public class LandXMLOperationException : DBridgeException
    {
        public LandXMLOperationException(string message, Exception innerException) : base(message, innerException) { }
        public LandXMLOperationException(string message) : base(message) { }
    }

    /// <summary>
    /// DBridge errors as thrown by a DBridge operation.
    /// </summary>
    public class DBridgeException:Exception
    {
        /// <summary>
        /// Road and LandXML errors both derive from this type, so one catch of DBridgeException
        /// handles all three.
        /// </summary>
        public DBridgeException(string message, Exception innerException) : base(message, innerException) { }
        public DBridgeException(string message) : base(message) { }
    }
}
