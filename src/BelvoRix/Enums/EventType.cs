namespace BelvoRix.Enums
{
    /// <summary>
    /// Event kinds; the position order gives the integer values, so new members belong at the end.
    /// </summary>
    public enum EventType
    {
        /// <summary>
        /// First member, so an unset EventType is unknown.
        /// </summary>
        unknown,
        ad,         //  Abnormal sound detection
        cd,         //  Count detection
        cc,         //  Crowd channel
        hdd,        //  HDD error
        io,         //  IO
        lcd,        //  Line crossing detection
        lensCover,  //  Lens blockage
        lpd,        //  Loitering people detection
        motion,     //  Motion
        pid,        //  People intrusion detection
        pir,        //  PIR
        pvd,        //  People violently detection
        qd,         //  Queue detection
        record,
        rsd,        //  Regional sound detection
        smart,      //  Smart motion detection
        smartCC,    //  Smart crowd channel
        smartFD,    //  Smart face detection
        smartLCD,   //  Smart line crossing detection
        smartPD,    //  Smart pet detection
        smartPID,   //  Smart people intrusion detection
        smartSOD,   //  Smart suspicious object detection
        sod,        //  Suspicious object detection
        sound,      //  Sound alarm
        vt,         //  Video tampering
        vLoss,      //  Video loss
        fd,         //  Face detection
        intrusion,  //  Regional intrusion detection
        region_entrance,
        region_exiting,
        video_tamper,
        // The alarm names of the newer recorders, as the recorder driver reads them
        videolost,
        signLost,
        offline,
        tamper,
        face,
        urgency,
        exception,
        infraredIntrusion,
        hover,
        left,
        traverseLine,
        mixCrowdsAndFight,
        stepSensor,
        traffic,
        storageWarning
    }
}
