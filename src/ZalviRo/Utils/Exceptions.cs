/*
 * ZalviRoException carries a message; MyException has only the parameterless constructor.
 */
using System;

namespace ZalviRo.Utils
{
    public class ZalviRoException : Exception
    {
        public ZalviRoException(string message) : base(message) { }
    }

    public class MyException : Exception
    {
    }
}
