using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Threading;
using Quasaren.Common.Base.Events;
using Quasaren.Common.Controller.Enums;
using Quasaren.Common.Interfaces.PTZ;
using Quasaren.Common.Static;
using Quasaren.Controller.Interfaces;

namespace Quasaren.Controller
{
	/// <summary>
	/// Główna klasa odpowiada za przechowywanie i symulowanie kontrolera
	/// </summary>
	[Serializable]

	public class Controller : ICloneable
	{
		#region Properties

		/// <summary>
		/// Czy działa
		/// </summary>
		protected bool run;
		/// <summary>
		/// Buttony
		/// </summary>
		protected List<Button> buttons;
		/// <summary>
		/// Osie
		/// </summary>
		protected List<Axis> axiss;
		/// <summary>
		/// Wątek
		/// </summary>
		[NonSerialized]
		protected Thread thread;
		/// <summary>
		/// Okno wideo
		/// </summary>
		[NonSerialized]
		protected IControllerVideoWindow videoWindow;
		/// <summary>
		/// Nawigator odtwarzania
		/// </summary>
		[NonSerialized]
		protected IControllerPlayerNavigator playerNavigator;
		/// <summary>
		/// Odtwarzacz
		/// </summary>
		[NonSerialized]
		protected IControllerPlayer player;
		/// <summary>
		/// Cyfrowe przybliżenie/oddalenie
		/// </summary>
		[NonSerialized]
		protected IControllerDigitalZoom digitalZoom;
		/// <summary>
		/// Kontroler OSD
		/// </summary>
		protected IControllerOSD osd;
		/// <summary>
		/// Bufor numeryczny
		/// </summary>
		[NonSerialized] protected Queue<Decimal> bufferNum;
		/// <summary>
		/// Turbo włączone
		/// </summary>
		protected bool turbo = false;
		/// <summary>
		/// Czy włączona
		/// </summary>
		private bool enabled = false;

		/// <summary>
		/// konstruktor
		/// </summary>
		public Controller()
		{
			// Three zero digits for GetBufferNum, read as hundreds, tens and units.
			bufferNum = new Queue<decimal>(new decimal[]{0, 0, 0});
			Enabled = true;
			axiss = new List<Axis>();
			buttons = new List<Button>();
			// A background thread, so it does not keep the process alive. It is not started here,
			// and ThreadWork loops only while run is true.
			thread = new Thread(ThreadWork) {IsBackground = true};
		}

		/// <summary>
		/// Odtworzenie bufora numerycznego po deserializacji
		/// </summary>
		/// <param name="context">Kontekst</param>
		[OnDeserialized]
		private void RestoreBufferNum(StreamingContext context)
		{
			bufferNum = new Queue<decimal>(new decimal[]{0, 0, 0});
		}

		/// <summary>
		/// Turbo włączone?
		/// </summary>
		public bool Turbo
		{
			get { return turbo; }
			set { turbo = value; }
		}

		/// <summary>
		/// Czy włączona
		/// </summary>
		public bool Enabled
		{
			get { return enabled; }
			set { enabled = value; }
		}

		/// <summary>
		/// Buttony
		/// </summary>
		public List<Button> Buttons
		{
			get { return buttons; }
			set { buttons = value; }
		}

		/// <summary>
		/// Osie
		/// </summary>
		public List<Axis> Axiss
		{
			get { return axiss; }
			set { axiss = value; }
		}

		/// <summary>
		/// Kamera PTZ
		/// </summary>
		public ICameraPTZ CameraPtz
		{
			get
			{
				if (VideoWindow != null)
					return VideoWindow.CurrentCamera as ICameraPTZ;
				else
					return null;
			}
		}

		/// <summary>
		/// Parametry obrazu
		/// </summary>
		protected Common.Interfaces.IVideoParams VideoCamParams
		{
			get
			{
				if (VideoWindow != null)
					return VideoWindow.CurrentCameraParams;
				else return null;
			}
		}

		/// <summary>
		/// Okno wideo
		/// </summary>
		public IControllerVideoWindow VideoWindow
		{
			get { return videoWindow; }
			set
			{
				// Handlers are detached from the old window before the swap, so events from it no
				// longer reach this controller.
				if (videoWindow != null)
				{
					videoWindow.PtzChanged -= new PtzEventHandler(videoWindow_PtzChanged);
					videoWindow.PlaybackChanged -= new PlaybackEventHandler(videoWindow_PlaybackChanged);
					videoWindow.DivisionChanged -= new DivisionChangedEventHandler(videoWindow_DivisionChanged);
					videoWindow.CameraVidChanged -= new CameraChangedEventHandler(videoWindow_CameraChanged);
				}
				if (value != null)
				{
					videoWindow = value;
					videoWindow.PtzChanged += new PtzEventHandler(videoWindow_PtzChanged);
					videoWindow.PlaybackChanged += new PlaybackEventHandler(videoWindow_PlaybackChanged);
					videoWindow.DivisionChanged += new DivisionChangedEventHandler(videoWindow_DivisionChanged);
					videoWindow.CameraVidChanged += new CameraChangedEventHandler(videoWindow_CameraChanged);
				}
				else
				{
					videoWindow = value;
				}
			}
		}

		/// <summary>
		/// Nawigator odtwarzania
		/// </summary>
		public IControllerPlayerNavigator PlayerNavigator
		{
			get { return playerNavigator; }
			set { playerNavigator = value; }
		}

		/// <summary>
		/// Odtwarzacz
		/// </summary>
		public IControllerPlayer Player
		{
			get { return player; }
			set { player = value; }
		}

		/// <summary>
		/// Cyfrowe przybliżenie/oddalenie
		/// </summary>
		public IControllerDigitalZoom DigitalZoom
		{
			get { return digitalZoom; }
			set
			{
				// A new value is subscribed without unsubscribing the previous one. Only assigning
				// null detaches.
				if (value != null)
				{
					digitalZoom = value;
					digitalZoom.DigitalZoomChanged += new DigitalZoomEventHandler(digitalZoom_DigitalZoomChanged);
				}
				else
				{
					if (digitalZoom != null)
						digitalZoom.DigitalZoomChanged -= new DigitalZoomEventHandler(digitalZoom_DigitalZoomChanged);
					digitalZoom = value;
				}
			}
		}

		/// <summary>
		/// Kontroler OSD
		/// </summary>
		public IControllerOSD Osd
		{
			get { return osd; }
			set { osd = value; }
		}

		/// <summary>
		/// Wersja
		/// </summary>
		public int Version
		{
			get { return 1; }
		}

		/// <summary>
		/// czas ostatniego zapisania ustawień
		/// </summary>
		public DateTime TimeLastSave { get; set; }
		#endregion
		#region Events definition

		/// <summary>
		/// Zdarzenie poruszenia się joysticka
		/// </summary>
		[field: NonSerialized]
		public event ControllerJoystickHandler JoyMove;

		/// <summary>
		/// Zdarzenie zatrzymania się joysticka
		/// </summary>
		[field: NonSerialized]
		public event ControllerJoystickHandler JoyStop;

		/// <summary>
		/// Zdarzenie nacisniecia klawisza
		/// </summary>
		[field: NonSerialized]
		public event ControllerKeyboardHandler ButtonDown;

		/// <summary>
		/// Zdarzenie zwolnienia klawisza
		/// </summary>
		[field: NonSerialized]
		public event ControllerKeyboardHandler ButtonUp;

		#endregion

		#region Event handler

		/// <summary>
		/// Zmienil sie sposób odtwarzania
		/// </summary>
		/// <param name="sender">Obiekt</param>
		/// <param name="e">PlaybackEventArgs</param>
		protected virtual void videoWindow_PlaybackChanged(object sender, PlaybackEventArgs e)
		{

		}

		/// <summary>
		/// Zmienil sie pozycje urządzenia
		/// </summary>
		/// <param name="sender">Obiekt</param>
		/// <param name="e">PtzEventArgs</param>
		protected virtual void videoWindow_PtzChanged(object sender, PtzEventArgs e)
		{

		}

		/// <summary>
		/// Zmiana przybliżenia/oddalenia
		/// </summary>
		/// <param name="sender">Obiekt</param>
		/// <param name="e">DigitalZoomEventArgs</param>
		protected virtual void digitalZoom_DigitalZoomChanged(object sender, DigitalZoomEventArgs e)
		{

		}
		#endregion

		#region Events

		/// <summary>
		/// Zmienił się podział
		/// </summary>
		/// <param name="sender">Okno wideo</param>
		/// <param name="e">Parametry</param>
		public virtual void videoWindow_DivisionChanged(object sender, DivisionChangedEventArgs e)
		{
			
		}

		/// <summary>
		/// Zmienil sie kamera
		/// </summary>
		/// <param name="sender">Obiekt</param>
		/// <param name="e">CameraChangedEventArgs</param>
		public virtual void videoWindow_CameraChanged(object sender, CameraChangedEventArgs e)
		{

		}
		#endregion

		#region Methods

		/// <summary>
		/// Ustawia wartości w obiekcie destination na wartość z obiektu source
		/// </summary>
		/// <param name="source">Skąd</param>
		/// <param name="destination">Dokąd</param>
		/// <returns>czy poprawnie</returns>
		public static bool SetSourceIntoDestination(Controller source, Controller destination)
		{
			// The source index is used as a position in the destination list. An index out of
			// range makes the whole call return false, with earlier buttons already changed.
			try
			{
				foreach (Button button in source.Buttons)
				{
					destination.Buttons[button.Index].Function = button.Function;
				}
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// rzucenie eventu info wpisanie zmian wciśniętych klawiszy
		/// </summary>
		/// <param name="e">Klawisze</param>
		protected virtual void OnJoyMove(AxisEventArgs e)
		{
			// The delegate is copied first, so a handler removed on another thread does not cause
			// a null call.
			var move = JoyMove;
			if (move != null)
			{
				move(this, e);
			}
		}

		/// <summary>
		/// Rzucenie eventu zakończenia poruszenia się
		/// </summary>
		/// <param name="e">Osie</param>
		protected virtual void OnJoyStop(AxisEventArgs e)
		{
			var stop = JoyStop;
			if (stop != null)
			{
				stop(this, e);
			}
		}

		/// <summary>
		/// Wywołuje zdarzenie wciśnięcia klawisza
		/// </summary>
		/// <param name="e">ButtonEventArgs</param>
		protected virtual void OnButtonDown(ButtonEventArgs e)
		{
			var down = ButtonDown;
			if (down != null)
			{
				down(this, e);
			}
		}

		/// <summary>
		/// Wywołuje zdarzenie zwolnienia klawisza
		/// </summary>
		/// <param name="e">ButtonEventArgs</param>
		protected virtual void OnButtonUp(ButtonEventArgs e)
		{
			var up = ButtonUp;
			if (up != null)
			{
				up(this, e);
			}
		}

		/// <summary>
		/// Praca wątku
		/// </summary>
		public void ThreadWork()
		{
			// Polls about every 100 ms. While Enabled is false the loop keeps running but does no
			// updates.
			while (run)
			{
				TimeTester.TimeStart = DateTime.Now;
				if (Enabled)
					UpdateStatus();

				Thread.Sleep(100);
			}
		}

		/// <summary>
		/// Odświeżenie statusu
		/// </summary>
		/// <returns>czy poprawne</returns>
		protected virtual bool UpdateStatus()
		{
			return true;
		}

		/// <summary>
		/// Ogarnięcie buffora numerycznego
		/// </summary>
		/// <returns>bufer</returns>
		protected int GetBufferNum()
		{
			int num = 0;
			// Each digit is refilled with 0 as it is read, so the buffer stays three long and
			// resets after the read. Example: digits 1, 2, 3 give 123.
			num += 100*(int) bufferNum.Dequeue();
			bufferNum.Enqueue(0);
			num += 10*(int) bufferNum.Dequeue();
			bufferNum.Enqueue(0);
			num += (int) bufferNum.Dequeue();
			bufferNum.Enqueue(0);
			return num;
		}

		/// <summary>
		/// Równość przycisków
		/// </summary>
		/// <param name="buttons">Przyciski sprawdzane</param>
		/// <returns>Czy te same</returns>
		public bool EqualsButtons(List<Button> buttons)
		{
			// The non-short-circuit & advances both lists together. Comparison stops at the end of
			// the shorter list, so a list that is a prefix of the other counts as equal.
			List<Button>.Enumerator thisEnum = this.buttons.GetEnumerator();
			List<Button>.Enumerator otherEnum = buttons.GetEnumerator();

			while (thisEnum.MoveNext() & otherEnum.MoveNext())
			{
				if (!thisEnum.Current.Equals(otherEnum.Current))
					return false;
			}
			return true;
		}

		/// <summary>
		/// Równość osi
		/// </summary>
		/// <param name="axiss">Osie sprawdzane</param>
		/// <returns>Czy te same</returns>
		public bool EqualsAxiss(List<Axis> axiss)
		{
			List<Axis>.Enumerator thisEnum = this.axiss.GetEnumerator();
			List<Axis>.Enumerator otherEnum = axiss.GetEnumerator();

			while (thisEnum.MoveNext() & otherEnum.MoveNext())
			{
				if (!thisEnum.Current.Equals(otherEnum.Current))
					return false;
			}
			return true;
		}

		/// <summary>
		/// Czy obiekty są takie same?
		/// </summary>
		/// <param name="obj">Obiekt</param>
		/// <returns>Czy obiekty są takie same</returns>
		public override bool Equals(object obj)
		{
			try
			{
				// A null argument or a non-Controller argument gives false through the catch.
				Controller conf2 = (Controller) obj;
				return EqualsAxiss(conf2.axiss) & EqualsButtons(conf2.buttons);
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Klonowanie obiektu - kontroler odpowiada za to żeby pole dysku zawsze było dobre. Przekazywane tu obiety mają zazwyczaj
		/// skopiowane swoje oryginalne nazwy.
		/// </summary>
		/// <returns>obiekt</returns>
		public object Clone()
		{
			// Axes are rebuilt from function and inversion only, so their range settings go back
			// to the defaults. Turbo, Enabled and the attached windows are not copied.
			Controller newController = new Controller();
			foreach (Button button in buttons)
			{
				newController.buttons.Add(new Button(button.Function, button.Name, button.Description, button.Index));
			}
			foreach (Axis axis in axiss)
			{
				newController.axiss.Add(new Axis(axis.Function, axis.Inverted));
			}
			return newController;
		}
		#endregion
	}
}
