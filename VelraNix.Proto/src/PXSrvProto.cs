/*
 * Three nested protobuf message types carry print task statistics. A PrintTaskStats holds a task
 * id, counters, two layer heights and a list of ExtruderStats. Each ExtruderStats holds extruder
 * figures plus a list of ProfileDurationStats, which pair a profile integer with a duration in
 * seconds. Parsing and writing recurse through the nesting: PrintTaskStats reads and writes its
 * extruders through a field codec built on ExtruderStats.Parser, and ExtruderStats does the same
 * for its profile durations. Each type keeps tags it does not recognise and writes them back out,
 * and takes its reflection descriptor from VelraNixReflection by position.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace VelraNix.Proto {

  #region Messages
  /// <summary>
  /// Zero and empty scalars count as absent throughout. WriteTo, CalculateSize, GetHashCode and
  /// MergeFrom all skip them, so a field holding 0 cannot be told apart from one never set.
  /// </summary>
  public sealed class PrintTaskStats : pb::IMessage<PrintTaskStats> {
    /// <summary>
    /// Shared parser whose factory creates a fresh, empty instance for each parse, which
    /// MergeFrom(CodedInputStream) then fills.
    /// </summary>
    private static readonly pb::MessageParser<PrintTaskStats> _parser = new pb::MessageParser<PrintTaskStats>(() => new PrintTaskStats());
    /// <summary>
    /// Stays null until an unrecognised tag is read or merged in. Equals, GetHashCode, WriteTo and
    /// CalculateSize each allow for null here.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<PrintTaskStats> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position of this message in VelraNixReflection's message list. It must follow the message
      // order in the schema, so inserting or reordering messages there shifts it.
      get { return global::VelraNix.Proto.VelraNixReflection.Descriptor.MessageTypes[18]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PrintTaskStats() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PrintTaskStats(PrintTaskStats other) : this() {
      // Strings are immutable, so copying the reference copies the value. The repeated field is
      // cloned below, and RepeatedField.Clone deep-clones message elements, so editing an
      // ExtruderStats in the copy leaves the original untouched.
      taskId_ = other.taskId_;
      extruderUsedCount_ = other.extruderUsedCount_;
      extruderTotalCount_ = other.extruderTotalCount_;
      extruderStart_ = other.extruderStart_;
      zhoppCount_ = other.zhoppCount_;
      retractCount_ = other.retractCount_;
      layerHeight_ = other.layerHeight_;
      firstLayerHeight_ = other.firstLayerHeight_;
      extruders_ = other.extruders_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PrintTaskStats Clone() {
      return new PrintTaskStats(this);
    }

    /// <summary>Field number for the "task_id" field.</summary>
    public const int TaskIdFieldNumber = 1;

    /// <summary>
    /// Starts as "" rather than null, so the TaskId.Length checks in WriteTo, CalculateSize,
    /// GetHashCode and MergeFrom can never meet a null.
    /// </summary>
    private string taskId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string TaskId {
      get { return taskId_; }
      set {
        // CheckNotNull throws ArgumentNullException on null, which keeps the non-null rule above.
        // Assign "" to clear the id.
        taskId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "extruder_used_count" field.</summary>
    public const int ExtruderUsedCountFieldNumber = 2;

    private int extruderUsedCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ExtruderUsedCount {
      get { return extruderUsedCount_; }
      set {
        extruderUsedCount_ = value;
      }
    }

    /// <summary>Field number for the "extruder_total_count" field.</summary>
    public const int ExtruderTotalCountFieldNumber = 3;

    private int extruderTotalCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ExtruderTotalCount {
      get { return extruderTotalCount_; }
      set {
        extruderTotalCount_ = value;
      }
    }

    /// <summary>Field number for the "extruder_start" field.</summary>
    public const int ExtruderStartFieldNumber = 4;

    private int extruderStart_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ExtruderStart {
      get { return extruderStart_; }
      set {
        extruderStart_ = value;
      }
    }

    /// <summary>Field number for the "zhopp_count" field.</summary>
    public const int ZhoppCountFieldNumber = 5;

    private int zhoppCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ZhoppCount {
      get { return zhoppCount_; }
      set {
        zhoppCount_ = value;
      }
    }

    /// <summary>Field number for the "retract_count" field.</summary>
    public const int RetractCountFieldNumber = 6;

    private int retractCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int RetractCount {
      get { return retractCount_; }
      set {
        retractCount_ = value;
      }
    }

    /// <summary>Field number for the "layer_height" field.</summary>
    public const int LayerHeightFieldNumber = 7;

    private float layerHeight_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float LayerHeight {
      get { return layerHeight_; }
      set {
        layerHeight_ = value;
      }
    }

    /// <summary>Field number for the "first_layer_height" field.</summary>
    public const int FirstLayerHeightFieldNumber = 8;

    private float firstLayerHeight_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float FirstLayerHeight {
      get { return firstLayerHeight_; }
      set {
        firstLayerHeight_ = value;
      }
    }

    /// <summary>Field number for the "extruders" field.</summary>
    public const int ExtrudersFieldNumber = 9;
    /// <summary>
    /// The tag is field number 9 shifted left three bits plus wire type 2 (length-delimited): 9 * 8
    /// + 2 = 74. It must equal the case 74 label in MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::FieldCodec<global::VelraNix.Proto.ExtruderStats> _repeated_extruders_codec
        = pb::FieldCodec.ForMessage(74, global::VelraNix.Proto.ExtruderStats.Parser);
    /// <summary>
    /// Readonly and exposed only through a getter, so callers change the list in place and cannot
    /// swap it for another instance or null.
    /// </summary>
    private readonly pbc::RepeatedField<global::VelraNix.Proto.ExtruderStats> extruders_ = new pbc::RepeatedField<global::VelraNix.Proto.ExtruderStats>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::VelraNix.Proto.ExtruderStats> Extruders {
      get { return extruders_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The "as" cast yields null for any other type, and the typed overload returns false for
      // null.
      return Equals(other as PrintTaskStats);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(PrintTaskStats other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // String != compares ordinally, character by character, with no culture rules.
      if (TaskId != other.TaskId) return false;
      if (ExtruderUsedCount != other.ExtruderUsedCount) return false;
      if (ExtruderTotalCount != other.ExtruderTotalCount) return false;
      if (ExtruderStart != other.ExtruderStart) return false;
      if (ZhoppCount != other.ZhoppCount) return false;
      if (RetractCount != other.RetractCount) return false;
      // Floats are compared bit by bit. NaN equals a NaN with identical bits, while 0.0 and -0.0
      // are unequal because their sign bits differ.
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(LayerHeight, other.LayerHeight)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(FirstLayerHeight, other.FirstLayerHeight)) return false;
      // RepeatedField equality needs the same count and each element equal in order, so extruders
      // listed in a different order make the messages unequal.
      if(!extruders_.Equals(other.extruders_)) return false;
      // The static object.Equals returns true when both sets are null. Unknown fields therefore
      // take part in equality.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // The hash starts at 1 and XORs in only non-default fields. A field skipped here must also
      // be treated as matching by Equals, which holds because a default value equals a default
      // value.
      int hash = 1;
      // Because XOR is order-insensitive, two fields with equal hashes cancel out. This only
      // weakens spread; it does not break the Equals/GetHashCode contract.
      if (TaskId.Length != 0) hash ^= TaskId.GetHashCode();
      if (ExtruderUsedCount != 0) hash ^= ExtruderUsedCount.GetHashCode();
      if (ExtruderTotalCount != 0) hash ^= ExtruderTotalCount.GetHashCode();
      if (ExtruderStart != 0) hash ^= ExtruderStart.GetHashCode();
      if (ZhoppCount != 0) hash ^= ZhoppCount.GetHashCode();
      if (RetractCount != 0) hash ^= RetractCount.GetHashCode();
      if (LayerHeight != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(LayerHeight);
      if (FirstLayerHeight != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(FirstLayerHeight);
      hash ^= extruders_.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Produces the JSON diagnostic form, so logging a message shows its field values rather than
      // the type name.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields are written in ascending field-number order. Tag 10 is field 1 with wire type 2: 1
      // * 8 + 2.
      if (TaskId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(TaskId);
      }
      if (ExtruderUsedCount != 0) {
        // Tag 16 is field 2 with wire type 0 (varint). Tags 24, 32, 40 and 48 follow the same rule
        // for fields 3 through 6.
        output.WriteRawTag(16);
        output.WriteInt32(ExtruderUsedCount);
      }
      if (ExtruderTotalCount != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(ExtruderTotalCount);
      }
      if (ExtruderStart != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(ExtruderStart);
      }
      if (ZhoppCount != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(ZhoppCount);
      }
      if (RetractCount != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(RetractCount);
      }
      if (LayerHeight != 0F) {
        // Tag 61 is field 7 with wire type 5, a fixed 32-bit value: 7 * 8 + 5. Tag 69 is field 8
        // by the same rule.
        output.WriteRawTag(61);
        output.WriteFloat(LayerHeight);
      }
      if (FirstLayerHeight != 0F) {
        output.WriteRawTag(69);
        output.WriteFloat(FirstLayerHeight);
      }
      // Each element is written as tag 74, a length prefix, then that ExtruderStats' own bytes. An
      // empty list writes nothing.
      extruders_.WriteTo(output, _repeated_extruders_codec);
      // Unknown fields go last, so a message parsed from input with unrecognised tags reproduces
      // those bytes when written again.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // CalculateSize must follow WriteTo condition by condition, because the library's
      // serialisation helpers size their output buffers from it. Each "1 +" is a one-byte tag,
      // which holds because every tag here is below 128.
      int size = 0;
      if (TaskId.Length != 0) {
        // ComputeStringSize counts the length prefix plus the UTF-8 bytes. For example, TaskId
        // "ab" gives 1 tag + 1 length + 2 bytes = 4.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(TaskId);
      }
      if (ExtruderUsedCount != 0) {
        // Int32 values are varints: 300 takes 2 bytes, but any negative value is sign-extended to
        // 10 bytes. ExtruderUsedCount = -1 therefore adds 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ExtruderUsedCount);
      }
      if (ExtruderTotalCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ExtruderTotalCount);
      }
      if (ExtruderStart != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ExtruderStart);
      }
      if (ZhoppCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ZhoppCount);
      }
      if (RetractCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RetractCount);
      }
      if (LayerHeight != 0F) {
        // 1 tag byte plus 4 bytes of fixed-width float, whatever the value.
        size += 1 + 4;
      }
      if (FirstLayerHeight != 0F) {
        size += 1 + 4;
      }
      // The codec adds, for each element, its tag, its length prefix and its nested CalculateSize.
      size += extruders_.CalculateSize(_repeated_extruders_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(PrintTaskStats other) {
      // Merging null is a no-op rather than an error.
      if (other == null) {
        return;
      }
      // Only non-default values overwrite. If this has ZhoppCount 5 and other has 0, the result
      // stays 5; if other has 3, it becomes 3. A merge can therefore never reset a field back to
      // zero or "".
      if (other.TaskId.Length != 0) {
        TaskId = other.TaskId;
      }
      if (other.ExtruderUsedCount != 0) {
        ExtruderUsedCount = other.ExtruderUsedCount;
      }
      if (other.ExtruderTotalCount != 0) {
        ExtruderTotalCount = other.ExtruderTotalCount;
      }
      if (other.ExtruderStart != 0) {
        ExtruderStart = other.ExtruderStart;
      }
      if (other.ZhoppCount != 0) {
        ZhoppCount = other.ZhoppCount;
      }
      if (other.RetractCount != 0) {
        RetractCount = other.RetractCount;
      }
      if (other.LayerHeight != 0F) {
        LayerHeight = other.LayerHeight;
      }
      if (other.FirstLayerHeight != 0F) {
        FirstLayerHeight = other.FirstLayerHeight;
      }
      // Appends other's extruders after the existing ones instead of replacing the list, so
      // merging the same message twice doubles the entries.
      extruders_.Add(other.extruders_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or the current length limit, which ends the
      // loop. If a scalar tag appears more than once, the last value read wins.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag not listed exactly is kept rather than dropped. This covers fields this
            // schema lacks and known field numbers arriving with a different wire type, since
            // their tag values differ.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            TaskId = input.ReadString();
            break;
          }
          case 16: {
            ExtruderUsedCount = input.ReadInt32();
            break;
          }
          case 24: {
            ExtruderTotalCount = input.ReadInt32();
            break;
          }
          case 32: {
            ExtruderStart = input.ReadInt32();
            break;
          }
          case 40: {
            ZhoppCount = input.ReadInt32();
            break;
          }
          case 48: {
            RetractCount = input.ReadInt32();
            break;
          }
          case 61: {
            LayerHeight = input.ReadFloat();
            break;
          }
          case 69: {
            FirstLayerHeight = input.ReadFloat();
            break;
          }
          case 74: {
            // Each occurrence of tag 74 appends one ExtruderStats parsed through
            // ExtruderStats.Parser. Occurrences spread across the input accumulate in arrival
            // order.
            extruders_.AddEntriesFrom(input, _repeated_extruders_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Statistics for one extruder, reached only as an element of PrintTaskStats.Extruders in this
  /// document. It follows the same zero-means-absent rule.
  /// </summary>
  public sealed class ExtruderStats : pb::IMessage<ExtruderStats> {
    /// <summary>
    /// PrintTaskStats' extruders codec uses this parser to build every nested element.
    /// </summary>
    private static readonly pb::MessageParser<ExtruderStats> _parser = new pb::MessageParser<ExtruderStats>(() => new ExtruderStats());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ExtruderStats> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position of this message in VelraNixReflection's message list, tied to the schema order.
      get { return global::VelraNix.Proto.VelraNixReflection.Descriptor.MessageTypes[19]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ExtruderStats() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ExtruderStats(ExtruderStats other) : this() {
      // Value fields are copied directly, and profileDurations_ is cloned so the copy owns its own
      // list of ProfileDurationStats.
      extruder_ = other.extruder_;
      isUsed_ = other.isUsed_;
      nozzleSize_ = other.nozzleSize_;
      filamentVolume_ = other.filamentVolume_;
      profileDurations_ = other.profileDurations_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ExtruderStats Clone() {
      return new ExtruderStats(this);
    }

    /// <summary>Field number for the "extruder" field.</summary>
    public const int ExtruderFieldNumber = 1;

    private int extruder_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Extruder {
      get { return extruder_; }
      set {
        extruder_ = value;
      }
    }

    /// <summary>Field number for the "is_used" field.</summary>
    public const int IsUsedFieldNumber = 2;

    /// <summary>
    /// false is the default, so an extruder with IsUsed false emits no bytes for this field and
    /// looks the same as one that never set it.
    /// </summary>
    private bool isUsed_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsUsed {
      get { return isUsed_; }
      set {
        isUsed_ = value;
      }
    }

    /// <summary>Field number for the "nozzle_size" field.</summary>
    public const int NozzleSizeFieldNumber = 3;

    private float nozzleSize_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float NozzleSize {
      get { return nozzleSize_; }
      set {
        nozzleSize_ = value;
      }
    }

    /// <summary>Field number for the "filament_volume" field.</summary>
    public const int FilamentVolumeFieldNumber = 4;

    private float filamentVolume_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float FilamentVolume {
      get { return filamentVolume_; }
      set {
        filamentVolume_ = value;
      }
    }

    /// <summary>Field number for the "profile_durations" field.</summary>
    public const int ProfileDurationsFieldNumber = 5;
    /// <summary>
    /// Field 5 with wire type 2: 5 * 8 + 2 = 42, matching case 42 in MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::FieldCodec<global::VelraNix.Proto.ProfileDurationStats> _repeated_profileDurations_codec
        = pb::FieldCodec.ForMessage(42, global::VelraNix.Proto.ProfileDurationStats.Parser);
    private readonly pbc::RepeatedField<global::VelraNix.Proto.ProfileDurationStats> profileDurations_ = new pbc::RepeatedField<global::VelraNix.Proto.ProfileDurationStats>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::VelraNix.Proto.ProfileDurationStats> ProfileDurations {
      get { return profileDurations_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ExtruderStats);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ExtruderStats other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Extruder != other.Extruder) return false;
      if (IsUsed != other.IsUsed) return false;
      // Same bit-level float comparison as in PrintTaskStats, so -0.0 and 0.0 nozzle sizes compare
      // unequal.
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(NozzleSize, other.NozzleSize)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(FilamentVolume, other.FilamentVolume)) return false;
      if(!profileDurations_.Equals(other.profileDurations_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Extruder != 0) hash ^= Extruder.GetHashCode();
      // Only true changes the hash, in keeping with false being the unwritten default.
      if (IsUsed != false) hash ^= IsUsed.GetHashCode();
      if (NozzleSize != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(NozzleSize);
      if (FilamentVolume != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(FilamentVolume);
      hash ^= profileDurations_.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Extruder != 0) {
        // Tag 8 is field 1 as a varint (1 * 8 + 0), and tag 16 is field 2 as a varint.
        output.WriteRawTag(8);
        output.WriteInt32(Extruder);
      }
      if (IsUsed != false) {
        output.WriteRawTag(16);
        output.WriteBool(IsUsed);
      }
      if (NozzleSize != 0F) {
        // Tag 29 is field 3 as a fixed 32-bit value (3 * 8 + 5), and tag 37 is field 4 by the same
        // rule.
        output.WriteRawTag(29);
        output.WriteFloat(NozzleSize);
      }
      if (FilamentVolume != 0F) {
        output.WriteRawTag(37);
        output.WriteFloat(FilamentVolume);
      }
      // Profile durations follow the scalar fields and come before unknown fields, mirroring the
      // field-number order.
      profileDurations_.WriteTo(output, _repeated_profileDurations_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Extruder != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Extruder);
      }
      if (IsUsed != false) {
        // 1 tag byte plus a 1-byte varint, because a bool is always encoded as 0 or 1.
        size += 1 + 1;
      }
      if (NozzleSize != 0F) {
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

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ExtruderStats other) {
      if (other == null) {
        return;
      }
      if (other.Extruder != 0) {
        Extruder = other.Extruder;
      }
      // Only true is merged, so merging cannot turn IsUsed from true back to false.
      if (other.IsUsed != false) {
        IsUsed = other.IsUsed;
      }
      if (other.NozzleSize != 0F) {
        NozzleSize = other.NozzleSize;
      }
      if (other.FilamentVolume != 0F) {
        FilamentVolume = other.FilamentVolume;
      }
      // Appends, keeping this message's existing durations ahead of other's.
      profileDurations_.Add(other.profileDurations_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      // Tags are matched by exact value, so field numbers and wire types must both agree with
      // those written in WriteTo.
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            Extruder = input.ReadInt32();
            break;
          }
          case 16: {
            // ReadBool treats any non-zero varint as true.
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
            // Each tag 42 record becomes one appended ProfileDurationStats, parsed through that
            // type's parser.
            profileDurations_.AddEntriesFrom(input, _repeated_profileDurations_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// A leaf message pairing two integers, with no nested messages or lists. Its Profile and
  /// DurationSec both follow the zero-means-absent rule.
  /// </summary>
  public sealed class ProfileDurationStats : pb::IMessage<ProfileDurationStats> {
    private static readonly pb::MessageParser<ProfileDurationStats> _parser = new pb::MessageParser<ProfileDurationStats>(() => new ProfileDurationStats());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ProfileDurationStats> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position of this message in VelraNixReflection's message list, tied to the schema order.
      get { return global::VelraNix.Proto.VelraNixReflection.Descriptor.MessageTypes[20]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ProfileDurationStats() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ProfileDurationStats(ProfileDurationStats other) : this() {
      // With only value-type fields, a plain copy of each field gives a fully independent
      // instance.
      profile_ = other.profile_;
      durationSec_ = other.durationSec_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ProfileDurationStats Clone() {
      return new ProfileDurationStats(this);
    }

    /// <summary>Field number for the "profile" field.</summary>
    public const int ProfileFieldNumber = 1;

    private int profile_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Profile {
      get { return profile_; }
      set {
        profile_ = value;
      }
    }

    /// <summary>Field number for the "duration_sec" field.</summary>
    public const int DurationSecFieldNumber = 2;

    private int durationSec_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int DurationSec {
      get { return durationSec_; }
      set {
        durationSec_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ProfileDurationStats);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ProfileDurationStats other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Both integers must match exactly, and unknown fields are compared after them.
      if (Profile != other.Profile) return false;
      if (DurationSec != other.DurationSec) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // A message with Profile 0 and DurationSec 0 and no unknown fields keeps the starting hash
      // of 1.
      if (Profile != 0) hash ^= Profile.GetHashCode();
      if (DurationSec != 0) hash ^= DurationSec.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Profile != 0) {
        // Tags 8 and 16 are fields 1 and 2 as varints, the same wire layout as ExtruderStats'
        // first two fields.
        output.WriteRawTag(8);
        output.WriteInt32(Profile);
      }
      if (DurationSec != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(DurationSec);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Profile != 0) {
        // DurationSec 3600 needs a 2-byte varint, since it is at least 128 and below 16384, so it
        // adds 1 + 2 = 3 bytes.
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

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ProfileDurationStats other) {
      if (other == null) {
        return;
      }
      // Non-zero values overwrite and zeros are ignored. Merging a record whose duration is 0
      // therefore keeps the existing duration.
      if (other.Profile != 0) {
        Profile = other.Profile;
      }
      if (other.DurationSec != 0) {
        DurationSec = other.DurationSec;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads until ReadTag returns 0. Unlisted tags go to _unknownFields, and a repeated tag
      // leaves the last value read.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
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

  #endregion

}

#endregion Designer generated code
