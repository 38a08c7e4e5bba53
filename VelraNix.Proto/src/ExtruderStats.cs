/*
 * Holds per-extruder statistics (an extruder index, a used flag, a nozzle size, a filament volume
 * and a list of ProfileDurationStats entries) and converts them to and from the protobuf binary
 * format. Parsing goes through Parser or MergeFrom(CodedInputStream) into InternalMergeFrom.
 * Writing goes through WriteTo into InternalWriteTo, and CalculateSize predicts the byte count of
 * that same output. Scalars at their default (0, false, 0F) are neither written, counted nor
 * merged. Tags the parser does not recognise are kept in _unknownFields, so they survive a
 * read-then-write round trip.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace VelraNix.Proto {

  public sealed class ExtruderStats : pb::IMessage<ExtruderStats>
      , pb::IBufferMessage
  {
    private static readonly pb::MessageParser<ExtruderStats> _parser = new pb::MessageParser<ExtruderStats>(() => new ExtruderStats());
    /// <summary>
    /// Stays null until an unrecognised tag is parsed or another message's unknown fields are
    /// merged in. Every use either checks for null or goes through UnknownFieldSet helpers that
    /// accept null.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Only the copy constructor assigns this list, so ProfileDurations has no setter and hands
    /// callers this live list to edit in place.
    /// </summary>
    private readonly pbc::RepeatedField<global::VelraNix.Proto.ProfileDurationStats> profileDurations_ = new pbc::RepeatedField<global::VelraNix.Proto.ProfileDurationStats>();
    /// <summary>
    /// Tag 42 is field 5 with wire type 2 (length-delimited): (5 &lt;&lt; 3) | 2 = 42. Each element
    /// travels as its own nested ProfileDurationStats message.
    /// </summary>
    private static readonly pb::FieldCodec<global::VelraNix.Proto.ProfileDurationStats> _repeated_profileDurations_codec
        = pb::FieldCodec.ForMessage(42, global::VelraNix.Proto.ProfileDurationStats.Parser);
    /// <summary>Field number for the "extruder" field.</summary>
    public const int ExtruderFieldNumber = 1;
    private int extruder_;

    /// <summary>Field number for the "is_used" field.</summary>
    public const int IsUsedFieldNumber = 2;
    private bool isUsed_;

    /// <summary>Field number for the "nozzle_size" field.</summary>
    public const int NozzleSizeFieldNumber = 3;
    private float nozzleSize_;

    /// <summary>Field number for the "filament_volume" field.</summary>
    public const int FilamentVolumeFieldNumber = 4;
    private float filamentVolume_;

    /// <summary>Field number for the "profile_durations" field.</summary>
    public const int ProfileDurationsFieldNumber = 5;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<ExtruderStats> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Looked up by position 20 in the message-type list of the VelraNixReflection descriptor, so
      // this index and that list's order have to agree.
      get { return global::VelraNix.Proto.VelraNixReflection.Descriptor.MessageTypes[20]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ExtruderStats() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ExtruderStats(ExtruderStats other) : this() {
      extruder_ = other.extruder_;
      isUsed_ = other.isUsed_;
      nozzleSize_ = other.nozzleSize_;
      filamentVolume_ = other.filamentVolume_;
      // The list is cloned rather than shared, so adding to or removing from the copy's
      // ProfileDurations leaves the source unchanged.
      profileDurations_ = other.profileDurations_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ExtruderStats Clone() {
      return new ExtruderStats(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int Extruder {
      get { return extruder_; }
      set {
        extruder_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool IsUsed {
      get { return isUsed_; }
      set {
        isUsed_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public float NozzleSize {
      get { return nozzleSize_; }
      set {
        nozzleSize_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public float FilamentVolume {
      get { return filamentVolume_; }
      set {
        filamentVolume_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::VelraNix.Proto.ProfileDurationStats> ProfileDurations {
      get { return profileDurations_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as ExtruderStats);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(ExtruderStats other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Extruder != other.Extruder) return false;
      if (IsUsed != other.IsUsed) return false;
      // Floats are compared by bit pattern, not with ==, so two NaN values with identical bits
      // count as equal, while 0F and -0F do not.
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(NozzleSize, other.NozzleSize)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(FilamentVolume, other.FilamentVolume)) return false;
      // List equality goes element by element in order, so the same entries in a different order
      // make the messages unequal.
      if(!profileDurations_.Equals(other.profileDurations_)) return false;
      // Unknown fields count too: a message holding an unrecognised tag is unequal to one without
      // it, even when every known field matches.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Starts from 1 and XORs in only the non-default scalars. Floats use the same bitwise
      // comparer as Equals, so equal messages hash alike.
      int hash = 1;
      if (Extruder != 0) hash ^= Extruder.GetHashCode();
      if (IsUsed != false) hash ^= IsUsed.GetHashCode();
      if (NozzleSize != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(NozzleSize);
      if (FilamentVolume != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(FilamentVolume);
      hash ^= profileDurations_.GetHashCode();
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
      // Each field is written as a one-byte tag, (field number << 3) | wire type, followed by its
      // value. Here 8 is field 1 as a varint, 16 is field 2 as a varint, and 29 and 37 are fields
      // 3 and 4 as fixed 32-bit values. Defaults are left out, so an all-default message writes
      // nothing in this section.
      if (Extruder != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(Extruder);
      }
      if (IsUsed != false) {
        output.WriteRawTag(16);
        output.WriteBool(IsUsed);
      }
      if (NozzleSize != 0F) {
        output.WriteRawTag(29);
        output.WriteFloat(NozzleSize);
      }
      if (FilamentVolume != 0F) {
        output.WriteRawTag(37);
        output.WriteFloat(FilamentVolume);
      }
      // Writes nothing for an empty list; otherwise it writes one tag-42 length-delimited record
      // per element.
      profileDurations_.WriteTo(ref output, _repeated_profileDurations_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (Extruder != 0) {
        // A varint's length depends on its value. Extruder = 3 costs 1 + 1 = 2 bytes, while a
        // negative value such as -1 is sign-extended to 10 varint bytes, giving 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Extruder);
      }
      if (IsUsed != false) {
        size += 1 + 1;
      }
      if (NozzleSize != 0F) {
        // One tag byte plus a fixed 4-byte float; FilamentVolume below is sized the same way.
        size += 1 + 4;
      }
      if (FilamentVolume != 0F) {
        size += 1 + 4;
      }
      size += profileDurations_.CalculateSize(_repeated_profileDurations_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(ExtruderStats other) {
      if (other == null) {
        return;
      }
      // Only non-default values overwrite, so merging cannot reset a field to 0, false or 0F.
      // Merging a source with Extruder = 0 into a message with Extruder = 2 leaves 2.
      if (other.Extruder != 0) {
        Extruder = other.Extruder;
      }
      if (other.IsUsed != false) {
        IsUsed = other.IsUsed;
      }
      if (other.NozzleSize != 0F) {
        NozzleSize = other.NozzleSize;
      }
      if (other.FilamentVolume != 0F) {
        FilamentVolume = other.FilamentVolume;
      }
      // Lists are appended, not replaced: merging two entries into a list of three yields five.
      profileDurations_.Add(other.profileDurations_);
      // Combines both unknown-field sets; the result stays null only when both sides are null.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, or at the end of an enclosing length-limited
      // message, and that ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag not listed below, including a known field number arriving with a different
            // wire type, goes into _unknownFields.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          // A scalar tag that appears twice simply overwrites, so the later value wins.
          case 8: {
            Extruder = input.ReadInt32();
            break;
          }
          case 16: {
            IsUsed = input.ReadBool();
            break;
          }
          case 29: {
            NozzleSize = input.ReadFloat();
            break;
          }
          case 37: {
            FilamentVolume = input.ReadFloat();
            break;
          }
          case 42: {
            // Each occurrence of tag 42 carries one element, which is parsed and appended. The
            // list is not cleared first, so entries accumulate across occurrences and across
            // repeated parses into the same instance.
            profileDurations_.AddEntriesFrom(ref input, _repeated_profileDurations_codec);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
