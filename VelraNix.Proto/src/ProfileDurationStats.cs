/*
 * A protobuf message carrying two int32 values, Profile and DurationSec, plus a SlotID enum.
 * WriteTo and MergeFrom(CodedInputStream) pass through the library's raw-message calls into
 * InternalWriteTo and InternalMergeFrom, which hold the actual wire encoding. CalculateSize must
 * count exactly the bytes InternalWriteTo emits. Unrecognized fields read during parsing are kept
 * in _unknownFields and written back out, so they survive a round trip.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;
using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;

namespace VelraNix.Proto {
  /// <summary>
  /// Stats on which profile per slot was executed and how long it took to process it
  /// </summary>
  public sealed class ProfileDurationStats : pb::IMessage<ProfileDurationStats>, pb::IBufferMessage {
    private pb::UnknownFieldSet _unknownFields;

    private static readonly pb::MessageParser<ProfileDurationStats> _parser = new pb::MessageParser<ProfileDurationStats>(() => new ProfileDurationStats());
    public static pb::MessageParser<ProfileDurationStats> Parser { get { return _parser; } }

    public static pb::Reflection.MessageDescriptor Descriptor {
      // Looks the descriptor up by its position in the reflection class's message list, so it
      // depends on that list's order.
      get { return global::VelraNix.Proto.VelraNixReflection.Descriptor.MessageTypes[21]; }
    }

    pb::Reflection.MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public ProfileDurationStats() {
    }

    public ProfileDurationStats(ProfileDurationStats other) : this() {
      Profile = other.Profile;
      DurationSec = other.DurationSec;
      // Cloning the unknown-field set keeps later merges into either message from affecting the
      // other.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public ProfileDurationStats Clone() {
      return new ProfileDurationStats(this);
    }

    /// <summary>Field number for the "profile" field.</summary>
    public const int ProfileFieldNumber = 1;
    private int profile_;

    public int Profile {
      get { return profile_; }
      set {
        profile_ = value;
      }
    }

    /// <summary>Field number for the "duration_sec" field.</summary>
    public const int DurationSecFieldNumber = 2;
    private int durationSec_;

    public int DurationSec {
      get { return durationSec_; }
      set {
        durationSec_ = value;
      }
    }

    public override bool Equals(object other) {
      return Equals(other as ProfileDurationStats);
    }

    public bool Equals(ProfileDurationStats other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Profile != other.Profile) return false;
      if (DurationSec != other.DurationSec) return false;
      // Retained unknown data also takes part in equality, so messages with identical Profile and
      // DurationSec can still differ.
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      int hash = 1;
      // Zero fields are left out of the hash, matching proto3 treating zero as unset; an all-zero
      // message with no unknown fields hashes to 1.
      if (Profile != 0) hash ^= Profile.GetHashCode();
      if (DurationSec != 0) hash ^= DurationSec.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (Profile != 0) {
        // Tag 8 is field 1 shifted left three bits with wire type 0 (varint); tag 16 below is
        // field 2 the same way. Zero values are not written at all.
        output.WriteRawTag(8);
        output.WriteInt32(Profile);
      }
      if (DurationSec != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(DurationSec);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (Profile != 0) {
        // One tag byte plus the varint length: Profile 300 needs 2 varint bytes, so 3 in total; a
        // negative int32 takes 10 varint bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Profile);
      }
      if (DurationSec != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(DurationSec);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    public void MergeFrom(ProfileDurationStats other) {
      if (other == null) {
        return;
      }
      // A zero in other cannot overwrite a nonzero value here, since zero means unset.
      if (other.Profile != 0) {
        Profile = other.Profile;
      }
      if (other.DurationSec != 0) {
        DurationSec = other.DurationSec;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at end of input. A field seen twice keeps its last value.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unrecognized tags are stored rather than dropped, so WriteTo emits them again.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            Profile = input.ReadInt32();
            break;
          }
          case 16: {
            DurationSec = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

    /// <summary>
    /// Member numbers are not contiguous, so casting an arbitrary int yields a value with no named
    /// member; OriginalName supplies the names used by reflection and JSON formatting.
    /// </summary>
    public enum SlotID {
      [pbr::OriginalName("SETTINGS_BROADCAST")] SettingsBroadcast = 0,
      [pbr::OriginalName("SIMPLIFY_MODIFY")] SimplifyModify = 100,
      [pbr::OriginalName("POSTPROCESS_MODIFY")] PostprocessModify = 101,
      [pbr::OriginalName("INFILL_MODIFY")] InfillModify = 102,
      [pbr::OriginalName("GCODE_PATHS_MODIFY")] GcodePathsModify = 103,
      [pbr::OriginalName("INFILL_GENERATE")] InfillGenerate = 200,
    }
}
