/*
 * Message types for the client-to-lobby, client-to-room and client-to-user-gateway exchanges, each
 * encoded and decoded through a Thrift protocol object. Every class keeps its values in private
 * fields behind properties, and each setter also raises a matching flag in the class's Isset
 * struct. Write walks the fields in id order and emits only those whose flag is raised, and for
 * reference-typed fields only when the value is also non-null; it then closes with a stop marker.
 * Read consumes field headers until that stop marker and assigns through the same properties, so
 * decoded fields come back flagged and are written again if the object is re-sent. Read never
 * clears earlier values or flags, so fields missing from the input keep whatever the instance
 * already held.
 */
using System;
using Thrift.Protocol;

namespace bridetia.klp.protocol.client_to_lobby {

  /// <summary>
  /// Asks the lobby for information on a set of rooms; field 1 is an i32 key and field 2 a list of
  /// i64 room ids.
  /// </summary>
  [Serializable]
  public class ReqRoomInfoList : Thrift.Protocol.TBase
  {
    /// <summary>
    /// The key is copied unchanged between Read and Write; nothing here gives it meaning beyond
    /// round-tripping the value.
    /// </summary>
    private int _request_key;
    private global::System.Collections.Generic.List<long> _room_ids;

    public int Request_key
    {
      get
      {
        return _request_key;
      }
      set
      {
        // The flag is raised on any assignment, including zero, so setting Request_key = 0 still
        // makes Write emit field 1 with value 0.
        __isset.request_key = true;
        this._request_key = value;
      }
    }

    public global::System.Collections.Generic.List<long> Room_ids
    {
      get
      {
        return _room_ids;
      }
      set
      {
        __isset.room_ids = true;
        this._room_ids = value;
      }
    }


    /// <summary>
    /// One flag per field; Write consults these to decide presence. Callers assigning the private
    /// fields directly would bypass them, which is why every assignment in this class goes through
    /// a property.
    /// </summary>
    [Serializable]
    public struct Isset
    {
      public bool request_key;
      public bool room_ids;
    }
    /// <summary>
    /// Public and mutable, so a caller can clear a flag to drop a field from the next Write without
    /// touching its value.
    /// </summary>
    public Isset __isset;

    /// <summary>
    /// Expects iprot to be positioned at the start of a struct and leaves it just past the struct
    /// end. A field id of 1 arriving with a non-I32 wire type is skipped, leaving Request_key and
    /// its flag untouched.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        // Each header carries the wire type and numeric id; the field name is not used for
        // matching, so only ids have to agree between both ends.
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop)
        { 
          break;
        }
        // Dispatch is by id alone; the type check inside each case guards against a peer that
        // declares the same id with another type.
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.I32) {
              Request_key = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.List) {
              // A fresh list replaces any earlier one, so reading the same field twice keeps only
              // the second list rather than merging.
              Room_ids = new global::System.Collections.Generic.List<long>();
              TList _list4 = iprot.ReadListBegin();
              // The element count comes from the list header. For a header of (I64, 2) followed by
              // 7 and 9, the loop runs twice and Room_ids ends as [7, 9]. The element type in the
              // header is not checked; every element is read as an i64.
              for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
              {
                long _elem6 = 0;
                _elem6 = iprot.ReadI64();
                Room_ids.Add(_elem6);
              }
              iprot.ReadListEnd();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            // Unknown ids are consumed whole, nested structures included, so newer peers can add
            // fields without breaking this reader.
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Must run after each field, including skipped ones, to keep the protocol's framing in
        // step before the next header.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Emits fields in id order 1 then 2. A fresh instance with nothing set writes only the struct
    /// begin, a stop marker and the struct end.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      TStruct struc = new TStruct("ReqRoomInfoList");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (__isset.request_key) {
        field.Name = "request_key";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Request_key);
        oprot.WriteFieldEnd();
      }
      // Both checks are needed: the flag alone could be set by assigning null, and writing a null
      // list would fail at Count. An empty non-null list is still written, as a header with count
      // 0.
      if (Room_ids != null && __isset.room_ids) {
        field.Name = "room_ids";
        field.Type = TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        // The header records element type I64 and the current count; the foreach must write
        // exactly that many values, so the list must not change between these two steps.
        oprot.WriteListBegin(new TList(TType.I64, Room_ids.Count));
        foreach (long _iter7 in Room_ids)
        {
          oprot.WriteI64(_iter7);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      // The stop marker is what ends the reader's loop; leaving it out would make the reader
      // consume the following bytes as more fields.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Debug text only; it prints every field whether or not its flag is set.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ReqRoomInfoList(");
      __sb.Append("Request_key: ");
      __sb.Append(Request_key);
      __sb.Append(",Room_ids: ");
      // StringBuilder.Append(object) calls the list's ToString, which yields its type name, not
      // the ids; a null list appends nothing.
      __sb.Append(Room_ids);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

  /// <summary>
  /// Room search request with four optional fields: i32 ids 1 to 3 and a string condition at id 4.
  /// </summary>
  [Serializable]
  public class ReqSearchRoom : Thrift.Protocol.TBase
  {
    private int _request_key;
    private int _max_room_count;
    private int _category_id;
    private string _search_condition;

    public int Request_key
    {
      get
      {
        return _request_key;
      }
      set
      {
        __isset.request_key = true;
        this._request_key = value;
      }
    }

    public int Max_room_count
    {
      get
      {
        return _max_room_count;
      }
      set
      {
        __isset.max_room_count = true;
        this._max_room_count = value;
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

    public string Search_condition
    {
      get
      {
        return _search_condition;
      }
      set
      {
        __isset.search_condition = true;
        this._search_condition = value;
      }
    }


    [Serializable]
    public struct Isset
    {
      public bool request_key;
      public bool max_room_count;
      public bool category_id;
      public bool search_condition;
    }
    public Isset __isset;

    /// <summary>
    /// Follows the same loop as the other readers; ids 1 to 3 all expect I32, and any type mismatch
    /// leaves that property unset.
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
            if (field.Type == TType.I32) {
              Request_key = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              Max_room_count = iprot.ReadI32();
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
            // Strings travel with wire type String; ReadString decodes the bytes into a .NET
            // string.
            if (field.Type == TType.String) {
              Search_condition = iprot.ReadString();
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
      TStruct struc = new TStruct("ReqSearchRoom");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // The three integer fields are guarded by their flag alone, since a value type has no null
      // to check.
      if (__isset.request_key) {
        field.Name = "request_key";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Request_key);
        oprot.WriteFieldEnd();
      }
      if (__isset.max_room_count) {
        field.Name = "max_room_count";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Max_room_count);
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
      // A string flagged as set but assigned null is left out instead of being written, so the
      // reader sees the field as absent.
      if (Search_condition != null && __isset.search_condition) {
        field.Name = "search_condition";
        field.Type = TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Search_condition);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ReqSearchRoom(");
      __sb.Append("Request_key: ");
      __sb.Append(Request_key);
      __sb.Append(",Max_room_count: ");
      __sb.Append(Max_room_count);
      __sb.Append(",Category_id: ");
      __sb.Append(Category_id);
      __sb.Append(",Search_condition: ");
      // A null condition appends nothing, so the output ends in "Search_condition: )".
      __sb.Append(Search_condition);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
namespace bridetia.klp.protocol.client_to_room {

  /// <summary>
  /// Carries an opaque byte payload to a room; the bytes are never interpreted here, only copied in
  /// and out.
  /// </summary>
  [Serializable]
  public class ForwardToRoomContents : Thrift.Protocol.TBase
  {
    private byte[] _contents_message;

    public byte[] Contents_message
    {
      get
      {
        return _contents_message;
      }
      set
      {
        __isset.contents_message = true;
        this._contents_message = value;
      }
    }


    [Serializable]
    public struct Isset
    {
      public bool contents_message;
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
            // Binary data shares the String wire type in Thrift, so the check is for String while
            // the value is read with ReadBinary into a byte array.
            if (field.Type == TType.String) {
              Contents_message = iprot.ReadBinary();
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
      TStruct struc = new TStruct("ForwardToRoomContents");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // As with strings, a null array is omitted even if flagged. An empty array is written as a
      // zero-length value and reads back as an empty array, so empty and absent stay distinct.
      if (Contents_message != null && __isset.contents_message) {
        field.Name = "contents_message";
        field.Type = TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteBinary(Contents_message);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ForwardToRoomContents(");
      __sb.Append("Contents_message: ");
      // Appending a byte array gives its type name rather than the bytes.
      __sb.Append(Contents_message);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
namespace bridetia.klp.protocol.client_to_user_gateway {

  /// <summary>
  /// Wraps a byte payload addressed to a server type, with a forwarding mode taken from the
  /// ForwardType enum.
  /// </summary>
  [Serializable]
  public class ForwardMessage : Thrift.Protocol.TBase
  {
    private int _server_type;
    private byte[] _enveloped_message;
    /// <summary>
    /// The field starts at kMulticast but its flag starts false, so Write omits field 3 until
    /// Forward_type is assigned, even to kMulticast itself.
    /// </summary>
    private ForwardType _forward_type = ForwardType.kMulticast;

    public int Server_type
    {
      get
      {
        return _server_type;
      }
      set
      {
        __isset.server_type = true;
        this._server_type = value;
      }
    }

    public byte[] Enveloped_message
    {
      get
      {
        return _enveloped_message;
      }
      set
      {
        __isset.enveloped_message = true;
        this._enveloped_message = value;
      }
    }

    public ForwardType Forward_type {
      get
      {
        return _forward_type;
      }
      set
      {
        __isset.forward_type = true;
        this._forward_type = value;
      }
    }

    [Serializable]
    public struct Isset
    {
      public bool server_type;
      public bool enveloped_message;
      public bool forward_type;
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
              Server_type = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              Enveloped_message = iprot.ReadBinary();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              // The i32 is cast straight to the enum with no range check, so a number outside the
              // declared members is stored as it is.
              Forward_type = (ForwardType)iprot.ReadI32();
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
      TStruct struc = new TStruct("ForwardMessage");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (__isset.server_type) {
        field.Name = "server_type";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Server_type);
        oprot.WriteFieldEnd();
      }
      if (Enveloped_message != null && __isset.enveloped_message) {
        field.Name = "enveloped_message";
        field.Type = TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteBinary(Enveloped_message);
        oprot.WriteFieldEnd();
      }
      // The enum goes on the wire as its underlying int value, the reverse of the cast in Read.
      if (__isset.forward_type) {
        field.Name = "forward_type";
        field.Type = TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Forward_type);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ForwardMessage(");
      __sb.Append("Server_type: ");
      __sb.Append(Server_type);
      __sb.Append(",Enveloped_message: ");
      // Shows the array's type name; Forward_type prints as its member name, or as a number when
      // the value is not declared.
      __sb.Append(Enveloped_message);
      __sb.Append(",Forward_type: ");
      __sb.Append(Forward_type);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

  /// <summary>
  /// Notification carrying a single i32 duration field in seconds; the value is not range-checked,
  /// so zero or negative numbers pass through unchanged.
  /// </summary>
  [Serializable]
  public class NtfPause : Thrift.Protocol.TBase
  {
    private int _pause_time_sec;

    public int Pause_time_sec
    {
      get
      {
        return _pause_time_sec;
      }
      set
      {
        __isset.pause_time_sec = true;
        this._pause_time_sec = value;
      }
    }


    [Serializable]
    public struct Isset
    {
      public bool pause_time_sec;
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
              Pause_time_sec = iprot.ReadI32();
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
      TStruct struc = new TStruct("NtfPause");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // With the flag unset the message is written with no fields, and a reader would leave
      // Pause_time_sec at its default of 0.
      if (__isset.pause_time_sec) {
        field.Name = "pause_time_sec";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Pause_time_sec);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("NtfPause(");
      __sb.Append("Pause_time_sec: ");
      __sb.Append(Pause_time_sec);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

  /// <summary>
  /// A notification with no fields; only the struct framing and the stop marker cross the wire.
  /// </summary>
  [Serializable]
  public class NtfResume : Thrift.Protocol.TBase
  {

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
        // There is no known id, so every field that arrives is skipped; the loop still has to
        // consume them to reach the stop marker.
        switch (field.ID)
        {
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// No TField is needed because nothing but the stop marker is written.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      TStruct struc = new TStruct("NtfResume");
      oprot.WriteStructBegin(struc);
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("NtfResume(");
      __sb.Append(")");
      return __sb.ToString();
    }

  }

  /// <summary>
  /// Request with an i32 key and an i64 time stamp; Pong at the end of this group has the identical
  /// layout under a different struct name.
  /// </summary>
  [Serializable]
  public class Ping : Thrift.Protocol.TBase
  {
    private int _request_key;
    /// <summary>
    /// Kept as a 64-bit integer; no unit or clock is fixed by this class, the value is only copied.
    /// </summary>
    private long _time_stamp;

    public int Request_key
    {
      get
      {
        return _request_key;
      }
      set
      {
        __isset.request_key = true;
        this._request_key = value;
      }
    }

    public long Time_stamp
    {
      get
      {
        return _time_stamp;
      }
      set
      {
        __isset.time_stamp = true;
        this._time_stamp = value;
      }
    }


    [Serializable]
    public struct Isset
    {
      public bool request_key;
      public bool time_stamp;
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
              Request_key = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            // The stamp must arrive as I64; an i32 sent under id 2 would be skipped rather than
            // widened.
            if (field.Type == TType.I64) {
              Time_stamp = iprot.ReadI64();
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
      TStruct struc = new TStruct("Ping");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (__isset.request_key) {
        field.Name = "request_key";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Request_key);
        oprot.WriteFieldEnd();
      }
      // Each field is independent: with only Time_stamp set, Write emits field 2 followed by the
      // stop marker and no field 1.
      if (__isset.time_stamp) {
        field.Name = "time_stamp";
        field.Type = TType.I64;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Time_stamp);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("Ping(");
      __sb.Append("Request_key: ");
      __sb.Append(Request_key);
      __sb.Append(",Time_stamp: ");
      __sb.Append(Time_stamp);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

  /// <summary>
  /// Same fields, ids and types as Ping, so a reply can copy Request_key and Time_stamp across one
  /// by one, through the setters so the flags are raised.
  /// </summary>
  [Serializable]
  public class Pong : Thrift.Protocol.TBase
  {
    private int _request_key;
    private long _time_stamp;

    public int Request_key
    {
      get
      {
        return _request_key;
      }
      set
      {
        __isset.request_key = true;
        this._request_key = value;
      }
    }

    public long Time_stamp
    {
      get
      {
        return _time_stamp;
      }
      set
      {
        __isset.time_stamp = true;
        this._time_stamp = value;
      }
    }


    [Serializable]
    public struct Isset
    {
      public bool request_key;
      public bool time_stamp;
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
              Request_key = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I64) {
              Time_stamp = iprot.ReadI64();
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
      TStruct struc = new TStruct("Pong");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (__isset.request_key) {
        field.Name = "request_key";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Request_key);
        oprot.WriteFieldEnd();
      }
      if (__isset.time_stamp) {
        field.Name = "time_stamp";
        field.Type = TType.I64;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Time_stamp);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("Pong(");
      __sb.Append("Request_key: ");
      __sb.Append(Request_key);
      __sb.Append(",Time_stamp: ");
      __sb.Append(Time_stamp);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

  /// <summary>
  /// Room creation request with two i32 fields and two opaque byte fields, room_option at id 3 and
  /// user_info at id 4.
  /// </summary>
  [Serializable]
  public class ReqCreateAndJoinRoom : Thrift.Protocol.TBase
  {
    private int _request_key;
    private int _category_id;
    private byte[] _room_option;
    private byte[] _user_info;

    public int Request_key
    {
      get
      {
        return _request_key;
      }
      set
      {
        __isset.request_key = true;
        this._request_key = value;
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

    public byte[] Room_option
    {
      get
      {
        return _room_option;
      }
      set
      {
        __isset.room_option = true;
        this._room_option = value;
      }
    }

    public byte[] User_info
    {
      get
      {
        return _user_info;
      }
      set
      {
        __isset.user_info = true;
        this._user_info = value;
      }
    }


    [Serializable]
    public struct Isset
    {
      public bool request_key;
      public bool category_id;
      public bool room_option;
      public bool user_info;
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
              Request_key = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              Category_id = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            // Both byte fields use the String wire type and ReadBinary, just as the payload of
            // ForwardToRoomContents does.
            if (field.Type == TType.String) {
              Room_option = iprot.ReadBinary();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.String) {
              User_info = iprot.ReadBinary();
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
      TStruct struc = new TStruct("ReqCreateAndJoinRoom");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (__isset.request_key) {
        field.Name = "request_key";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Request_key);
        oprot.WriteFieldEnd();
      }
      if (__isset.category_id) {
        field.Name = "category_id";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Category_id);
        oprot.WriteFieldEnd();
      }
      // Each byte array gets its own null-and-flag check, so either one can be sent without the
      // other.
      if (Room_option != null && __isset.room_option) {
        field.Name = "room_option";
        field.Type = TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteBinary(Room_option);
        oprot.WriteFieldEnd();
      }
      if (User_info != null && __isset.user_info) {
        field.Name = "user_info";
        field.Type = TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteBinary(User_info);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ReqCreateAndJoinRoom(");
      __sb.Append("Request_key: ");
      __sb.Append(Request_key);
      __sb.Append(",Category_id: ");
      __sb.Append(Category_id);
      __sb.Append(",Room_option: ");
      __sb.Append(Room_option);
      __sb.Append(",User_info: ");
      __sb.Append(User_info);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

  /// <summary>
  /// Join request naming a room by an i64 id, with the same opaque user_info bytes as the creation
  /// request but at id 3 here.
  /// </summary>
  [Serializable]
  public class ReqJoinRoom : Thrift.Protocol.TBase
  {
    private int _request_key;
    private long _room_id;
    private byte[] _user_info;

    public int Request_key
    {
      get
      {
        return _request_key;
      }
      set
      {
        __isset.request_key = true;
        this._request_key = value;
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

    public byte[] User_info
    {
      get
      {
        return _user_info;
      }
      set
      {
        __isset.user_info = true;
        this._user_info = value;
      }
    }


    [Serializable]
    public struct Isset
    {
      public bool request_key;
      public bool room_id;
      public bool user_info;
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
              Request_key = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            // The room id is 64-bit here, matching the i64 elements of ReqRoomInfoList's room_ids.
            if (field.Type == TType.I64) {
              Room_id = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.String) {
              User_info = iprot.ReadBinary();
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
      TStruct struc = new TStruct("ReqJoinRoom");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (__isset.request_key) {
        field.Name = "request_key";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Request_key);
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
      // user_info is omitted when null even if its flag is set, as with the other byte fields.
      if (User_info != null && __isset.user_info) {
        field.Name = "user_info";
        field.Type = TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteBinary(User_info);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Room_id prints as a number; User_info shows only the array's type name, or nothing when it
    /// is null.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ReqJoinRoom(");
      __sb.Append("Request_key: ");
      __sb.Append(Request_key);
      __sb.Append(",Room_id: ");
      __sb.Append(Room_id);
      __sb.Append(",User_info: ");
      __sb.Append(User_info);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
