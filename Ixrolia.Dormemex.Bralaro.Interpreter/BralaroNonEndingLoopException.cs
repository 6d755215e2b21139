/*
 * Exception type offering a parameterless constructor and one that forwards a message to
 * Exception.
 */
using System;

namespace Ixrolia.Dormemex.Bralaro.Interpreter
{
    class BralaroNonEndingLoopException : Exception
    {
        public BralaroNonEndingLoopException() { }
        public BralaroNonEndingLoopException(string message) : base(message) { }
    }
}
