/*
 * Converts between Thrift structs and Datagram frames, using Thrift's binary protocol over an
 * in-memory stream. Serialize writes the struct and wraps the bytes with the given category and
 * type. Deserialize asks ThriftFactory for the answer struct that matches a datagram's category
 * and type, then reads the body into it. Both return null when there is nothing to encode or no
 * struct for that pair.
 */
using System;
using System.IO;
using Thrift;
using Thrift.Protocol;
using Thrift.Transport;

namespace KLP
{
    public class Serializer
    {
        public static Datagram Serialize(short category, short type, TBase message)
        {
            if (message == null)
            {
                return null;
            }

            MemoryStream thriftMemoryStream = new MemoryStream();
            // A transport with no input stream is enough, because this side only writes.
            TStreamTransport thriftTransport = new TStreamTransport(null, thriftMemoryStream);
            TBinaryProtocol thriftBinaryProtocol = new TBinaryProtocol(thriftTransport);

            message.Write(thriftBinaryProtocol);

            // A write that produced no bytes is treated as a failure.
            if (thriftMemoryStream.Length <= 0)
            {
                return null;
            }

            return new Datagram(category, type, thriftMemoryStream.ToArray());
        }

        public static TBase Deserialize(Datagram datagram)
        {
            MemoryStream thriftMemoryStream = new MemoryStream(datagram.GetBody());
            TStreamTransport thriftTransport = new TStreamTransport(thriftMemoryStream, null);
            TBinaryProtocol thriftBinaryProtocol = new TBinaryProtocol(thriftTransport);

            // Uses the answer-side factory, not the request-side factory that builds outgoing
            // structs.
            TBase message = ThriftFactory.AnswerThriftMessage(datagram.Category, datagram.Type);

            if (message == null)
            {
                return null;
            }

            message.Read(thriftBinaryProtocol);

            return message;
        }
    }
}
