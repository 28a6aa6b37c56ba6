/*
 * Message that pairs the base header with a payload object and a CommunicateType. The payload's
 * structure type is looked up from BelleMexMessageBuilder by CommunicateType and MessageType, and
 * StructureSerializer gives that type's length. CreateCommandHeader uses this length to fill a
 * default success header for outgoing commands. Validity also requires a non-null payload.
 */
using System;
using RenriFen.Constants;
using RenriFen.Enums;
using RenriFen.Structures;

namespace RenriFen.Messages;

/// <summary>
/// Represent a socket message
/// </summary>
/// Message: F0 01 len userId cmdId sesion? res? errType ...
public class BelleMexMessage : BelleMexBaseMessage
{
    #region Constants
    protected const int NO_VIDEO_FRAME_RESPONSE_LIMIT = 8192;
    #endregion

    #region Members

    // The other message contains data
    private object data;
    protected virtual object Data
    {
        get { return data; }
        set { data = value; }
    }

    /// <remarks>Length of the structure expected for this message</remarks>
    protected const int MessageHeaderSize = BelleMexMessageHeader.HEADER_SIZE;

    /// <summary>
    /// Evaluated on every read, so changing CommunicateType or MessageType changes the reported
    /// length.
    /// </summary>
    public int CorrectDataLength
    {
        get { return StructureSerializer.GetTypeLength(ExpectedDataType); }
    }

 
    /// <remarks>Getter of DataType property</remarks>
    System.Type ExpectedDataType
    {
        get
        {
            // The structure type comes from the builder's mapping of the pair (CommunicateType,
            // MessageType).
            return BelleMexMessageBuilder.GetMessageStructureType(CommunicateType, MessageType);
        }
    }

    #endregion

    #region Properties


    public DateTime TimestampCreated
    {
        get { return timestampCreated; }
        set { timestampCreated = value; }
    }

    /// <summary>
    /// A public field set at construction and separate from the base CreationDate. The session
    /// compares it with the current time to drop stored requests older than 17 seconds, so
    /// overwriting it changes how long a request stays matchable.
    /// </summary>
    public DateTime timestampCreated = DateTime.Now;

    private CommunicateType communicateType;
    public CommunicateType CommunicateType
    {
        get { return communicateType; }
        set { communicateType = value; }
    }
    #endregion

    #region Constructors
    public BelleMexMessage(CommunicateType communicateType, MessageType messageType) : base(messageType)
    {
        this.communicateType = communicateType;
    }

    public BelleMexMessage(BelleMexMessageHeader header, object data, CommunicateType communicateType, MessageType messageType) : base(header, messageType)
    {
        this.communicateType = communicateType;
        this.Data = data;
    }

    #endregion
    #region Manipulate messages
    /// <summary>
    /// Serialization defers to the base, so the result holds only the header bytes and Data is not
    /// appended here.
    /// </summary>
    public override byte[] ToBytes()
    {
        byte[] messageBytes = base.ToBytes();
        return messageBytes;
    }
    #endregion

    #region Utils

    /// <summary>
    /// Adds one rule to the base checks: the payload object must also be non-null.
    /// </summary>
    public override bool IsClassDataOk()
    {
        bool isOk = base.IsClassDataOk();

        if (data != null && isOk == true)
            return true;

        return false;
    }

    /// <summary>
    /// Make a header for each command by his type
    /// </summary>
    /// <returns></returns>
    protected CommandHeader CreateCommandHeader()
    {
        CommandHeader header = new CommandHeader();
        header.flag = BelleMexConstants.NVR_MESSAGE_SIGNATURE;
        // len is the size of the expected payload structure for this message, narrowed to ushort.
        header.len = (ushort)this.CorrectDataLength;
        // Every header built here starts with the success status and the no-error code.
        header.result = StatusCode.Success;

        header.u.nErrorCode = ErrorCode.HB_SDVR_NOERROR;

        return header;
    }
    #endregion
}
