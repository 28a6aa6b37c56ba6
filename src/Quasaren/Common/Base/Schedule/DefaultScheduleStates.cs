/*
 * Supplies the shared colors and brushes used to paint schedule states, and builds the default set
 * of named schedule states. Each state has one static Color. Each brush property creates its brush
 * on first read and returns that same object afterwards. The slow variants use a wide diagonal
 * hatch of the state color over the empty color. The nested serializable class holds one
 * ScheduleStates object per state, each named from a translatable text field and colored from the
 * static colors. OpenInit builds a fresh nested object and initializes the states it holds, while
 * the static constructor hands the type to the translator for its static message strings.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml.Serialization;
using Quasaren.Globalizator;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Base;

namespace Quasaren.Common.Base.Schedule
{
    /// <summary>
    /// Instances are set up through the IInit members; the colors, brushes and message strings are
    /// static and shared by every instance.
    /// </summary>
    public class DefaultScheduleStates : IInit
    {
        /// <summary>
        /// Used alone for the Empty state and as the background of every hatched slow brush, so a
        /// new value here also changes how all slow states are drawn.
        /// </summary>
        private static Color emptyColor = Color.FromArgb(225, 225, 225);
        /// <summary>
        /// Brush fields start null and are filled by their properties on first read; the property
        /// then keeps returning that one object, so disposing it would break every later caller.
        /// </summary>
        private static SolidBrush emptyBrush = null;

        private static Color motionDetectionColor = Color.FromArgb(255, 203, 0);
        private static SolidBrush motionDetectionBrush = null;

        private static Color thermalDetectedColor = Color.FromArgb(159, 159, 223);
        private static SolidBrush thermalDetectedBrush = null;

        private static Color analyticsDetectionColor = Color.FromArgb(159, 159, 223);
        private static SolidBrush analyticsDetectionBrush = null;

        private static Color comunicateDetectionColor = Color.FromArgb(0, 0, 255);
        private static SolidBrush comunicateDetectionBrush = null;

        private static Color recordColor = Color.YellowGreen;
        private static SolidBrush recordBrush = null;

        private static Color recordColorEvent = Color.DarkGreen;
        private static SolidBrush recordBrushEvent = null;

        private static Color alarmColor = Color.Red;
        private static SolidBrush alarmBrush = null;

        private static Color aIMDColor = Color.FromArgb(255, 130, 0);
        private static SolidBrush aIMDBrush = null;

        private static Color panicColor = Color.OrangeRed;
        /// <summary>
        /// Unlike the other brushes, this one is created during type initialization; that works
        /// because static field initializers run in textual order and panicColor is assigned above
        /// it.
        /// </summary>
        private static SolidBrush panicBrush = new SolidBrush(PanicColor);

        public static Color EmptyColor
        {
            get { return emptyColor; }
        }
        public static SolidBrush EmptyBrush
        {
            get
            {
                if (emptyBrush == null) emptyBrush = new SolidBrush(EmptyColor);
                return emptyBrush;
            }
        }
        public static Color ComunicateDetectionColor
        {
            get { return comunicateDetectionColor; }
        }
        public static SolidBrush ComunicateDetectionBrush
        {
            get
            {
                if (comunicateDetectionBrush == null) comunicateDetectionBrush = new SolidBrush(ComunicateDetectionColor);
                return comunicateDetectionBrush;
            }
        }
        public static Color MotionDetectionColor
        {
            get { return motionDetectionColor; }
        }
        public static SolidBrush MotionDetectionBrush
        {
            get
            {
                if (motionDetectionBrush == null) motionDetectionBrush = new SolidBrush(MotionDetectionColor);
                return motionDetectionBrush;
            }
        }
        static Brush motionSlowBrush = null;
        public static Brush MotionSlowBrush
        {
            get
            {
                // Slow states are drawn as wide downward diagonal stripes of the state color on
                // the empty color, which sets them apart from their full-rate counterparts that
                // use the solid brush.
                if (motionSlowBrush == null) motionSlowBrush = new HatchBrush(HatchStyle.WideDownwardDiagonal, MotionDetectionColor, EmptyColor);
                return motionSlowBrush;
            }
        }
        public static Color ThermalDetectedColor
        {
            get { return thermalDetectedColor; }
        }
        public static SolidBrush ThermalDetectedBrush
        {
            get
            {
                if (thermalDetectedBrush == null) thermalDetectedBrush = new SolidBrush(ThermalDetectedColor);
                return thermalDetectedBrush;
            }
        }
        static Brush thermalDetectedSlowBrush = null;
        public static Brush ThermalDetectedSlowBrush
        {
            get
            {
                if (thermalDetectedSlowBrush == null) thermalDetectedSlowBrush = new HatchBrush(HatchStyle.WideDownwardDiagonal, ThermalDetectedColor, EmptyColor);
                return thermalDetectedSlowBrush;
            }
        }

        public static Color AnalyticsDetectedColor
        {
            get { return analyticsDetectionColor; }
        }
        public static SolidBrush AnalyticsDetectedBrush
        {
            get
            {
                if (analyticsDetectionBrush == null) analyticsDetectionBrush = new SolidBrush(AnalyticsDetectedColor);
                return analyticsDetectionBrush;
            }
        }
        static Brush analyticsDetectedSlowBrush = null;
        public static Brush AnalyticsDetectedSlowBrush
        {
            get
            {
                if (analyticsDetectedSlowBrush == null) analyticsDetectedSlowBrush = new HatchBrush(HatchStyle.WideDownwardDiagonal, AnalyticsDetectedColor, EmptyColor);
                return analyticsDetectedSlowBrush;
            }
        }
        public static Color RecordColor
        {
            get { return recordColor; }
        }
        public static SolidBrush RecordBrush
        {
            get
            {
                if (recordBrush == null) recordBrush = new SolidBrush(RecordColor);
                return recordBrush;
            }
        }
        static Brush recordSlowBrush = null;
        public static Brush RecordSlowBrush
        {
            get
            {
                if (recordSlowBrush == null) recordSlowBrush = new HatchBrush(HatchStyle.WideDownwardDiagonal, RecordColor, EmptyColor);
                return recordSlowBrush;
            }
        }

        public static Color RecordColorEvent
        {
            get { return recordColorEvent; }
        }
        public static SolidBrush RecordBrushEvent
        {
            get
            {
                if (recordBrushEvent == null) recordBrushEvent = new SolidBrush(RecordColorEvent);
                return recordBrushEvent;
            }
        }
        public static Color AlarmColor
        {
            get { return alarmColor; }
        }
        public static SolidBrush AlarmBrush
        {
            get
            {
                if (alarmBrush == null) alarmBrush = new SolidBrush(AlarmColor);
                return alarmBrush;
            }
        }
        static Brush alarmSlowBrush = null;
        public static Brush AlarmSlowBrush
        {
            get
            {
                if (alarmSlowBrush == null) alarmSlowBrush = new HatchBrush(HatchStyle.WideDownwardDiagonal, AlarmColor, EmptyColor);
                return alarmSlowBrush;
            }
        }
        public static Color AIMDColor
        {
            get { return aIMDColor; }
        }
        public static SolidBrush AIMDBrush
        {
            get
            {
                if (aIMDBrush == null) aIMDBrush = new SolidBrush(AIMDColor);
                return aIMDBrush;
            }
        }
        static Brush aimSlowBrush = null;
        public static Brush AIMSlowBrush
        {
            get
            {
                if (aimSlowBrush == null) aimSlowBrush = new HatchBrush(HatchStyle.WideDownwardDiagonal, AIMDColor, EmptyColor);
                return aimSlowBrush;
            }
        }
        public static Color PanicColor
        {
            get { return panicColor; }
        }
        /// <summary>
        /// Returns the brush built at type initialization, with no lazy creation.
        /// </summary>
        public static SolidBrush PanicBrush
        {
            get { return panicBrush; }
        }

        /// <summary>
        /// Stays null until DefaultStates or OpenInit runs or a caller assigns it through
        /// DefScheduleStates.
        /// </summary>
        private DefaultScheduleStatesSerialize defScheduleStates;

        public DefaultScheduleStatesSerialize DefScheduleStates
        {
            get { return defScheduleStates; }
            set { defScheduleStates = value; }
        }

        /// <summary>
        /// Construction already fills every state with a default, so anything that sets the fields
        /// afterwards replaces those defaults, and Init fills any field still null.
        /// </summary>
        [Serializable]
        public class DefaultScheduleStatesSerialize
        {
            public ScheduleStates Empty;

            public ScheduleStates Record;
            public ScheduleStates MotionDetection;

            public ScheduleStates Alarm;
            public ScheduleStates AlarmAndMotionDetection;
            public ScheduleStates RecordSlow;
            public ScheduleStates MotionDetectionSlow;
            public ScheduleStates ComunicateDetection;

            public ScheduleStates AlarmSlow;
            public ScheduleStates AlarmAndMotionDetectionSlow;

            public ScheduleStates RecordSlowContinuousOnEvent;

            public int FrameRecordingFrequency = 5;

            #region Text variables

            /// <summary>
            /// English defaults; the constructor passes this object to TranslateStrings before
            /// InitStates reads these fields, so new states get whatever text the fields hold after
            /// that call.
            /// </summary>
            private string text_stateNameNone = "None"; 
            private string text_statNameContinuous = "Continuous";
            private string text_stateNameMotionDetection = "Motion detection";
            private string text_stateNameComunicateDetection = "Comunicate detection";
            private string text_stateNameAlarmInput = "Alarm input";
            private string text_stateNameAIMD = "Alarm input or motion detection";
            private string text_stateNameContinuousSlow = "Continuous - slow";
            private string text_stateNameMotionDetectionSlow = "Motion detection - slow";
            private string text_stateNameAlarmInputSlow = "Alarm input - slow";
            private string text_stateNameAIMDSlow = "Alarm input or motion detection - slow";
            private string text_stateRecordSlowContiniusOnEvent = "Slow and continus on event";

            #endregion

            /// <summary>
            /// Translation must come first: if InitStates ran before it, the new states would carry
            /// the English names until TranslateStatesNames is called.
            /// </summary>
            public DefaultScheduleStatesSerialize()
            {
                Globalizator.Globalizator.TranslateStrings(this);
                InitStates();
            }

            /// <summary>
            /// Creates a state only where the field is null, so calling it again never replaces
            /// states that were already set or loaded.
            /// </summary>
            private void InitStates()
            {
                if (Empty == null) Empty = new ScheduleStates(text_stateNameNone, EmptyColor);
                if (Record == null) Record = new ScheduleStates(text_statNameContinuous, RecordColor);
                if (MotionDetection == null) MotionDetection = new ScheduleStates(text_stateNameMotionDetection, MotionDetectionColor);
                if (ComunicateDetection == null) ComunicateDetection = new ScheduleStates(text_stateNameComunicateDetection, ComunicateDetectionColor);
                if (Alarm == null) Alarm = new ScheduleStates(text_stateNameAlarmInput, AlarmColor);
                if (AlarmAndMotionDetection == null) AlarmAndMotionDetection = new ScheduleStates(text_stateNameAIMD, AIMDColor);

                // The slow states take the same colors as their full-rate counterparts, so the
                // color alone does not tell them apart.
                if (RecordSlow == null) RecordSlow = new ScheduleStates(text_stateNameContinuousSlow, recordColor);
                if (MotionDetectionSlow == null) MotionDetectionSlow = new ScheduleStates(text_stateNameMotionDetectionSlow, motionDetectionColor);
                if (AlarmSlow == null) AlarmSlow = new ScheduleStates(text_stateNameAlarmInputSlow, alarmColor);
                if (AlarmAndMotionDetectionSlow == null) AlarmAndMotionDetectionSlow = new ScheduleStates(text_stateNameAIMDSlow, aIMDColor);

                // Shares its color with AlarmAndMotionDetection.
                if (RecordSlowContinuousOnEvent == null) RecordSlowContinuousOnEvent = new ScheduleStates(text_stateRecordSlowContiniusOnEvent, aIMDColor);
            }

            /// <summary>
            /// First fills any null state, then calls Init on every ScheduleStates held in a field.
            /// </summary>
            public void Init()
            {
                InitStates();
                Type typ = this.GetType();
                // Reads public and private instance fields, so a ScheduleStates field added later
                // is initialized without changing this loop; the string and int fields fail the
                // type test below and are skipped.
                System.Reflection.FieldInfo[] fieldsList = typ.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public);
                foreach (System.Reflection.FieldInfo field in fieldsList)
                {
                    object valTemp = field.GetValue(this);

                    // A null field also fails this test, though InitStates has just filled every
                    // known state.
                    if (valTemp is ScheduleStates)
                    {
                        ScheduleStates states = (ScheduleStates)valTemp;
                        states.Init();
                    }
                }
            }
            /// <summary>
            /// Copies the text fields into the names of the nine states below, and throws if any of
            /// them is null, which construction rules out. ComunicateDetection and
            /// RecordSlowContinuousOnEvent are not reassigned and keep their current names.
            /// </summary>
            public void TranslateStatesNames()
            {
                Alarm.StateName = text_stateNameAlarmInput;
                AlarmAndMotionDetection.StateName = text_stateNameAIMD;
                Empty.StateName = text_stateNameNone;
                MotionDetection.StateName = text_stateNameMotionDetection;
                Record.StateName = text_statNameContinuous;
                AlarmSlow.StateName = text_stateNameAlarmInputSlow;
                AlarmAndMotionDetectionSlow.StateName = text_stateNameAIMDSlow;
                MotionDetectionSlow.StateName = text_stateNameMotionDetectionSlow;
                RecordSlow.StateName = text_stateNameContinuousSlow;
            }
        }

        #region Language strings

        /// <summary>
        /// English defaults; the static constructor runs after these initializers and hands the
        /// type to TranslateStaticStrings.
        /// </summary>
        public static string text_readingScheduleConfigFile = "Reading schedule config file.";
        public static string text_couldNotReadScheduleConfigFile = "Couldn't read schedule config file.";
        public static string text_initializingDefaultScheduleStates = "Initialazing default schedule states.";
        public static string text_defaultScheduleStatesInitialized = "Default schedule states initialized.";
        public static string text_scheduleConfigFileRead = "Schedule config file successfully read.";
        public static string text_defaultScheduleStatesNotInitialized = "Default schedule states not initialized";
        public static string text_defaultScheduleStateNotFound = "Default schedule state not found.";
        public static string text_defaultScheduleFileDifferentVersion = "Default schedule states file is from different version !!!";
        public static string text_ErrorReadingConfigFile = "Unable to read schedule settings. See logs for details";
        public static string text_ErrorWritingConfigFile = "Unable to write schedule settings. See logs for details";
        #endregion

        /// <summary>
        /// Runs once before the type is first used, so the translator is called before any code
        /// reads the message strings.
        /// </summary>
        static DefaultScheduleStates()
        {
            Globalizator.Globalizator.TranslateStaticStrings(typeof(DefaultScheduleStates));
        }

        #region Methods

        /// <summary>
        /// Replaces any existing state set, including one assigned through DefScheduleStates, with
        /// a freshly built default set.
        /// </summary>
        public void DefaultStates()
        {
            Globalizator.Globalizator.TranslateStrings(this);
            
            defScheduleStates = new DefaultScheduleStatesSerialize();
        }

        void TranslateScheduleStates()
        {
            defScheduleStates.TranslateStatesNames();
        }
        #endregion

        #region IInit Members

        /// <summary>
        /// Always resets to the default state set, then initializes each state; the cmd argument is
        /// not read and the result is an empty string.
        /// </summary>
        public string OpenInit(ICmd cmd)
        {
            DefaultStates();
            defScheduleStates.Init();

            return "";
        }

        /// <summary>
        /// Nothing is released here; cmd is not read.
        /// </summary>
        public string CloseInit(ICmd cmd)
        {
            return "";
        }

        #endregion
    }
}
