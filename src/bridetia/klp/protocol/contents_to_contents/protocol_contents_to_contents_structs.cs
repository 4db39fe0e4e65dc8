/*
 * Defines two Thrift wire messages. ObjectId pairs an ObjectType enum, sent as i32, with a 64-bit
 * serial. ForwardToObject carries an i32, two ObjectId endpoints and an opaque byte payload. Every
 * property setter raises the matching flag in the nested Isset struct, and Write emits only
 * flagged fields (reference fields must also be non-null), so a field that was never assigned
 * never reaches the wire. Read walks incoming fields until the stop marker, dispatches on field ID
 * and wire type, and skips anything it does not expect; ForwardToObject hands its nested endpoints
 * to ObjectId's own Read and Write.
 */
using System;
using Thrift.Protocol;

namespace bridetia.klp.protocol.contents_to_contents {

  /// <summary>
  /// Field 1 is the enum as i32 and field 2 the serial as i64; these IDs and wire types must match
  /// the peer's reader and writer, since they are what identify each value in the stream.
  /// </summary>
  [Serializable]
  public class ObjectId : Thrift.Protocol.TBase
  {
    private ObjectType _type;
    private long _serial;

    public ObjectType Type
    {
      get
      {
        return _type;
      }
      set
      {
        // Any assignment marks the field present, including the default, so Type = 0 is still
        // written. Nothing in this class clears the flag again except writing __isset directly.
        __isset.type = true;
        this._type = value;
      }
    }

    public long Serial
    {
      get
      {
        return _serial;
      }
      set
      {
        __isset.serial = true;
        this._serial = value;
      }
    }


    [Serializable]
    public struct Isset
    {
      public bool type;
      public bool serial;
    }
    /// <summary>
    /// Public so callers can check which fields arrived after Read, or clear a flag to drop a field
    /// from the next Write.
    /// </summary>
    public Isset __isset;

    /// <summary>
    /// Fields are consumed in whatever order they arrive. Existing values and flags are not reset
    /// first, so a field missing from the stream keeps whatever the object held before.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        // The stop marker ends this struct's field list; the loop breaks before ReadFieldEnd
        // because a stop has no field end to consume.
        if (field.Type == TType.Stop)
        { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.I32) {
              // The cast does not check that the number names a defined ObjectType member, so an
              // unknown value from a peer is kept as the raw number.
              Type = (ObjectType)iprot.ReadI32();
            } else { 
              // A field with the right ID but the wrong wire type is skipped whole, leaving Type
              // and its flag untouched. For example, an i64 arriving as field 1 is discarded.
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I64) {
              Serial = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            // Unknown IDs are skipped together with their full contents, so a message carrying
            // extra fields still parses and the stream stays aligned on the next field.
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Each ReadFieldBegin is paired with ReadFieldEnd so protocols that keep per-field state
        // stay in step.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      TStruct struc = new TStruct("ObjectId");
      oprot.WriteStructBegin(struc);
      // One TField value is reused, with its name, type and ID overwritten before each
      // WriteFieldBegin.
      TField field = new TField();
      // Only flagged fields are written. If only Serial is set, the output is field 2 followed by
      // the stop marker, and the reader leaves Type at its default and unflagged.
      if (__isset.type) {
        field.Name = "type";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Type);
        oprot.WriteFieldEnd();
      }
      if (__isset.serial) {
        field.Name = "serial";
        field.Type = TType.I64;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Serial);
        oprot.WriteFieldEnd();
      }
      // The stop marker is what ends the peer's Read loop; the reader relies on it to find where
      // this struct's fields finish.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints the current values without consulting the Isset flags, so unset fields show their
    /// defaults.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ObjectId(");
      __sb.Append("Type: ");
      __sb.Append(Type);
      __sb.Append(",Serial: ");
      __sb.Append(Serial);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

  /// <summary>
  /// Fields 1 to 4 are the i32 Ssn, the nested ObjectId Source and Destination, and Message as raw
  /// bytes.
  /// </summary>
  [Serializable]
  public class ForwardToObject : Thrift.Protocol.TBase
  {
    private int _ssn;
    private ObjectId _source;
    private ObjectId _destination;
    private byte[] _message;

    public int Ssn
    {
      get
      {
        return _ssn;
      }
      set
      {
        __isset.ssn = true;
        this._ssn = value;
      }
    }

    public ObjectId Source
    {
      get
      {
        return _source;
      }
      set
      {
        __isset.source = true;
        this._source = value;
      }
    }

    public ObjectId Destination
    {
      get
      {
        return _destination;
      }
      set
      {
        __isset.destination = true;
        this._destination = value;
      }
    }

    public byte[] Message
    {
      get
      {
        return _message;
      }
      set
      {
        __isset.message = true;
        this._message = value;
      }
    }


    [Serializable]
    public struct Isset
    {
      public bool ssn;
      public bool source;
      public bool destination;
      public bool message;
    }
    public Isset __isset;

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop)
        { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.I32) {
              Ssn = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Struct) {
              // A fresh ObjectId is created and assigned through the setter before its Read runs,
              // so Source is flagged even if the nested struct arrives with no fields.
              Source = new ObjectId();
              Source.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Struct) {
              Destination = new ObjectId();
              Destination.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.String) {
              // Binary data travels under the String wire type, so the check is for String while
              // the value is read as raw bytes rather than decoded text.
              Message = iprot.ReadBinary();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      TStruct struc = new TStruct("ForwardToObject");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (__isset.ssn) {
        field.Name = "ssn";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Ssn);
        oprot.WriteFieldEnd();
      }
      // A flagged but null reference is left out rather than written, so assigning null
      // effectively omits the field.
      if (Source != null && __isset.source) {
        field.Name = "source";
        field.Type = TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        // The nested ObjectId writes only its own flagged fields, so an endpoint with nothing set
        // goes out as an empty struct with only a stop marker.
        Source.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (Destination != null && __isset.destination) {
        field.Name = "destination";
        field.Type = TType.Struct;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        Destination.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (Message != null && __isset.message) {
        field.Name = "message";
        field.Type = TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteBinary(Message);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ForwardToObject(");
      __sb.Append("Ssn: ");
      __sb.Append(Ssn);
      __sb.Append(",Source: ");
      __sb.Append(Source== null ? "<null>" : Source.ToString());
      __sb.Append(",Destination: ");
      __sb.Append(Destination== null ? "<null>" : Destination.ToString());
      __sb.Append(",Message: ");
      // Appending a byte array adds the array's type name, not its bytes; a null Message adds
      // nothing.
      __sb.Append(Message);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
