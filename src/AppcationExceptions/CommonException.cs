/*
 * Only the message reaches Exception; className and methodName are not kept.
 */
using System;

namespace AppcationExceptions
{
    public class CommonException : Exception
    {
        public CommonException(string message, string className, string methodName)
            : base(message)
        {
        }
    }
}
