/*
 * Wraps an exception in an EventArgs so it can be passed through an event; every member except
 * HResult forwards to the stored exception. The constructor does not check for null, so with a
 * null exception any forwarding member throws NullReferenceException.
 */
using System;
using System.Reflection;
using System.Runtime.Serialization;

namespace Elredor.JalveZo
{
    public class ExceptionEventArg : EventArgs
    {
        private System.Exception source_error;

        public ExceptionEventArg(Exception source_error)
        {
            this.source_error = source_error;
        }

        public virtual string HelpLink { get { return source_error.HelpLink; } set { source_error.HelpLink = value; } }
        /// <summary>
        /// Not forwarded: this is its own auto-property and reads 0 unless set.
        /// </summary>
        protected int HResult { get; set; }
        public Exception InnerException { get { return source_error.InnerException; } }
        public virtual string Message { get { return source_error.Message; } }
        public virtual string Source { get { return source_error.Source; } set { source_error.Source = value; } }
        public virtual string StackTrace { get { return source_error.StackTrace; } }
        public MethodBase TargetSite { get { return source_error.TargetSite; } }
        
        /// <summary>
        /// Returns the wrapped exception itself, not the innermost cause that
        /// Exception.GetBaseException would walk to.
        /// </summary>
        public virtual Exception GetBaseException()
        {
            return source_error;
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            source_error.GetObjectData(info, context);
        }
    }
}
