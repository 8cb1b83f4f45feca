/*
 * Checks the logger by redirecting standard output and error around each call: every level writes
 * one line of name, timestamp and joined message parts, INFO and below to output and WARNING and
 * FATAL to error, Fatal then throws, and SetLevel drops lower levels.
 */
using System;
using System.IO;
using Xunit;

// The logger's level is static: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GameLogger.Tests
{
    public class LoggerTests
    {
        /// <summary>
        /// Timestamp pattern between the level prefix and the bar; messages follow the bar after
        /// two spaces.
        /// </summary>
        private const string Time = @"\d{8} \d{2}: \d{2}:\d{2}";

        /// <summary>
        /// 运行action，返回其写到标准输出和标准错误的行
        /// </summary>
        private static (string[] Out, string[] Err) Capture(Action action)
        {
            // Keeps the real writers so the finally block restores them even if action throws.
            TextWriter stdout = Console.Out, stderr = Console.Error;
            StringWriter o = new StringWriter(), e = new StringWriter();
            Console.SetOut(o);
            Console.SetError(e);
            try { action(); }
            finally { Console.SetOut(stdout); Console.SetError(stderr); }
            // Dropping empty entries means the final newline adds no line, so a call that writes
            // nothing yields an empty array.
            return (o.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries),
                    e.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries));
        }

        [Fact]
        public void EachLevelWritesOnePrefixedLine()
        {
            var info = Capture(() => Logger.Info("hp=", 10));
            Assert.Matches("^INFO_" + Time + @"\|  hp=10$", Assert.Single(info.Out));
            Assert.Empty(info.Err);
            Assert.StartsWith("TRACE_", Assert.Single(Capture(() => Logger.Trace("t")).Out));
            Assert.StartsWith("DEBUG_", Assert.Single(Capture(() => Logger.Log("d")).Out));
            var warning = Capture(() => Logger.Warning("w"));
            Assert.Empty(warning.Out);
            Assert.StartsWith("WARNING_", Assert.Single(warning.Err));
        }

        [Fact]
        public void FatalWritesToErrorAndThrows()
        {
            // Throws runs inside Capture, so the exception is caught there and the error line can
            // still be checked.
            var fatal = Capture(() =>
                Assert.Equal("fatal error!", Assert.Throws<Exception>(() => Logger.Fatal("boom")).Message));
            Assert.Empty(fatal.Out);
            Assert.Matches("^FATAL_" + Time + @"\|  boom$", Assert.Single(fatal.Err));
        }

        [Fact]
        public void SetLevelDropsMessagesBelowIt()
        {
            try
            {
                // The finally block restores TRACE so later tests, which expect every level to be
                // written, see no leftover filter.
                Logger.SetLevel(LogLevel.WARNING);
                var warning = Capture(() => { Logger.Trace("t"); Logger.Log("d"); Logger.Info("i"); Logger.Warning("w"); });
                Assert.Empty(warning.Out);
                Assert.StartsWith("WARNING_", Assert.Single(warning.Err));

                Logger.SetLevel(LogLevel.NONE);
                // NONE silences Fatal's line but it still throws.
                var none = Capture(() => { Logger.Warning("w"); Assert.Throws<Exception>(() => Logger.Fatal("f")); });
                Assert.Empty(none.Out);
                Assert.Empty(none.Err);
            }
            finally { Logger.SetLevel(LogLevel.TRACE); }
        }

        [Fact]
        public void ExtensionMethodsLogFromAnyObject()
        {
            Assert.Matches("^INFO_" + Time + @"\|  a1$", Assert.Single(Capture(() => new object().Info("a", 1)).Out));
            var fatal = Capture(() => Assert.Throws<Exception>(() => new object().Fatal("f")));
            Assert.StartsWith("FATAL_", Assert.Single(fatal.Err));
        }

        [Fact]
        public void LevelHelperWritesAPreparedEvent()
        {
            // With time fixed at T the line is exact: INFO_, T, a bar, two spaces, then m and 2
            // joined with no separator.
            var logEvent = new LogEvent { logLevel = LogLevel.INFO, message = new object[] { "m", 2 }, time = "T" };
            Assert.Equal("INFO_T|  m2", Assert.Single(Capture(() => Logger.LevelHelper(logEvent)).Out));
            logEvent.logLevel = LogLevel.NONE;
            var none = Capture(() => Logger.LevelHelper(logEvent));
            Assert.Empty(none.Out);
            Assert.Empty(none.Err);
        }
    }
}
