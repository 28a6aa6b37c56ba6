/*
 * Adapts an ICmd to IProgress: it stores progress text, value and an abort flag, and echoes each
 * new non-blank state text to the command as an ERROR entry.
 */
using Quasaren.Common.Interfaces;
using System;
namespace Quasaren.FileSystem.Recorder
{
	public class ProgressCmd : IProgress
	{
		ICmd _cmd;
		private string _progressState;
		private string _progressInfo;
		private double _progress;

		public ProgressCmd(ICmd cmd)
		{
			_cmd = cmd;
		}
		#region IProgress Members

		public string ProgressInfo
		{
			get
			{
				return _progressInfo;
			}
			set
			{
				// Only a changed value triggers UpdateCmd; assigning the same text again does
				// nothing.
				if (value != _progressInfo)
				{
					_progressInfo = value;
					UpdateCmd();
				}
			}
		}

		public double ProgressValue
		{
			get
			{
				return _progress;
			}
			set
			{
				if (value != _progress)
				{
					_progress = value;
					UpdateCmd();
				}
			}
		}

		public string ProgressState
		{
			get
			{
				return _progressState;
			}
			set
			{
				if (value != _progressState)
				{
					_progressState = value;
					// Null, empty or whitespace states are stored but not sent, and nothing is
					// sent when no command was given.
					if (!String.IsNullOrWhiteSpace(value))
						_cmd?.AddText(ProgressState??"", WarningsCode.ERROR);

				}
			}
		}

		public bool Abort { get ;
			set;
		}
		#endregion

		protected void UpdateCmd()
		{
		}
	}
}
