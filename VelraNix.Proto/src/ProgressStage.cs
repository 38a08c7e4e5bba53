/*
 * Carries one stage value from the nested ProgressStageType enum and moves it to and from the
 * protobuf binary format. Parsing goes through Parser or MergeFrom(CodedInputStream) into
 * InternalMergeFrom. Writing goes through WriteTo into InternalWriteTo, and CalculateSize matches
 * that output. Start is 0 and the default, so a Start stage adds no bytes, and unrecognised tags
 * are kept in _unknownFields for round trips.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace VelraNix.Proto {
  public sealed class ProgressStage : pb::IMessage<ProgressStage>
      , pb::IBufferMessage
  {
    private static readonly pb::MessageParser<ProgressStage> _parser = new pb::MessageParser<ProgressStage>(() => new ProgressStage());
    /// <summary>
    /// Stays null until an unrecognised tag is parsed or merged in; the null checks and
    /// UnknownFieldSet helpers below handle the null case.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<ProgressStage> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Looked up by position 22 in the VelraNixReflection descriptor's message-type list.
      get { return global::VelraNix.Proto.VelraNixReflection.Descriptor.MessageTypes[22]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ProgressStage() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ProgressStage(ProgressStage other) : this() {
      // An enum is a value, so copying the field is enough; only the unknown-field set needs
      // cloning.
      stage_ = other.stage_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ProgressStage Clone() {
      return new ProgressStage(this);
    }

    /// <summary>Field number for the "stage" field.</summary>
    public const int StageFieldNumber = 1;
    /// <summary>
    /// Starts at Start, which is 0, so a fresh instance equals one parsed from empty input.
    /// </summary>
    private global::VelraNix.Proto.ProgressStage.Types.ProgressStageType stage_ = global::VelraNix.Proto.ProgressStage.Types.ProgressStageType.Start;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::VelraNix.Proto.ProgressStage.Types.ProgressStageType Stage {
      get { return stage_; }
      set {
        stage_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as ProgressStage);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(ProgressStage other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Stage != other.Stage) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // Start is skipped like any default, so a Start stage hashes the same as a fresh instance.
      if (Stage != global::VelraNix.Proto.ProgressStage.Types.ProgressStageType.Start) hash ^= Stage.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Tag 8 is field 1 with varint wire type: (1 << 3) | 0. The enum goes out as its integer, so
      // Slicing is written as the bytes 8, 1.
      if (Stage != global::VelraNix.Proto.ProgressStage.Types.ProgressStageType.Start) {
        output.WriteRawTag(8);
        output.WriteEnum((int) Stage);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (Stage != global::VelraNix.Proto.ProgressStage.Types.ProgressStageType.Start) {
        // One tag byte plus the varint size of the enum's number. For Slicing through Finish (1 to
        // 6) that is 1 + 1 = 2 bytes.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Stage);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(ProgressStage other) {
      if (other == null) {
        return;
      }
      // A Start in the source looks the same as unset, so merging can move the stage away from
      // Start but never back to it. Merging Start into Export leaves Export.
      if (other.Stage != global::VelraNix.Proto.ProgressStage.Types.ProgressStageType.Start) {
        Stage = other.Stage;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // Reads until ReadTag returns 0. Repeated occurrences of tag 8 overwrite one another, so the
      // last stage read wins.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            // The cast accepts any integer, so a number with no named member, such as 9, is stored
            // as it is and later written back unchanged.
            Stage = (global::VelraNix.Proto.ProgressStage.Types.ProgressStageType) input.ReadEnum();
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the ProgressStage message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static class Types {
      /// <summary>
      /// The numbers here are what goes on the wire. The code above treats Start as the default and
      /// skips writing it, which lines up with 0 being the proto default for an enum.
      /// </summary>
      public enum ProgressStageType {
        [pbr::OriginalName("Start")] Start = 0,
        [pbr::OriginalName("Slicing")] Slicing = 1,
        [pbr::OriginalName("Parts")] Parts = 2,
        [pbr::OriginalName("InsetSkin")] InsetSkin = 3,
        [pbr::OriginalName("Support")] Support = 4,
        [pbr::OriginalName("Export")] Export = 5,
        [pbr::OriginalName("Finish")] Finish = 6,
      }

    }
    #endregion

  }

}

#endregion Designer generated code
