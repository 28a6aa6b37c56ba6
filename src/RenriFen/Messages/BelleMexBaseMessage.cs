/*
 * Base for protocol messages. It carries a message header, a message type and the time it was
 * created. The header can be passed to a constructor, set later through SetHeader, or rebuilt from
 * raw bytes by ParseAndStore. Serialization and the UserID, CmdId, DataLength, StatusCode and
 * ErrorCode accessors all read through that header, so it must be assigned before any of them is
 * used.
 */
using RenriFen.Enums;
using RenriFen.Messages;
using System;

namespace RenriFen.Messages;

/// <summary>
/// Represent a base socket message
/// </summary>
/// Message: f0 len ...
public abstract class BelleMexBaseMessage
{
    #region Properties

    /// <summary>
    /// Set once by the field initializer when the object is built. No setter exists, so it always
    /// reports construction time.
    /// </summary>
    private readonly DateTime creationDate = DateTime.Now;
    public DateTime CreationDate
    {
        get { return creationDate; }
    }

    private BelleMexMessageHeader header;
    protected BelleMexMessageHeader Header
    {
        get { return header; }
        set { header = value; }
    }

    private MessageType messageType;
    public MessageType MessageType
    {
        get { return messageType; }
        set { messageType = value; }
    }
    #endregion

    #region Constructors

    public BelleMexBaseMessage(MessageType messageType)
    {
        this.messageType = messageType;
    }

    public BelleMexBaseMessage(BelleMexMessageHeader header, MessageType messageType)
    {
        this.MessageType = messageType;
        this.header = header;
    }
    public void SetHeader(BelleMexMessageHeader header)
    {
        this.header = header;
    }

    #endregion

    #region Bytes conversion

    /// <summary>
    /// Discards any current header and builds a new one from the raw bytes and length. It is
    /// virtual, so derived messages can extend the parsing.
    /// </summary>
    protected virtual void ParseAndStore(byte[] bytesToParse, int length)
    {
        header = new BelleMexMessageHeader(bytesToParse, length);
    }

    /// <summary>
    /// Output is only the header's serialized bytes. It reads header without a null check, so
    /// header must be set first.
    /// </summary>
    public virtual byte[] ToBytes()
    {
        byte[] messageBytes;
        messageBytes = header.ToBytes();
        return messageBytes;
    }

    #endregion

    /// <summary>
    /// Passes when the type is not Unknown and a header object exists. The header's own field
    /// values are not inspected.
    /// </summary>
    public virtual bool IsClassDataOk()
    {
        bool isOk = (
                     messageType != MessageType.Unknown &&
                     header != null
                     );

        return isOk;
    }

    #region Properties

    /// <remarks>Is UserID member of CommandHeader</remarks>
    public uint UserID
    {
        // These accessors forward straight to header with no null check, so reading any of them
        // before a header is assigned fails.
        get
        {
            return header.UserID;
        }
    }

    /// <remarks>Is CmdId member of CommandHeader</remarks>
    public ushort CmdId
    {
        get
        {
            return header.CmdId;
        }
    }

    /// <remarks>Is len member of CommandHeader</remarks>
    public int DataLength
    {
        get
        {
            return header.DataLength;
        }
    }

    /// <remarks>Is Result member of CommandHeader</remarks>
    public StatusCode StatusCode
    {
        get
        {
            return header.StatusCode;
        }
    }

    /// <remarks>Is nErrorCode member of ManageErrorCode</remarks>
    public ErrorCode ErrorCode
    {
        get
        {
            return header.ErrorCode ;
        }
    }
    #endregion
}
