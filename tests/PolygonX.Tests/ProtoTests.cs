/*
 * Checks the protobuf messages of VelraNix.Proto in two ways. A Slice with an object, object
 * settings and global settings must parse back from its bytes equal to the original. Several
 * messages must sit at fixed positions in the file descriptor's message list and round-trip the
 * same way. Protobuf messages compare by value, so each Assert.Equal covers every field.
 */
using Google.Protobuf;
using VelraNix.Proto;
using Xunit;

namespace PolygonX.Tests
{
    public class ProtoTests
    {
        [Fact]
        public void SliceRoundTripsThroughBytes()
        {
            // With no using for System, Object here is VelraNix.Proto.Object.
            var obj = new Object { Id = 3, Vertices = ByteString.CopyFrom(1, 2, 3, 4) };
            obj.Settings.Add(new Setting { Name = "layer_height", Value = ByteString.CopyFromUtf8("0.2") });
            var list = new ObjectList();
            list.Objects.Add(obj);
            // A singular message field starts as null, so GlobalSettings must be assigned before
            // settings are added to it.
            var slice = new Slice { GlobalSettings = new SettingList() };
            slice.ObjectLists.Add(list);
            slice.GlobalSettings.Settings.Add(new Setting { Name = "machine_width", Value = ByteString.CopyFromUtf8("200") });

            var back = Slice.Parser.ParseFrom(slice.ToByteArray());

            Assert.Equal(slice, back);
            Assert.Equal("0.2", back.ObjectLists[0].Objects[0].Settings[0].Value.ToStringUtf8());
            Assert.Equal(new byte[] { 1, 2, 3, 4 }, back.ObjectLists[0].Objects[0].Vertices.ToByteArray());
            Assert.Equal("200", back.GlobalSettings.Settings[0].Value.ToStringUtf8());
        }

        [Fact]
        public void HandWrittenMessagesSitAtTheirDescriptorIndexes()
        {
            var types = VelraNixReflection.Descriptor.MessageTypes;
            // Same checks that the generated Descriptor is the very instance at index 6, not just
            // one with an equal name.
            Assert.Same(Polygon.Descriptor, types[6]);
            Assert.Equal("Polygon", types[6].Name);
            Assert.Equal("LayerOptimized", types[7].Name);
            Assert.Equal("PathSegment", types[8].Name);
            Assert.Equal("PrintTaskStats", types[18].Name);
            Assert.Equal("ExtruderStats", types[19].Name);
            Assert.Equal("ProfileDurationStats", types[20].Name);
            Assert.Equal("ProgressStage", types[22].Name);

            var polygon = new Polygon { Type = Polygon.Types.Type.SkinType, LineWidth = 0.4f, Points = ByteString.CopyFrom(9, 8) };
            // Parsing through the descriptor's parser must give the same message as the generated
            // type.
            var parsed = (Polygon)types[6].Parser.ParseFrom(polygon.ToByteArray());
            Assert.Equal(polygon, parsed);

            var stats = new PrintTaskStats { TaskId = "t", RetractCount = 5 };
            stats.Extruders.Add(new ExtruderStats { Extruder = 1, IsUsed = true });
            stats.Extruders[0].ProfileDurations.Add(new ProfileDurationStats { Profile = 2, DurationSec = 30 });
            Assert.Equal(stats, PrintTaskStats.Parser.ParseFrom(stats.ToByteArray()));
        }
    }
}
