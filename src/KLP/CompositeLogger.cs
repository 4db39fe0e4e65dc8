/*
 * Fans log output out to child loggers. CompositeLogger passes every PrintLog call and every level
 * change to each child it holds, and ConsoleLogger writes the text to the console as it is.
 */
using System;
using System.Collections.Generic;

namespace KLP 
{
	public class CompositeLogger : Logger
	{
		private List<Logger> childLogger = new List<Logger>();

		public CompositeLogger()
		{

		}

		public override LogLevel LogLevel 
		{
			get
			{
				return base.logLevel;
			}
			set 
			{
				base.logLevel = value;

				// Children added later keep their own level, because AddLogger does not copy this
				// one to them.
				foreach (Logger log in childLogger)
				{
					log.LogLevel = value;
				}
			}
		}

		public override void PrintLog (LogLevel level, string log)
		{
			foreach (Logger childLog in childLogger)
			{
				childLog.PrintLog (level, log);
			}
		}

		public void AddLogger(Logger logger)
		{
			this.Info ("add " + logger + ", to composite logger");
			this.childLogger.Add (logger);
		}
	}

	public class ConsoleLogger : Logger
	{
		public ConsoleLogger()
		{
			// Starts at Trace.
			base.LogLevel = LogLevel.Trace;
		}

		public override void PrintLog (LogLevel level, string log)
		{
			Console.Write (log);
		}
	}

}
