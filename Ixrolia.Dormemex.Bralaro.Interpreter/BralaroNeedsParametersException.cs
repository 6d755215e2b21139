/*
 * Exception type that carries an optional message through the base Exception constructor.
 */
using System;

namespace Ixrolia.Dormemex.Bralaro.Interpreter
{
    class BralaroNeedsParametersException : Exception
    {
        public BralaroNeedsParametersException() { }
        public BralaroNeedsParametersException(string message) : base(message) { }
    }
}
