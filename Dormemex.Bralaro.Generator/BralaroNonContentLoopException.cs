/*
 * Declares an internal exception type, created either without arguments or with a message handed
 * to Exception.
 */
using System;

namespace Dormemex.Bralaro.Generator
{
    internal class BralaroNonContentLoopException : Exception
    {
        public BralaroNonContentLoopException()
        {
        }

        public BralaroNonContentLoopException(string message)
            : base(message)
        {
        }
    }
}
