/*
 * Defines three protobuf message classes: Polygon (a type enum, a byte payload of points and three
 * floats), LayerOptimized (an id, two floats and a repeated list of PathSegment) and PathSegment
 * (an extruder number, a point-type enum and five byte fields). Each class follows the same
 * pattern. It has a shared parser and a descriptor looked up in VelraNixReflection, and a copy
 * constructor behind Clone. Equals and GetHashCode compare and hash fields by value. WriteTo
 * writes the wire format and CalculateSize measures it, while two MergeFrom overloads merge from
 * another instance or from an input stream. Fields holding their default (zero or empty) are never
 * written, and tags the reader does not recognise are kept as unknown fields and written back out.
 * LayerOptimized hands the encoding of its segments to PathSegment through a field codec.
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
/// Message with five scalar fields. A field left at its default (NoneType, empty bytes or 0F) takes
/// no space on the wire and reads back as that same default.
/// </summary>
public sealed class Polygon : pb::IMessage<Polygon> {
  /// <summary>
  /// Single parser shared by all callers; its factory creates an empty Polygon for each parse,
  /// which MergeFrom(CodedInputStream) then fills.
  /// </summary>
  private static readonly pb::MessageParser<Polygon> _parser = new pb::MessageParser<Polygon>(() => new Polygon());
  /// <summary>
  /// Holds fields whose tags this class does not recognise, so they survive a read, copy, merge and
  /// write; it stays null until such a field arrives.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<Polygon> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Looks the descriptor up by its position in the reflection class's list of message types, so
    // that index must match the order of messages in the schema.
    get { return global::VelraNix.Proto.VelraNixReflection.Descriptor.MessageTypes[6]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public Polygon() {
  }

  /// <summary>
  /// Copy constructor used by Clone. Scalars and enums are copied by value, and the ByteString is
  /// immutable, so sharing its reference gives the copy independent state.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public Polygon(Polygon other) : this() {
    type_ = other.type_;
    points_ = other.points_;
    lineWidth_ = other.lineWidth_;
    lineThickness_ = other.lineThickness_;
    lineFeedrate_ = other.lineFeedrate_;
    // Unknown fields get their own cloned set, so later merges into the copy leave the source's
    // set untouched.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public Polygon Clone() {
    return new Polygon(this);
  }

  /// <summary>Field number for the "type" field.</summary>
  public const int TypeFieldNumber = 1;
  /// <summary>
  /// Zero is NoneType. Because WriteTo skips a zero enum, a Polygon of NoneType writes no type
  /// field at all.
  /// </summary>
  private global::VelraNix.Proto.Polygon.Types.Type type_ = 0;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::VelraNix.Proto.Polygon.Types.Type Type {
    get { return type_; }
    set {
      type_ = value;
    }
  }

  /// <summary>Field number for the "points" field.</summary>
  public const int PointsFieldNumber = 2;
  /// <summary>
  /// Starts as ByteString.Empty rather than null. That lets WriteTo, CalculateSize and GetHashCode
  /// read Points.Length without a null check.
  /// </summary>
  private pb::ByteString points_ = pb::ByteString.Empty;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pb::ByteString Points {
    get { return points_; }
    set {
      // A null assignment throws ArgumentNullException here, which keeps the field non-null for
      // every other member.
      points_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "line_width" field.</summary>
  public const int LineWidthFieldNumber = 3;
  private float lineWidth_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public float LineWidth {
    get { return lineWidth_; }
    set {
      lineWidth_ = value;
    }
  }

  /// <summary>Field number for the "line_thickness" field.</summary>
  public const int LineThicknessFieldNumber = 4;
  private float lineThickness_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public float LineThickness {
    get { return lineThickness_; }
    set {
      lineThickness_ = value;
    }
  }

  /// <summary>Field number for the "line_feedrate" field.</summary>
  public const int LineFeedrateFieldNumber = 5;
  private float lineFeedrate_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public float LineFeedrate {
    get { return lineFeedrate_; }
    set {
      lineFeedrate_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as Polygon);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(Polygon other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Type != other.Type) return false;
    // ByteString equality compares contents, so two separately read payloads with the same bytes
    // count as equal.
    if (Points != other.Points) return false;
    // Floats are compared by bit pattern, not by ==. Two NaN values with the same bits are
    // therefore equal, which keeps Equals reflexive, while 0.0 and -0.0 differ.
    if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(LineWidth, other.LineWidth)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(LineThickness, other.LineThickness)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(LineFeedrate, other.LineFeedrate)) return false;
    // Equality also covers the unknown-field sets, so two messages that differ only in
    // unrecognised tags are not equal.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // Starts at 1 and XORs in only fields that differ from their default. A message with all
    // defaults and no unknown fields hashes to 1, and messages that Equals treats as equal hash
    // alike.
    int hash = 1;
    if (Type != 0) hash ^= Type.GetHashCode();
    if (Points.Length != 0) hash ^= Points.GetHashCode();
    if (LineWidth != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(LineWidth);
    if (LineThickness != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(LineThickness);
    if (LineFeedrate != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(LineFeedrate);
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
    // Fields are written in field-number order and only when non-default. For example, a Polygon
    // with only LineWidth = 0.4F set writes one tag byte and four float bytes, five bytes in
    // total.
    if (Type != 0) {
      // The tag is (field number << 3) | wire type: field 1 with varint type 0 gives 8.
      output.WriteRawTag(8);
      output.WriteEnum((int) Type);
    }
    if (Points.Length != 0) {
      // Field 2 with length-delimited type 2 gives (2 << 3) | 2 = 18; WriteBytes then writes a
      // varint length followed by the raw bytes.
      output.WriteRawTag(18);
      output.WriteBytes(Points);
    }
    if (LineWidth != 0F) {
      // Field 3 with 32-bit fixed type 5 gives (3 << 3) | 5 = 29. In the same way, fields 4 and 5
      // below give 37 and 45.
      output.WriteRawTag(29);
      output.WriteFloat(LineWidth);
    }
    if (LineThickness != 0F) {
      output.WriteRawTag(37);
      output.WriteFloat(LineThickness);
    }
    if (LineFeedrate != 0F) {
      output.WriteRawTag(45);
      output.WriteFloat(LineFeedrate);
    }
    // Unknown fields are written last, after every known field, using their original tags.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    // Must mirror WriteTo exactly, since the total is used to size the output. For example, Type =
    // SkinType (3) costs 1 + 1 = 2 bytes, and a 10-byte Points value costs 1 tag + 1 length + 10 =
    // 12.
    int size = 0;
    if (Type != 0) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Type);
    }
    if (Points.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeBytesSize(Points);
    }
    if (LineWidth != 0F) {
      // Each set float costs one tag byte plus a fixed four-byte value, whatever the number.
      size += 1 + 4;
    }
    if (LineThickness != 0F) {
      size += 1 + 4;
    }
    if (LineFeedrate != 0F) {
      size += 1 + 4;
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(Polygon other) {
    // Merging null does nothing rather than throwing.
    if (other == null) {
      return;
    }
    // Each field of other that is non-default overwrites this one; default fields in other cannot
    // clear a value already set here.
    if (other.Type != 0) {
      Type = other.Type;
    }
    if (other.Points.Length != 0) {
      Points = other.Points;
    }
    if (other.LineWidth != 0F) {
      LineWidth = other.LineWidth;
    }
    if (other.LineThickness != 0F) {
      LineThickness = other.LineThickness;
    }
    if (other.LineFeedrate != 0F) {
      LineFeedrate = other.LineFeedrate;
    }
    // Unknown fields from both sides are combined, and the result is stored back because the
    // current set may have been null.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of the input or of the current length limit, which ends the
    // loop. A field seen twice keeps its last value.
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        default:
          // Any unrecognised tag is read and kept, including a known field number that arrives
          // with an unexpected wire type.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          // The integer is cast straight to the enum, so a number with no named member is kept
          // as-is and written back unchanged.
          type_ = (global::VelraNix.Proto.Polygon.Types.Type) input.ReadEnum();
          break;
        }
        case 18: {
          // Goes through the setter, so the null check applies; ReadBytes returns an empty
          // ByteString for a zero-length field.
          Points = input.ReadBytes();
          break;
        }
        case 29: {
          LineWidth = input.ReadFloat();
          break;
        }
        case 37: {
          LineThickness = input.ReadFloat();
          break;
        }
        case 45: {
          LineFeedrate = input.ReadFloat();
          break;
        }
      }
    }
  }

  #region Nested types
  /// <summary>Container for nested types declared in the Polygon message type.</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static class Types {
    /// <summary>
    /// Enum values as stored in the type field. OriginalName records the schema name used when
    /// formatting and parsing by name.
    /// </summary>
    public enum Type {
      /// <summary>
      /// Zero value and field default. A Polygon of this type writes no type field.
      /// </summary>
      [pbr::OriginalName("NoneType")] NoneType = 0,
      [pbr::OriginalName("Inset0Type")] Inset0Type = 1,
      [pbr::OriginalName("InsetXType")] InsetXtype = 2,
      [pbr::OriginalName("SkinType")] SkinType = 3,
      [pbr::OriginalName("SupportType")] SupportType = 4,
      [pbr::OriginalName("SkirtType")] SkirtType = 5,
      [pbr::OriginalName("InfillType")] InfillType = 6,
      [pbr::OriginalName("SupportInfillType")] SupportInfillType = 7,
      [pbr::OriginalName("MoveCombingType")] MoveCombingType = 8,
      [pbr::OriginalName("MoveRetractionType")] MoveRetractionType = 9,
      [pbr::OriginalName("SupportInterfaceType")] SupportInterfaceType = 10,
      [pbr::OriginalName("PrimeTowerType")] PrimeTowerType = 11,
    }

  }
  #endregion

}

/// <summary>
/// Message describing one layer with an id, two floats and an ordered list of PathSegment messages
/// held in field 4.
/// </summary>
public sealed class LayerOptimized : pb::IMessage<LayerOptimized> {
  private static readonly pb::MessageParser<LayerOptimized> _parser = new pb::MessageParser<LayerOptimized>(() => new LayerOptimized());
  private pb::UnknownFieldSet _unknownFields;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<LayerOptimized> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    get { return global::VelraNix.Proto.VelraNixReflection.Descriptor.MessageTypes[7]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public LayerOptimized() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public LayerOptimized(LayerOptimized other) : this() {
    id_ = other.id_;
    height_ = other.height_;
    thickness_ = other.thickness_;
    // The segment list is cloned rather than shared, so adding to or removing from the copy's list
    // leaves the source's list unchanged.
    pathSegment_ = other.pathSegment_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public LayerOptimized Clone() {
    return new LayerOptimized(this);
  }

  /// <summary>Field number for the "id" field.</summary>
  public const int IdFieldNumber = 1;
  private int id_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Id {
    get { return id_; }
    set {
      id_ = value;
    }
  }

  /// <summary>Field number for the "height" field.</summary>
  public const int HeightFieldNumber = 2;
  private float height_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public float Height {
    get { return height_; }
    set {
      height_ = value;
    }
  }

  /// <summary>Field number for the "thickness" field.</summary>
  public const int ThicknessFieldNumber = 3;
  private float thickness_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public float Thickness {
    get { return thickness_; }
    set {
      thickness_ = value;
    }
  }

  /// <summary>Field number for the "path_segment" field.</summary>
  public const int PathSegmentFieldNumber = 4;
  /// <summary>
  /// Codec for field 4 with tag (4 &lt;&lt; 3) | 2 = 34. Each segment is written as its own
  /// length-prefixed PathSegment and read back through PathSegment.Parser.
  /// </summary>
  private static readonly pb::FieldCodec<global::VelraNix.Proto.PathSegment> _repeated_pathSegment_codec
      = pb::FieldCodec.ForMessage(34, global::VelraNix.Proto.PathSegment.Parser);
  /// <summary>
  /// Readonly and created up front, so PathSegment is never null. Callers change its contents and
  /// cannot swap the list itself.
  /// </summary>
  private readonly pbc::RepeatedField<global::VelraNix.Proto.PathSegment> pathSegment_ = new pbc::RepeatedField<global::VelraNix.Proto.PathSegment>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::VelraNix.Proto.PathSegment> PathSegment {
    get { return pathSegment_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as LayerOptimized);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(LayerOptimized other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Id != other.Id) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(Height, other.Height)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(Thickness, other.Thickness)) return false;
    // Lists are equal only when they have the same count and equal segments in the same order.
    if(!pathSegment_.Equals(other.pathSegment_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    if (Id != 0) hash ^= Id.GetHashCode();
    if (Height != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(Height);
    if (Thickness != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(Thickness);
    // The list is hashed even when empty, unlike the scalar fields, which only add to the hash
    // when non-default.
    hash ^= pathSegment_.GetHashCode();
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
    if (Id != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(Id);
    }
    if (Height != 0F) {
      // Field 2 with fixed 32-bit type 5 gives (2 << 3) | 5 = 21. Thickness below gives 29 the
      // same way.
      output.WriteRawTag(21);
      output.WriteFloat(Height);
    }
    if (Thickness != 0F) {
      output.WriteRawTag(29);
      output.WriteFloat(Thickness);
    }
    // Writes one tag-34 record per segment in list order. An empty list writes nothing.
    pathSegment_.WriteTo(output, _repeated_pathSegment_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (Id != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Id);
    }
    if (Height != 0F) {
      size += 1 + 4;
    }
    if (Thickness != 0F) {
      size += 1 + 4;
    }
    // Adds one tag byte, a length varint and the segment's own CalculateSize for each entry. Zero
    // segments add 0.
    size += pathSegment_.CalculateSize(_repeated_pathSegment_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(LayerOptimized other) {
    if (other == null) {
      return;
    }
    if (other.Id != 0) {
      Id = other.Id;
    }
    if (other.Height != 0F) {
      Height = other.Height;
    }
    if (other.Thickness != 0F) {
      Thickness = other.Thickness;
    }
    // Segments are appended, not replaced: merging a layer with 2 segments into one with 3 leaves
    // 5.
    pathSegment_.Add(other.pathSegment_);
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          Id = input.ReadInt32();
          break;
        }
        case 21: {
          Height = input.ReadFloat();
          break;
        }
        case 29: {
          Thickness = input.ReadFloat();
          break;
        }
        case 34: {
          // Each tag-34 record adds one parsed segment to the end of the list, so segments spread
          // across the input are gathered in order of arrival.
          pathSegment_.AddEntriesFrom(input, _repeated_pathSegment_codec);
          break;
        }
      }
    }
  }

}

/// <summary>
/// Message for one path segment: an extruder number, a point-type enum, and five byte fields
/// holding the points and per-line data in a layout this class does not interpret.
/// </summary>
public sealed class PathSegment : pb::IMessage<PathSegment> {
  private static readonly pb::MessageParser<PathSegment> _parser = new pb::MessageParser<PathSegment>(() => new PathSegment());
  private pb::UnknownFieldSet _unknownFields;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<PathSegment> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    get { return global::VelraNix.Proto.VelraNixReflection.Descriptor.MessageTypes[8]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public PathSegment() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public PathSegment(PathSegment other) : this() {
    extruder_ = other.extruder_;
    pointType_ = other.pointType_;
    points_ = other.points_;
    lineType_ = other.lineType_;
    lineWidth_ = other.lineWidth_;
    lineThickness_ = other.lineThickness_;
    lineFeedrate_ = other.lineFeedrate_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public PathSegment Clone() {
    return new PathSegment(this);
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

  /// <summary>Field number for the "point_type" field.</summary>
  public const int PointTypeFieldNumber = 2;
  /// <summary>
  /// Zero is Point2D, so segments of that point type write no field 2 and read back as Point2D.
  /// </summary>
  private global::VelraNix.Proto.PathSegment.Types.PointType pointType_ = 0;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::VelraNix.Proto.PathSegment.Types.PointType PointType {
    get { return pointType_; }
    set {
      pointType_ = value;
    }
  }

  /// <summary>Field number for the "points" field.</summary>
  public const int PointsFieldNumber = 3;
  private pb::ByteString points_ = pb::ByteString.Empty;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pb::ByteString Points {
    get { return points_; }
    set {
      points_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "line_type" field.</summary>
  public const int LineTypeFieldNumber = 4;
  /// <summary>
  /// These byte fields follow the same rule as Points. They start empty, reject null in the setter,
  /// and are skipped when their length is zero.
  /// </summary>
  private pb::ByteString lineType_ = pb::ByteString.Empty;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pb::ByteString LineType {
    get { return lineType_; }
    set {
      lineType_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "line_width" field.</summary>
  public const int LineWidthFieldNumber = 5;
  private pb::ByteString lineWidth_ = pb::ByteString.Empty;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pb::ByteString LineWidth {
    get { return lineWidth_; }
    set {
      lineWidth_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "line_thickness" field.</summary>
  public const int LineThicknessFieldNumber = 6;
  private pb::ByteString lineThickness_ = pb::ByteString.Empty;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pb::ByteString LineThickness {
    get { return lineThickness_; }
    set {
      lineThickness_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "line_feedrate" field.</summary>
  public const int LineFeedrateFieldNumber = 7;
  private pb::ByteString lineFeedrate_ = pb::ByteString.Empty;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pb::ByteString LineFeedrate {
    get { return lineFeedrate_; }
    set {
      lineFeedrate_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as PathSegment);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(PathSegment other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Extruder != other.Extruder) return false;
    if (PointType != other.PointType) return false;
    if (Points != other.Points) return false;
    if (LineType != other.LineType) return false;
    // These fields hold bytes rather than floats, so they are compared by content with ByteString
    // equality and not bit by bit.
    if (LineWidth != other.LineWidth) return false;
    if (LineThickness != other.LineThickness) return false;
    if (LineFeedrate != other.LineFeedrate) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    if (Extruder != 0) hash ^= Extruder.GetHashCode();
    if (PointType != 0) hash ^= PointType.GetHashCode();
    if (Points.Length != 0) hash ^= Points.GetHashCode();
    if (LineType.Length != 0) hash ^= LineType.GetHashCode();
    if (LineWidth.Length != 0) hash ^= LineWidth.GetHashCode();
    if (LineThickness.Length != 0) hash ^= LineThickness.GetHashCode();
    if (LineFeedrate.Length != 0) hash ^= LineFeedrate.GetHashCode();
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
      output.WriteRawTag(8);
      output.WriteInt32(Extruder);
    }
    if (PointType != 0) {
      // Field 2 with varint type 0 gives (2 << 3) | 0 = 16.
      output.WriteRawTag(16);
      output.WriteEnum((int) PointType);
    }
    if (Points.Length != 0) {
      // Fields 3 to 7 are all length-delimited (type 2), giving tags 26, 34, 42, 50 and 58 in
      // turn.
      output.WriteRawTag(26);
      output.WriteBytes(Points);
    }
    if (LineType.Length != 0) {
      output.WriteRawTag(34);
      output.WriteBytes(LineType);
    }
    if (LineWidth.Length != 0) {
      output.WriteRawTag(42);
      output.WriteBytes(LineWidth);
    }
    if (LineThickness.Length != 0) {
      output.WriteRawTag(50);
      output.WriteBytes(LineThickness);
    }
    if (LineFeedrate.Length != 0) {
      output.WriteRawTag(58);
      output.WriteBytes(LineFeedrate);
    }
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
    if (PointType != 0) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) PointType);
    }
    if (Points.Length != 0) {
      // Each non-empty byte field costs one tag byte plus its length varint plus its bytes. For
      // example, 300 bytes cost 1 + 2 + 300 = 303.
      size += 1 + pb::CodedOutputStream.ComputeBytesSize(Points);
    }
    if (LineType.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeBytesSize(LineType);
    }
    if (LineWidth.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeBytesSize(LineWidth);
    }
    if (LineThickness.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeBytesSize(LineThickness);
    }
    if (LineFeedrate.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeBytesSize(LineFeedrate);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(PathSegment other) {
    if (other == null) {
      return;
    }
    if (other.Extruder != 0) {
      Extruder = other.Extruder;
    }
    // A Point2D value in other matches the default, so it cannot overwrite a Point3D already set
    // here.
    if (other.PointType != 0) {
      PointType = other.PointType;
    }
    if (other.Points.Length != 0) {
      Points = other.Points;
    }
    if (other.LineType.Length != 0) {
      LineType = other.LineType;
    }
    if (other.LineWidth.Length != 0) {
      LineWidth = other.LineWidth;
    }
    if (other.LineThickness.Length != 0) {
      LineThickness = other.LineThickness;
    }
    if (other.LineFeedrate.Length != 0) {
      LineFeedrate = other.LineFeedrate;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          Extruder = input.ReadInt32();
          break;
        }
        case 16: {
          // Assigned to the backing field with a plain cast, so an unnamed enum number is stored
          // without a check.
          pointType_ = (global::VelraNix.Proto.PathSegment.Types.PointType) input.ReadEnum();
          break;
        }
        case 26: {
          Points = input.ReadBytes();
          break;
        }
        case 34: {
          LineType = input.ReadBytes();
          break;
        }
        case 42: {
          LineWidth = input.ReadBytes();
          break;
        }
        case 50: {
          LineThickness = input.ReadBytes();
          break;
        }
        case 58: {
          LineFeedrate = input.ReadBytes();
          break;
        }
      }
    }
  }

  #region Nested types
  /// <summary>Container for nested types declared in the PathSegment message type.</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static class Types {
    /// <summary>
    /// Point kind for a segment. Point2D is the zero value and so the default.
    /// </summary>
    public enum PointType {
      [pbr::OriginalName("Point2D")] Point2D = 0,
      [pbr::OriginalName("Point3D")] Point3D = 1,
    }

  }
  #endregion

}

#endregion Messages

}

#endregion Designer generated code
