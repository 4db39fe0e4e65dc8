/*
 * A Thrift struct describing a room: ssn, room id, category id and an opaque contents blob. Each
 * setter marks its field in __isset, Write emits only marked fields (and the blob only when it is
 * also non-null), and Read fills fields by ID while skipping unknown IDs and mismatched wire
 * types. Together these let a RoomInfo pass through any TProtocol and come back with the same
 * fields set.
 */
using System;
using Thrift.Protocol;

namespace bridetia.klp.protocol {

  [Serializable]
  public class RoomInfo : Thrift.Protocol.TBase
  {
    private int _ssn;
    private long _room_id;
    private int _category_id;
    private byte[] _room_contents_data;

    public int Ssn
    {
      get
      {
        return _ssn;
      }
      set
      {
        // Setting any value, zero included, marks the field, and only marked fields are written.
        __isset.ssn = true;
        this._ssn = value;
      }
    }

    public long Room_id
    {
      get
      {
        return _room_id;
      }
      set
      {
        __isset.room_id = true;
        this._room_id = value;
      }
    }

    public int Category_id
    {
      get
      {
        return _category_id;
      }
      set
      {
        __isset.category_id = true;
        this._category_id = value;
      }
    }

    public byte[] Room_contents_data
    {
      get
      {
        return _room_contents_data;
      }
      set
      {
        __isset.room_contents_data = true;
        this._room_contents_data = value;
      }
    }


    /// <summary>
    /// One flag per field records whether the field was assigned, either directly or by Read.
    /// </summary>
    [Serializable]
    public struct Isset
    {
      public bool ssn;
      public bool room_id;
      public bool category_id;
      public bool room_contents_data;
    }
    public Isset __isset;

    /// <summary>
    /// Fields may arrive in any order; the loop reads until the Stop field, and fields absent from
    /// the data keep their current values and flags.
    /// </summary>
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
            // A field with the expected ID but another wire type is skipped rather than read,
            // which leaves Ssn untouched.
            if (field.Type == TType.I32) {
              Ssn = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I64) {
              Room_id = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              Category_id = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.String) {
              // The contents arrive as a Thrift binary, which shares the String wire type.
              Room_contents_data = iprot.ReadBinary();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown field IDs are skipped, so data carrying more fields than these four can still
          // be read.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      TStruct struc = new TStruct("RoomInfo");
      oprot.WriteStructBegin(struc);
      // A single TField is reused, with its name, type and ID overwritten for each field.
      TField field = new TField();
      if (__isset.ssn) {
        field.Name = "ssn";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Ssn);
        oprot.WriteFieldEnd();
      }
      if (__isset.room_id) {
        field.Name = "room_id";
        field.Type = TType.I64;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Room_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.category_id) {
        field.Name = "category_id";
        field.Type = TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Category_id);
        oprot.WriteFieldEnd();
      }
      // The blob is written only when it is both assigned and non-null.
      if (Room_contents_data != null && __isset.room_contents_data) {
        field.Name = "room_contents_data";
        field.Type = TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteBinary(Room_contents_data);
        oprot.WriteFieldEnd();
      }
      // The Stop field closes the struct, and Read's loop ends on it.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("RoomInfo(");
      __sb.Append("Ssn: ");
      __sb.Append(Ssn);
      __sb.Append(",Room_id: ");
      __sb.Append(Room_id);
      __sb.Append(",Category_id: ");
      __sb.Append(Category_id);
      __sb.Append(",Room_contents_data: ");
      // Appending a byte array writes its type name, not its bytes, so the contents never appear
      // in this text.
      __sb.Append(Room_contents_data);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
