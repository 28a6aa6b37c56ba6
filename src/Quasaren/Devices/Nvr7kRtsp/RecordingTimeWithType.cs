/*
 * Holds one recording span as a begin and end time plus its recording kind, which is taken from
 * the Nvr5k records type through this alias.
 */
using RecordsType = Quasaren.Devices.Nvr5k.RecordsType;
namespace Quasaren.Devices.Nvr7kRtsp;

public class RecordingTimeWithType
{
    /// <summary>
    /// The constructor overwrites these defaults, and neither it nor any setter compares End with
    /// Begin.
    /// </summary>
    private System.DateTime begin = System.DateTime.MinValue;

    public System.DateTime Begin
    { 
        get
        {
            return this.begin;
        }
        set
        {
            this.begin = value;
        }
    }
    private  System.DateTime end = System.DateTime.MinValue;

    public System.DateTime End
    {
        get
        {
            return this.end;
        }
        set
        { 
            this.end = value; 
        }
    }
    private RecordsType type = RecordsType.ManualRecording;

    public RecordsType Type
    {
        get
        {
            return this.type;
        }
        set 
        { 
            this.type = value; 
        }
    }
    
    /// <summary>
    /// Stores all three arguments unchanged.
    /// </summary>
    public RecordingTimeWithType(System.DateTime begin,System.DateTime end,RecordsType type)
    {
        
        this.begin = begin;
        this.end = end;
        this.type = type;
    }
}
