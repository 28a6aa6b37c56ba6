/*
 * Holds the options for the current log view (a set of bool flags plus the integers Size and
 * StartPlaybackBefore) as one shared object. That object is created on first read of Instance by
 * loading it through Storage under a fixed file name, and it falls back to constructor defaults
 * when the load reports failure. The ISaveSettings and IConfigurationSave members give saving and
 * configuration code a fixed file name, an empty path, a display name and the XML format.
 */
using Quasaren.Common;
using Quasaren.Common.Interfaces;
using static Quasaren.Vss.Configuration;
using System;

namespace Quasaren.LogSystem.LogSystem_Engine {
    [Serializable()]
    public class CurrentLogSettings : ISaveSettings, IConfigurationSave {
        static CurrentLogSettings instance;
        public static CurrentLogSettings Instance {
            get {
                if( instance == null ) {
                    // Storage.Load fills instance through the out parameter, and only a false
                    // return replaces it with a fresh default object. Later reads return that same
                    // object until the setter swaps it.
                    if( !Storage.Load<CurrentLogSettings>( CurrentLogSettings.statFilename, out instance ) )
                        instance = new CurrentLogSettings();
                }
                return instance;
            }
            set {
                // Replaces the shared object outright. The next read returns it without loading,
                // while assigning null makes the next read load from the file again.
                instance = value;
            }
        }

        public int Size { get; set; }
        public bool LockColumns { get; set; }
        public bool IP { get; set; }
        public bool Device { get; set; }
        public bool Channel { get; set; }
        public bool User { get; set; }
        public bool LogName { get; set; }
        public bool Priority { get; set; }
        public bool Recording { get; set; }
        public bool Confirmed { get; set; }
        public bool ConfirmedBy { get; set; }
        public bool ConfirmedDate { get; set; }
        public bool ConfirmedNote { get; set; }
        public bool Live { get; set; }
        public bool EType { get; set; }
        public int StartPlaybackBefore { get; set; }
        public bool CommitButton { get; set; }
        public bool Subtype { get; set; }
        public bool State { get; set; }
        
        /// <summary>
        /// These are the defaults when no saved file loads: Size 30, StartPlaybackBefore 5,
        /// CommitButton off and every other flag on.
        /// </summary>
        public CurrentLogSettings() {
            Size = 30;
            LockColumns = true;
            IP = true;
            Device = true;
            Channel = true;
            User = true;
            LogName = true;
            Priority = true;
            Recording = true;
            Confirmed = true;
            ConfirmedBy = true;
            ConfirmedDate = true;
            ConfirmedNote = true;
            Live = true;
            EType = true;
            CommitButton = false;
            StartPlaybackBefore = 5;
            Subtype = true;
            State = true;
        }
        #region SaveSettings Members

        /// <summary>
        /// These static counterparts let Instance hand the file name to Storage.Load before any
        /// object exists.
        /// </summary>
        public static string statFilename {
            get { return _filename; }
        }
        public static string statPath {
            get { return String.Empty; }
        }

        string ISaveSettings.Filename {
            get { return _filename; }
            // The setter discards the value, so the name always stays _filename whatever a caller
            // assigns.
            set { }
        }
        string ISaveSettings.Path {
            get { return String.Empty; }
        }

        const string _filename = "CurrentLog.nconfig";

        #endregion

        #region IConfigurationSave Members

        public string Name { get { return "Current Log"; } }
        public string Description { get { return String.Empty; } }
        public SaveFileFormat Format { get { return SaveFileFormat.XML; } }
        #endregion
    }
}
