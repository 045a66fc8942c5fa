// Stand-in for the maker's logger in Welletec.Polynom: errors go to standard error.
using System;

namespace Welletec.Polynom.Tools.Log
{
    public class Logger
    {
        public static Logger Current { get; } = new Logger();

        public void Error(Exception exception)
        {
            Console.Error.WriteLine(exception);
        }
    }
}
