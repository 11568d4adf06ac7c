/*
 * Defines the severity levels used by logging and the viewer.
 */
using LoggerBL;


namespace LoggerBL
{
	public enum LogLevel { Non, Debug, Info, Warning, Error, Fatal, Trace, Empty };
}
