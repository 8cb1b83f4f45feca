/*
 * Calls every logger level, the object extension methods and SetLevel filtering in turn.
 */
using System;
using GameLogger;

Logger.Trace("loading level ", 1);
Logger.Log("player at ", 3, ",", 4);
Logger.Info("hp=", 10);
Logger.Warning("hp low: ", 2);

var player = new object();
player.Info("from an object, hp=", 9);

Logger.SetLevel(LogLevel.WARNING);
Logger.Info("dropped: below WARNING");

// Fatal throws after logging its line.
try
{
    player.Fatal("save file missing");
}
catch (Exception e)
{
    Console.WriteLine("caught: " + e.Message);
}
