/*
 * Keeps the message types a socket can build, keyed by an id that StringExtensions.ArcusHash
 * derives from each descriptor's full name, and keeps the reverse map from descriptor to id.
 * Lookups by name hash the name the same way, so a name and its descriptor resolve to one id.
 * Creating a message instantiates the registered descriptor's CLR type.
 */
using Google.Protobuf;
using Google.Protobuf.Reflection;
using System.Collections.Generic;

namespace Slicer.Engine.LibArcus
{
    public class MessageTypeStore
    {
        //holds the types of all registered messages with their internal id
        public Dictionary<uint, MessageDescriptor> message_types = new Dictionary<uint, MessageDescriptor>();

        //holds the assigned id of all registered message types
        public Dictionary<MessageDescriptor, uint> message_type_mapping = new Dictionary<MessageDescriptor, uint>();


        public bool hasType(uint type_id)
        {
            return message_types.ContainsKey(type_id);
        }

        public bool hasType(string type_name)
        {
            uint id = StringExtensions.ArcusHash(type_name);
            return hasType(id);
        }

        public IMessage createMessage(uint type_id)
        {
            if (!hasType(type_id))
                return null;

            var descriptor = message_types[type_id];

            // Activator needs a public parameterless constructor on the CLR type, which generated
            // protobuf message classes have; an unregistered id has already returned null above.
            return (IMessage)System.Activator.CreateInstance(descriptor.ClrType);
        }

        public IMessage createMessage(string type_name)
        {
            uint type_id = StringExtensions.ArcusHash(type_name);
            return createMessage(type_id);
        }

        /// <summary>
        /// The id comes from the name alone, so this works whether or not the type is registered.
        /// </summary>
        public uint getMessageTypeId(IMessage message)
        {
            return StringExtensions.ArcusHash(message.Descriptor.FullName);
        }

        public uint getMessageTypeId(MessageDescriptor descriptor)
        {
            return StringExtensions.ArcusHash(descriptor.FullName);
        }

        public uint getMessageTypeId(string type_name)
        {
            return StringExtensions.ArcusHash(type_name);
        }

        //register a message type with its descriptor
        public bool registerMessageType(MessageDescriptor descriptor)
        {
            uint type_id = StringExtensions.ArcusHash(descriptor.FullName);

            // A second registration of the same full name, or of any name hashing to an id already
            // in use, is refused and leaves the first entry in place.
            if (hasType(type_id))
            {
                //had already been registered
                return false;
            }

            //register the type
            message_types[type_id] = descriptor;
            message_type_mapping[descriptor] = type_id;

            return true;
        }
    }
}
