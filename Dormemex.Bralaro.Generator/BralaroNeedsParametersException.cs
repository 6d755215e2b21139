/*
 * Internal exception type whose constructors take nothing or pass a message to Exception.
 */
using System;

namespace Dormemex.Bralaro.Generator
{
    class BralaroNeedsParametersException : Exception
    {
        public BralaroNeedsParametersException() { }
        public BralaroNeedsParametersException(string message) : base(message) { }
    }
}
