/*
 * Gathers the library's throw helpers so each kind of error has one message template. Every method
 * formats its arguments into a standard .NET exception and throws it, so none returns normally.
 * ArgumentName holds the argument names that callers pass to the helpers that take one.
 */
using System;

namespace REX.Bridges.Common
{
    /// <summary>
    /// Throws the library's exceptions with uniform messages. Each helper builds the exception and
    /// throws it; none returns.
    /// </summary>
    public static class BException
    {
        /// <summary>
        /// Names of the arguments the helpers report.
        /// </summary>
        public static class ArgumentName
        {
            /// <summary>
            /// Passed as argumentName; ThrowArgumentNullException(ArgumentName.Host) gives an
            /// ArgumentNullException whose ParamName is "host".
            /// </summary>
            public const string Bridge = "bridge";
            public const string BridgeClassType = "bridgeClassType";
            public const string Count = "count";
            public const string Element = "element";
            public const string Extension = "extension";
            public const string ExtensionChildObject = "extensionChildObject";
            public const string ExtensionParentObject = "extensionParentObject";
            public const string Host = "host";
            public const string Index = "index";
            public const string Message = "message";
            public const string Messages = "messages";
            public const string Type = "type";
            public const string Xyz = "xyz";
        }

        /// <summary>
        /// Throws the given object unchanged; if it was thrown before, its stack trace now starts
        /// in this helper.
        /// </summary>
        public static void Throw(Exception exception)
        {
            throw exception;
        }

        public static void ThrowArgumentNullException(string argumentName)
        {
            throw new ArgumentNullException(argumentName);
        }

        /// <summary>
        /// Both parts go through string.Format, so a null value prints as empty; value 3 with
        /// typeof(int) gives "The value '3' of System.Int32 is not supported.".
        /// </summary>
        public static void ThrowArgumentExceptionValueNotSupported(object value, Type type)
        {
            throw new ArgumentException(string.Format("The value '{0}' of {1} is not supported.", value, type));
        }

        public static void ThrowArgumentExceptionSlopeTypeCantBeTwoSlopes(string slopeName, string twoSlopesName)
        {
            throw new ArgumentException(string.Format("{0} can't be '{1}'.", slopeName, twoSlopesName));
        }

        public static void ThrowArgumentExceptionStreamingContextDoesNotContainEntry(string entryName)
        {
            throw new ArgumentException(string.Format("The streaming context does not contain the entry '{0}'.", entryName));
        }

        public static void ThrowArgumentExceptionStreamingContextDoesNotContainEntry(string entryName, Type type)
        {
            throw new ArgumentException(string.Format("The streaming context does not contain the entry '{0}' of type {1}.", entryName, type));
        }

        /// <summary>
        /// Throws an ArgumentException, like the other streaming context helpers.
        /// </summary>
        public static void ThrowExceptionStreamingContextIsNotDictionarised()
        {
            throw new ArgumentException("The streaming context does not hold a dictionary.");
        }

        /// <summary>
        /// Reports an object's state, so it throws InvalidOperationException rather than
        /// ArgumentException.
        /// </summary>
        public static void ThrowExceptionExtensionChildObjectHasNoParentObject(Type childType)
        {
            throw new InvalidOperationException(string.Format("The object of {0} has no parent object.", childType));
        }

        /// <summary>
        /// The name goes only into the message; DivideByZeroException keeps no ParamName.
        /// </summary>
        public static void ThrowDivideByZeroException(string argumentName)
        {
            throw new DivideByZeroException(string.Format("Division by zero in '{0}'.", argumentName));
        }

        /// <summary>
        /// Both bounds are exclusive: lowerExclusive -1 and upperExclusive 5 read "greater than -1
        /// and less than 5", so 0 to 4 are allowed; the exception's ActualValue holds value.
        /// </summary>
        public static void ThrowIndexOutOfRanceException(string argumentName, int value, int lowerExclusive, int upperExclusive)
        {
            throw new ArgumentOutOfRangeException(argumentName, value,
                string.Format("The value must be greater than {0} and less than {1}.", lowerExclusive, upperExclusive));
        }

        public static void ThrowInvalidCastException(string argumentName, Type type, Type expectedType)
        {
            throw new InvalidCastException(string.Format("'{0}' of {1} can't be cast to {2}.", argumentName, type, expectedType));
        }

        /// <summary>
        /// The transaction log is appended verbatim after the message.
        /// </summary>
        public static void ThrowInvalidOperationExceptionSecondAttemptToSetParameterValueInOneTransaction(string elementName, string bridgeName, string log)
        {
            throw new InvalidOperationException(string.Format(
                "Second attempt to set a parameter value of '{0}' ({1}) in one transaction. Transaction log: {2}", elementName, bridgeName, log));
        }

        public static void ThrowNotImplementedMethod_LinearUnitsAreNotInMeaters(string methodName)
        {
            throw new NotImplementedException(string.Format("{0}: implemented for linear units in meters only.", methodName));
        }

        /// <summary>
        /// memberName leads the message: ("Save", "Undo", typeof(int)) gives "Save: Undo is not
        /// supported by System.Int32.".
        /// </summary>
        public static void ThrowNotSupportedException(string memberName, string functionalityName, Type type)
        {
            throw new NotSupportedException(string.Format("{0}: {1} is not supported by {2}.", memberName, functionalityName, type));
        }

        public static void ThrowNotSupportedExceptionPropertyIsNotAssignable(string propertyName, Type type)
        {
            throw new NotSupportedException(string.Format("The property '{0}' of {1} is not assignable.", propertyName, type));
        }
    }
}
