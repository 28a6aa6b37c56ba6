/*
 * Holds a protobuf message with a boolean flag, two optional nested messages and a repeated list
 * of strings, and gives it copying, equality, hashing, sizing, binary writing and parsing. Writing
 * goes from WriteTo into InternalWriteTo, and parsing goes from Parser or
 * MergeFrom(CodedInputStream) into InternalMergeFrom, which reads wire tags until the input ends.
 * CalculateSize must match InternalWriteTo byte for byte, because the library uses it for length
 * prefixes when this message is nested in another. Fields at their default (false, null or an
 * empty list) are neither written nor counted. Tags the parser does not recognise are kept in
 * _unknownFields, so they survive a read and write round trip.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GrpcServer {

  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public sealed partial class TestLicensingInfoGenericResponseGrpc : pb::IMessage<TestLicensingInfoGenericResponseGrpc>
      , pb::IBufferMessage
  {
    /// <summary>
    /// The shared parser creates each instance through the parameterless constructor and then
    /// merges the input into it.
    /// </summary>
    private static readonly pb::MessageParser<TestLicensingInfoGenericResponseGrpc> _parser = new pb::MessageParser<TestLicensingInfoGenericResponseGrpc>(() => new TestLicensingInfoGenericResponseGrpc());
    /// <summary>
    /// Stays null until an unrecognised tag is parsed or merged in; every member that reads it
    /// checks for null first.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<TestLicensingInfoGenericResponseGrpc> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 2 is this message's position in the file descriptor (LicensesReflection). Reordering
      // messages in the schema changes it.
      get { return global::GrpcServer.LicensesReflection.Descriptor.MessageTypes[2]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public TestLicensingInfoGenericResponseGrpc() {
      // OnConstruction is a partial method, so if no other part of the class implements it, the
      // call is removed. The copy constructor chains to this(), so the hook runs for clones as
      // well.
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public TestLicensingInfoGenericResponseGrpc(TestLicensingInfoGenericResponseGrpc other) : this() {
      // This is a deep copy: nested messages and unknown fields are cloned, so editing the copy
      // never changes other. The list holds immutable strings, so cloning the list itself is
      // enough.
      isRegistered_ = other.isRegistered_;
      // A null nested message stays null, which keeps the difference between "not set" and "set to
      // an empty message".
      installerData_ = other.installerData_ != null ? other.installerData_.Clone() : null;
      objectUserData_ = other.objectUserData_ != null ? other.objectUserData_.Clone() : null;
      licenses_ = other.licenses_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public TestLicensingInfoGenericResponseGrpc Clone() {
      return new TestLicensingInfoGenericResponseGrpc(this);
    }

    /// <summary>Field number for the "isRegistered" field.</summary>
    public const int IsRegisteredFieldNumber = 1;
    private bool isRegistered_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool IsRegistered {
      get { return isRegistered_; }
      set {
        isRegistered_ = value;
      }
    }

    /// <summary>Field number for the "installerData" field.</summary>
    public const int InstallerDataFieldNumber = 2;
    private global::GrpcServer.InstallerDataGrpc installerData_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::GrpcServer.InstallerDataGrpc InstallerData {
      get { return installerData_; }
      set {
        installerData_ = value;
      }
    }

    /// <summary>Field number for the "objectUserData" field.</summary>
    public const int ObjectUserDataFieldNumber = 3;
    private global::GrpcServer.ObjectUserDataGrpc objectUserData_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::GrpcServer.ObjectUserDataGrpc ObjectUserData {
      get { return objectUserData_; }
      set {
        objectUserData_ = value;
      }
    }

    /// <summary>Field number for the "licenses" field.</summary>
    public const int LicensesFieldNumber = 4;
    /// <summary>
    /// Tag 34 is field 4 shifted left three bits plus wire type 2 (length-delimited): 4 × 8 + 2 =
    /// 34.
    /// </summary>
    private static readonly pb::FieldCodec<string> _repeated_licenses_codec
        = pb::FieldCodec.ForString(34);
    /// <summary>
    /// The list is readonly and never null, and Licenses has no setter, so callers change the
    /// contents in place. MergeFrom and parsing append to it.
    /// </summary>
    private readonly pbc::RepeatedField<string> licenses_ = new pbc::RepeatedField<string>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<string> Licenses {
      get { return licenses_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as TestLicensingInfoGenericResponseGrpc);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(TestLicensingInfoGenericResponseGrpc other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (IsRegistered != other.IsRegistered) return false;
      // object.Equals treats two nulls as equal and a null against a set message as unequal.
      // Otherwise it compares the nested messages by value.
      if (!object.Equals(InstallerData, other.InstallerData)) return false;
      if (!object.Equals(ObjectUserData, other.ObjectUserData)) return false;
      if(!licenses_.Equals(other.licenses_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // False is skipped so that an unset flag and a false flag hash the same. With every field at
      // its default, the hash is 1 XOR the hash of the empty list.
      if (IsRegistered != false) hash ^= IsRegistered.GetHashCode();
      if (installerData_ != null) hash ^= InstallerData.GetHashCode();
      if (objectUserData_ != null) hash ^= ObjectUserData.GetHashCode();
      hash ^= licenses_.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // WriteRawMessage passes control to InternalWriteTo through the IBufferMessage interface.
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (IsRegistered != false) {
        // Tag 8 is field 1 with wire type 0 (varint): 1 × 8 + 0.
        output.WriteRawTag(8);
        output.WriteBool(IsRegistered);
      }
      if (installerData_ != null) {
        // Tag 18 is field 2 with wire type 2: 2 × 8 + 2. WriteMessage writes the length first and
        // then the body.
        output.WriteRawTag(18);
        output.WriteMessage(InstallerData);
      }
      if (objectUserData_ != null) {
        // Tag 26 is field 3 with wire type 2: 3 × 8 + 2.
        output.WriteRawTag(26);
        output.WriteMessage(ObjectUserData);
      }
      // Each string is written with its own tag 34, so an empty list writes nothing.
      licenses_.WriteTo(ref output, _repeated_licenses_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (IsRegistered != false) {
        // One byte for tag 8 and one byte for the varint value 1. False is never written, so this
        // is the only size the flag can add.
        size += 1 + 1;
      }
      if (installerData_ != null) {
        // One byte for tag 18, plus ComputeMessageSize, which counts the nested length prefix and
        // the body together.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(InstallerData);
      }
      if (objectUserData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ObjectUserData);
      }
      // Must use the same codec as the write, or the counted tag size would differ from the bytes
      // actually written.
      size += licenses_.CalculateSize(_repeated_licenses_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(TestLicensingInfoGenericResponseGrpc other) {
      if (other == null) {
        return;
      }
      // A false value in other cannot be told apart from an unset one, so it never overwrites true
      // here.
      if (other.IsRegistered != false) {
        IsRegistered = other.IsRegistered;
      }
      if (other.installerData_ != null) {
        // The code merges into the existing message instead of replacing it, so fields set here
        // but missing from other survive.
        if (installerData_ == null) {
          InstallerData = new global::GrpcServer.InstallerDataGrpc();
        }
        InstallerData.MergeFrom(other.InstallerData);
      }
      if (other.objectUserData_ != null) {
        if (objectUserData_ == null) {
          ObjectUserData = new global::GrpcServer.ObjectUserDataGrpc();
        }
        ObjectUserData.MergeFrom(other.ObjectUserData);
      }
      // Appends rather than replaces. For example, ["a"] merged with ["b"] gives ["a", "b"], and
      // merging with an empty list leaves this list unchanged.
      licenses_.Add(other.licenses_);
      // Both sets of unknown fields are combined, and the result stays null if both are null.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the current length limit, which ends the
      // loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag not listed below lands here and is preserved. This includes a known field
            // number arriving with an unexpected wire type, such as tag 10 for field 1.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            // If field 1 appears more than once, the last value read wins.
            IsRegistered = input.ReadBool();
            break;
          }
          case 18: {
            // Repeated occurrences of field 2 merge into the same instance instead of replacing
            // it, which matches MergeFrom(TestLicensingInfoGenericResponseGrpc).
            if (installerData_ == null) {
              InstallerData = new global::GrpcServer.InstallerDataGrpc();
            }
            input.ReadMessage(InstallerData);
            break;
          }
          case 26: {
            // The same merge-in-place rule applies to field 3 when it appears more than once in
            // the input.
            if (objectUserData_ == null) {
              ObjectUserData = new global::GrpcServer.ObjectUserDataGrpc();
            }
            input.ReadMessage(ObjectUserData);
            break;
          }
          case 34: {
            // Reads one string for this tag and appends it. Later tag 34 entries add more strings
            // in the order they appear in the input.
            licenses_.AddEntriesFrom(ref input, _repeated_licenses_codec);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
