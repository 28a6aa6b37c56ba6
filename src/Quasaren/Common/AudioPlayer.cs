/*
 * Queues sound file paths and plays them one after another on a single background thread, and also
 * plays tones through the Kernel32 Beep function. PlayFileOrAddToQueue adds a path and starts a
 * worker only when none is running. The worker, PlayAllSounds, empties the queue through
 * PlayFileSync, then clears playerThread so the next call starts a fresh worker. Missing files are
 * skipped, and playback exceptions are logged instead of being rethrown.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;


namespace Quasaren.Common
{
	public class AudioPlayer
	{
		private static AudioPlayer _singleton;

		/// <summary>
		/// Pending paths are written by callers and read by the worker thread, which is why a
		/// concurrent queue is used.
		/// </summary>
		private ConcurrentQueue<string> files;

		public static AudioPlayer Instance
		{
			get
			{
				if (_singleton == null)
					_singleton = new AudioPlayer();
				return _singleton;
			}
		}

		/// <summary>
		/// Null while no worker runs; PlayAllSounds sets it back to null once the queue is empty.
		/// </summary>
		private Thread playerThread = null;

		[DllImport("Kernel32.dll")]
		private static extern bool Beep(uint frequency, uint duration);

		private AudioPlayer()
		{
			files = new ConcurrentQueue<string>();
		}
		private void PlayFileSync(string file)
		{
			try
			{
				if (File.Exists(file))
				{
					using (System.Media.SoundPlayer player = new System.Media.SoundPlayer(file))
					{
						// PlaySync blocks the worker until the file ends, so queued sounds play in
						// order instead of overlapping.
						player.PlaySync();
					}
				}
			}
			catch(Exception ex)
			{
				Root.LogSystemObject.AddLogException("PlayFileSync: "+ex.Message);
			}
		}

		private void PlayAllSounds()
		{
			string soundFile = String.Empty;
			while (files.TryDequeue(out soundFile))
				PlayFileSync(soundFile);
			playerThread = null;
		}

		// <summary>
		// Zdarzenie asynchronicznego uruchomienia dźwięku na maszynie, na której zostało wywołane 
		// </summary>
		public void PlayFileOrAddToQueue(string filename)
		{
			files.Enqueue(filename);
			// If a worker is already alive it picks up the new entry; otherwise a new one is
			// started.
			if (playerThread == null || !playerThread.IsAlive)
			{
				playerThread = new Thread(PlayAllSounds);
				// A background thread does not keep the process alive on exit while sounds are
				// still pending.
				playerThread.IsBackground = true;
				playerThread.Start();
			}
		}

		public void PlayBeep()
		{
			// Runs the tone on a pool task so the caller is not blocked for the tone's 100 ms.
			Task.Run(() => Beep(440, 100));
		}

		public void BeepMelody()
		{
			// Each Beep call blocks until its tone ends, so the whole sequence runs on the
			// caller's thread.
			AudioPlayer.Beep(1000, 500);
			AudioPlayer.Beep(500, 500);
			AudioPlayer.Beep(1000, 500);
			AudioPlayer.Beep(1500, 500);
			AudioPlayer.Beep(2000, 500);
			AudioPlayer.Beep(1500, 500);
			AudioPlayer.Beep(1000, 500);
			AudioPlayer.Beep(500, 500);
			AudioPlayer.Beep(250, 500);
			AudioPlayer.Beep(500, 500);
			AudioPlayer.Beep(250, 500);
			AudioPlayer.Beep(500, 200);
			AudioPlayer.Beep(750, 200);
			AudioPlayer.Beep(1000, 200);
			AudioPlayer.Beep(1250, 200);
			AudioPlayer.Beep(1500, 200);
			AudioPlayer.Beep(1750, 200);
			AudioPlayer.Beep(2000, 200);
			AudioPlayer.Beep(2250, 200);
			AudioPlayer.Beep(2500, 200);
			AudioPlayer.Beep(2250, 200);
			AudioPlayer.Beep(2000, 200);
			AudioPlayer.Beep(1750, 200);
			AudioPlayer.Beep(1500, 200);
			AudioPlayer.Beep(1250, 200);
			AudioPlayer.Beep(1000, 200);
			AudioPlayer.Beep(750, 200);
			AudioPlayer.Beep(500, 200);
			AudioPlayer.Beep(250, 200);
			// 100ms przerwy
			Thread.Sleep(100);
			// 500ms
			AudioPlayer.Beep(250, 500);
			// Przerwa 30ms
			Thread.Sleep(30);
			// 1000ms
			AudioPlayer.Beep(250, 1000);
		}
	}
}
