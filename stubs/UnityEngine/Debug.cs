// Stand-in for Unity's UnityEngine.Debug, used outside the engine:
// Log writes to standard output, LogWarning and LogError to standard error.
using System;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message)
        {
            Console.Out.WriteLine(message);
        }
        public static void LogWarning(object message)
        {
            Console.Error.WriteLine(message);
        }
        public static void LogError(object message)
        {
            Console.Error.WriteLine(message);
        }
    }
}
