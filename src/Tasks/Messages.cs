/*
 * Holds task messages whose severity defaults to Info and whose timestamp is either supplied or
 * taken from the local clock. TaskCommand is a settable holder pairing a command contract with a
 * name and image.
 */
using System;

namespace TeltaTro.Tasks
{
	public class TaskMessage : Types.ITaskMessage
	{
		public TaskMessage(string message, DateTime timeStamp, Types.MessageSeverity severity = Types.MessageSeverity.Info)
		{
			Severity = severity;
			Message = message;
			TimeStamp = timeStamp;
		}

		public TaskMessage(string message, Types.MessageSeverity severity = Types.MessageSeverity.Info)
		{
			Severity = severity;
			Message = message;
			// Uses the local time when the message is constructed.
			TimeStamp = DateTime.Now;
		}

		public Types.MessageSeverity Severity { get; private set; }
		public string Message { get; private set; }
		public DateTime TimeStamp { get; private set; }
	}

	public class TaskCommand : TeltaTro.Types.ITaskCommand
	{
		public TeltaTro.Types.ICommandContract Command { get; set; }
		public string Name { get; set; }
		public string Image { get; set; }
	}
}
