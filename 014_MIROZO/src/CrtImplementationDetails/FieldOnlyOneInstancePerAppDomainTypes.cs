/*
 * Declares two serializable exception types in the CrtImplementationDetails namespace. The
 * protected constructors that take SerializationInfo and StreamingContext let serialization
 * rebuild an instance from stored data.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Reflection.Emit;
using System.Runtime.Serialization;

namespace CrtImplementationDetails
{
    /// <summary>
    /// Inside this namespace the plain name Exception refers to this class, so its base has to be
    /// written as System.Exception.
    /// </summary>
    [Serializable]
    internal class Exception : System.Exception
    {
        protected Exception(SerializationInfo info, StreamingContext context) : base(info, context) { }
        public Exception(string message, System.Exception innerException)
           : base(message, innerException) { }
        public Exception(string message)
            : base(message) { }
    }
    
    [Serializable]
    internal class OpenMPWithMultipleAppdomainsException : System.Exception
    {
        protected OpenMPWithMultipleAppdomainsException(SerializationInfo info, StreamingContext context): base(info, context) { }
        public OpenMPWithMultipleAppdomainsException() { }
    }
}
