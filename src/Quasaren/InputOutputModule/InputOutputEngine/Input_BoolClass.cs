/*
 * Reports On once for each switch of a condition to true. With externalConditionMode false, every
 * IsOn read polls CheckCondition, and a false-to-true transition raises the change flag. With it
 * true, SetOnChangesState raises the flag directly. Reading IsOn consumes the flag.
 */
using System;
using Quasaren.Common.Enums.InputOutput;
using Quasaren.Common.Interfaces.InputOutput;

namespace Quasaren.InputOutputModule.InputOutputEngine
{
	/// <summary>
	/// Reprezentuje wejście z warunkiem. Można dziedziczyć i zaimplementować CheckCondition albo korzystać z SetOnChangesState.
	/// </summary>
	[Serializable]
	public abstract class Input_BoolClass : IInputBoolElement
	{
		/// <summary>
		/// Not serialized, so after deserialization the field is null and the Condition getter
		/// recreates it.
		/// </summary>
		[NonSerialized] 
		protected InputState condition = new InputState();

		protected InputState Condition
		{
			get
			{
				if (condition == null)
					condition = new InputState();

				return condition;
			}
			set { condition = value; }
		}


		public void SetOnChangesState()
		{
			if (externalConditionMode)
				Condition.ChangesStateFlag = true;
		}

		public InputOutputState IsOn
		{
			get
			{
				// For example, successive polls of false, true, true yield Off, On, Off.
				if (!externalConditionMode)
					Condition.ConditionState = CheckCondition();

				if (Condition.ChangesStateFlag)
				{
					// Clearing the flag here means each transition is reported by exactly one
					// read.
					Condition.ChangesStateFlag = false;
					return InputOutputState.On;
				}
				return InputOutputState.Off;
			}
		}


		public DateTime LastOnStamp
		{
			get { return Condition.Stamp; }
		}


		protected abstract bool CheckCondition();
		public abstract string NameElement { get; }

		public virtual string DescriptionElement
		{
			get { return null; }
		}
		protected abstract bool externalConditionMode { get; }


		protected class InputState
		{
			/// <summary>
			/// Warunek
			/// </summary>
			public bool ConditionState
			{
				get { return lastConditionState ?? false; }
				set
				{
					// Only true following false sets the flag; repeated true does not. The field
					// starts false, so the first true counts.
					if (value && lastConditionState == false)
					{
						ChangesStateFlag = true;
					}
					lastConditionState = value;
				}
			}

			private bool? lastConditionState = false;
			private bool changesStateFlag = false;

			/// <summary>
			/// Flaga zmiany stanu
			/// </summary>
			public bool ChangesStateFlag
			{
				get { return changesStateFlag; }
				set
				{
					// Stamp changes only when the flag is raised, so LastOnStamp keeps the time of
					// the last transition.
					if (value)
						stamp = DateTime.Now;
					changesStateFlag = value;
				}
			}

			/// <summary>
			/// Czas aktualizacji flagi
			/// </summary>
			public DateTime Stamp
			{
				get
				{
					return stamp;
				}
			}

			private DateTime stamp;
		}
	}
}
