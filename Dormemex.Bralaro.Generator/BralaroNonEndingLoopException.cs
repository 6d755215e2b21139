/*
 * Internal exception type, built empty or with a message passed to the base.
 */
using System;

namespace Dormemex.Bralaro.Generator
{
    class BralaroNonEndingLoopException : Exception {

        public BralaroNonEndingLoopException() { }
        public BralaroNonEndingLoopException(string message) : base(message) { }

    }
}
