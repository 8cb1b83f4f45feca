/*
 * Extension methods that let any object forward its arguments to the matching static Logger
 * method; the receiver itself is ignored, so only the arguments reach the output.
 */
using GameLogger;

/// <summary>
/// 可以通过对象输出log信息
/// </summary>
public static class LoggerExtension
{
    public static void Trace(this object obj, params object[] args)
    {
        Logger.Trace(args);
    }
    public static void Log(this object obj, params object[] args)
    {
        Logger.Log(args);
    }
    public static void Info(this object obj, params object[] args)
    {
        Logger.Info(args);
    }
    public static void Warning(this object obj, params object[] args)
    {
        Logger.Warning(args);
    }
    public static void Fatal(this object obj, params object[] args)
    {
        Logger.Fatal(args);
    }
}
