/*
 * Level-filtered logging: the public level methods all feed one private formatter, which stamps
 * the level, the local time and the calling method and then hands the finished line to a
 * subclass's PrintLog. LoggerUtil turns a level name into a LogLevel.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;

namespace KLP
{

public abstract class Logger
{
	public virtual LogLevel LogLevel
	{
		get
		{
			return logLevel;
		}
		set
		{
			logLevel = value;
		}
	}

	private void Log(LogLevel level, String log)
	{
		// With the level at None, which is the default, nothing is logged.
		if (logLevel == LogLevel.None)
		{
			return;
		}
	
		// The enum's numeric order decides: a message passes when its level is less than or equal
		// to the configured one.
		if (level <= logLevel)
		{
			DateTime asOfTime = System.DateTime.Now;
			StackTrace stackTrace = new StackTrace(true);

			string logString = "";
			// Frame 0 is Log and frame 1 is the public wrapper such as Error, so frame 2 is the
			// code that asked to log.
			if(stackTrace.FrameCount > 2)
			{
				StackFrame frame = stackTrace.GetFrame(2);
				logString = level.ToString() + "\t=>\t" + asOfTime.ToLongTimeString() + ", " + frame.GetMethod().ToString() + " : " + log + "\n";
			} else {
				logString = level.ToString() + "\t=>\t" + asOfTime.ToLongTimeString() + " : " + log + "\n";
			}
			PrintLog(level, logString);
		}
	}

	abstract public void PrintLog(LogLevel level, string log);

	public void Fatal(String log)
	{
		Log(LogLevel.Fatal, log);
	}

	public void Error(String log)
	{
		Log(LogLevel.Error, log);
	}

	public void Warning(String log)
	{
		Log(LogLevel.Warning, log);
	}

	public void Info(String log)
	{
		Log(LogLevel.Info, log);
	}

	public void Debug(String log)
	{
		Log(LogLevel.Debug, log);
	}

	public void Trace(String log)
	{
		Log(LogLevel.Trace, log);
	}

	protected LogLevel logLevel = LogLevel.None;

}

public class LoggerUtil
{

	private static Dictionary<string, int> parseLogLevel;

	public static LogLevel ParseLogLevel(string logLevelString)
    {
		if (logLevelString != null)
		{
			if(parseLogLevel == null)
			{
				parseLogLevel = new Dictionary<string, int>(8)
				{		
					{ "PRINT", 0 },
					{ "NONE", 1 },
					{ "FATAL", 2 },
					{ "ERROR", 3 },
					{ "WARNING", 4 },
					{ "INFO", 5 },
					{ "DEBUG", 6 },
					{ "TRACE", 7 }
				};
			}

			int arg;
			// Lookup is case-sensitive: "DEBUG" gives 6 and so LogLevel.Debug, while "debug", null
			// or any unknown name falls through to None.
			if (parseLogLevel.TryGetValue(logLevelString, out arg))
			{
				switch(arg) {
				case 0 : return LogLevel.Print;
				case 1 : return LogLevel.None;
				case 2 : return LogLevel.Fatal;
				case 3 : return LogLevel.Error;
				case 4 : return LogLevel.Warning;
				case 5 : return LogLevel.Info;
				case 6 : return LogLevel.Debug;
				case 7 : return LogLevel.Trace;
				}
			}
		}

		return LogLevel.None;
	}
	
}

}
