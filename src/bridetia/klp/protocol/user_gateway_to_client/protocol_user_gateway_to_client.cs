/*
 * Declares eleven message classes, and each one round-trips through a Thrift protocol by the same
 * scheme. Every value has a private backing field and a property whose setter raises a matching
 * flag in the public __isset struct. Write emits only flagged fields, in ascending field-ID order,
 * and then a stop marker. Read loops on field headers until that stop marker, dispatches on field
 * ID, and accepts a value only when its wire type matches; unknown IDs and mismatched types are
 * skipped whole. Seven replies pair an int request key with an Error result that goes through that
 * type's own Read and Write. The rest carry a forwarded byte payload, a removal reason or a text
 * value.
 */
using System;
using Thrift.Protocol;

namespace bridetia.klp.protocol.user_gateway_to_client {

  /// <summary>
  /// Reply holding a request key, an Error result and five ints (Ssn, Klp_server, Klp_protocol,
  /// Contents_server, Contents_protocol) on field IDs 1 to 7. ID 2 is a nested struct and the other
  /// six are I32.
  /// </summary>
  [Serializable]
  public class AnsVersion : Thrift.Protocol.TBase
  {
    /// <summary>
    /// Only the properties touch these backing fields directly. Read, Write and ToString all go
    /// through the properties, so every assignment made during Read also raises the matching isset
    /// flag.
    /// </summary>
    private int _request_key;
    /// <summary>
    /// Holds the nested Error struct. This class delegates its reading, writing and printing to
    /// that type's own Read, Write and ToString.
    /// </summary>
    private bridetia.klp.protocol.error.Error _result;
    private int _ssn;
    private int _klp_server;
    private int _klp_protocol;
    private int _contents_server;
    private int _contents_protocol;

    public int Request_key
    {
      get
      {
        return _request_key;
      }
      // The flag is raised on every assignment, including 0, so Write then sends a zero
      // explicitly. Leaving the property untouched keeps the field off the wire.
      set
      {
        __isset.request_key = true;
        this._request_key = value;
      }
    }

    public bridetia.klp.protocol.error.Error Result
    {
      get
      {
        return _result;
      }
      set
      {
        __isset.result = true;
        this._result = value;
      }
    }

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

    public int Klp_server
    {
      get
      {
        return _klp_server;
      }
      set
      {
        __isset.klp_server = true;
        this._klp_server = value;
      }
    }

    public int Klp_protocol
    {
      get
      {
        return _klp_protocol;
      }
      set
      {
        __isset.klp_protocol = true;
        this._klp_protocol = value;
      }
    }

    public int Contents_server
    {
      get
      {
        return _contents_server;
      }
      set
      {
        __isset.contents_server = true;
        this._contents_server = value;
      }
    }

    public int Contents_protocol
    {
      get
      {
        return _contents_protocol;
      }
      set
      {
        __isset.contents_protocol = true;
        this._contents_protocol = value;
      }
    }


    /// <summary>
    /// There is one bool per field. A value-type field such as Ssn cannot show absence by itself,
    /// so this flag is the only record of whether it was set or received.
    /// </summary>
    [Serializable]
    public struct Isset
    {
      public bool request_key;
      public bool result;
      public bool ssn;
      public bool klp_server;
      public bool klp_protocol;
      public bool contents_server;
      public bool contents_protocol;
    }
    /// <summary>
    /// Public and mutable. Clearing a flag here, for example __isset.ssn = false, drops that field
    /// from the next Write without touching its stored value.
    /// </summary>
    public Isset __isset;

    /// <summary>
    /// Expects the protocol positioned at the start of an AnsVersion struct and leaves it just past
    /// the struct end. Values and flags already on the instance are not cleared first, so a reused
    /// instance keeps any field the new stream omits. If a field ID appears twice, the later value
    /// wins.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        // Each pass reads one field header. The loop has no count and ends only on the Stop type
        // that the sender's WriteFieldStop produces.
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop)
        { 
          break;
        }
        // Case labels must match the IDs used in Write. Changing an ID on one side only makes the
        // other side skip that field.
        switch (field.ID)
        {
          case 1:
            // Example: field 1 arriving as I32 sets Request_key and its flag. The same ID arriving
            // as I64 goes to Skip, which leaves Request_key at its prior value and the flag
            // unchanged.
            if (field.Type == TType.I32) {
              Request_key = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Struct) {
              // A fresh Error replaces any earlier Result before reading, so a repeated field 2
              // never merges into the previous object. The nested Read consumes the inner struct
              // through its own stop marker.
              Result = new bridetia.klp.protocol.error.Error();
              Result.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              Ssn = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.I32) {
              Klp_server = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.I32) {
              Klp_protocol = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.I32) {
              Contents_server = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.I32) {
              Contents_protocol = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // An unknown ID, such as an 8 from a peer with a longer field list, is skipped according
          // to its declared type, so parsing resumes at the next header.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Closes every field, whether it was accepted or skipped, so ReadFieldBegin and
        // ReadFieldEnd stay paired.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Writes the struct header, then each flagged field in ID order 1 to 7, then the stop marker
    /// that Read looks for. A field whose flag is false is absent, not sent as a default.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      TStruct struc = new TStruct("AnsVersion");
      oprot.WriteStructBegin(struc);
      // One TField value is reused. Each block sets Name, Type and ID before WriteFieldBegin, so
      // no setting carries over from the previous field.
      TField field = new TField();
      if (__isset.request_key) {
        field.Name = "request_key";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Request_key);
        oprot.WriteFieldEnd();
      }
      // Result needs both a non-null object and its flag, because the setter raises the flag even
      // when assigned null. A flagged null Result is left out.
      if (Result != null && __isset.result) {
        field.Name = "result";
        field.Type = TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        Result.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.ssn) {
        field.Name = "ssn";
        field.Type = TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Ssn);
        oprot.WriteFieldEnd();
      }
      if (__isset.klp_server) {
        field.Name = "klp_server";
        field.Type = TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Klp_server);
        oprot.WriteFieldEnd();
      }
      if (__isset.klp_protocol) {
        field.Name = "klp_protocol";
        field.Type = TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Klp_protocol);
        oprot.WriteFieldEnd();
      }
      if (__isset.contents_server) {
        field.Name = "contents_server";
        field.Type = TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Contents_server);
        oprot.WriteFieldEnd();
      }
      if (__isset.contents_protocol) {
        field.Name = "contents_protocol";
        field.Type = TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Contents_protocol);
        oprot.WriteFieldEnd();
      }
      // The stop marker is what ends the reader's loop. Without it, the reader would run on into
      // whatever bytes follow this struct.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints every value whether or not its flag is set, so an unset int and a received 0 look the
    /// same here. Check __isset to tell them apart.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("AnsVersion(");
      __sb.Append("Request_key: ");
      __sb.Append(Request_key);
      __sb.Append(",Result: ");
      // A null Result prints as <null>; otherwise the nested Error's own ToString is embedded.
      __sb.Append(Result== null ? "<null>" : Result.ToString());
      __sb.Append(",Ssn: ");
      __sb.Append(Ssn);
      __sb.Append(",Klp_server: ");
      __sb.Append(Klp_server);
      __sb.Append(",Klp_protocol: ");
      __sb.Append(Klp_protocol);
      __sb.Append(",Contents_server: ");
      __sb.Append(Contents_server);
      __sb.Append(",Contents_protocol: ");
      __sb.Append(Contents_protocol);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

  /// <summary>
  /// Reply carrying a request key, an Error result, an Ip string, a Port int, a 64-bit Gsn and a
  /// Contents_result string on field IDs 1 to 6.
  /// </summary>
  [Serializable]
  public class AnsLogin : Thrift.Protocol.TBase
  {
    private int _request_key;
    private bridetia.klp.protocol.error.Error _result;
    private string _ip;
    private int _port;
    /// <summary>
    /// Gsn is the only 64-bit field in this class. It must arrive as I64; an I32 on ID 5 is
    /// skipped.
    /// </summary>
    private long _gsn;
    private string _contents_result;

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

    public bridetia.klp.protocol.error.Error Result
    {
      get
      {
        return _result;
      }
      set
      {
        __isset.result = true;
        this._result = value;
      }
    }

    public string Ip
    {
      get
      {
        return _ip;
      }
      set
      {
        __isset.ip = true;
        this._ip = value;
      }
    }

    public int Port
    {
      get
      {
        return _port;
      }
      set
      {
        __isset.port = true;
        this._port = value;
      }
    }

    public long Gsn
    {
      get
      {
        return _gsn;
      }
      set
      {
        __isset.gsn = true;
        this._gsn = value;
      }
    }

    public string Contents_result
    {
      get
      {
        return _contents_result;
      }
      set
      {
        __isset.contents_result = true;
        this._contents_result = value;
      }
    }


    [Serializable]
    public struct Isset
    {
      public bool request_key;
      public bool result;
      public bool ip;
      public bool port;
      public bool gsn;
      public bool contents_result;
    }
    public Isset __isset;

    /// <summary>
    /// Uses the same loop as the other classes. The strings on IDs 3 and 6 are read with ReadString
    /// as text, not with the ReadBinary used for the byte-array fields elsewhere in this file.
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
            if (field.Type == TType.Struct) {
              Result = new bridetia.klp.protocol.error.Error();
              Result.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.String) {
              Ip = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            // Port is a plain int. Nothing limits it to a port range, so any 32-bit value read
            // here is kept.
            if (field.Type == TType.I32) {
              Port = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.I64) {
              Gsn = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.String) {
              Contents_result = iprot.ReadString();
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

    /// <summary>
    /// Emits up to six fields in ID order. Example: with only Request_key and Result flagged, the
    /// output is two fields plus the stop marker.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      TStruct struc = new TStruct("AnsLogin");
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
      if (Result != null && __isset.result) {
        field.Name = "result";
        field.Type = TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        Result.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // Ip and Contents_result are references, so each needs both a non-null value and its flag.
      // Port and Gsn need only the flag.
      if (Ip != null && __isset.ip) {
        field.Name = "ip";
        field.Type = TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Ip);
        oprot.WriteFieldEnd();
      }
      if (__isset.port) {
        field.Name = "port";
        field.Type = TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Port);
        oprot.WriteFieldEnd();
      }
      if (__isset.gsn) {
        field.Name = "gsn";
        field.Type = TType.I64;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Gsn);
        oprot.WriteFieldEnd();
      }
      if (Contents_result != null && __isset.contents_result) {
        field.Name = "contents_result";
        field.Type = TType.String;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Contents_result);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// A null Ip or Contents_result appends nothing after its label, so the output shows an empty
    /// value instead of &lt;null&gt;.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("AnsLogin(");
      __sb.Append("Request_key: ");
      __sb.Append(Request_key);
      __sb.Append(",Result: ");
      __sb.Append(Result== null ? "<null>" : Result.ToString());
      __sb.Append(",Ip: ");
      __sb.Append(Ip);
      __sb.Append(",Port: ");
      __sb.Append(Port);
      __sb.Append(",Gsn: ");
      __sb.Append(Gsn);
      __sb.Append(",Contents_result: ");
      __sb.Append(Contents_result);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

  /// <summary>
  /// Two-field reply: the request key on ID 1 and the Error result on ID 2.
  /// </summary>
  [Serializable]
  public class AnsLogout : Thrift.Protocol.TBase
  {
    private int _request_key;
    private bridetia.klp.protocol.error.Error _result;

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

    public bridetia.klp.protocol.error.Error Result
    {
      get
      {
        return _result;
      }
      set
      {
        __isset.result = true;
        this._result = value;
      }
    }


    [Serializable]
    public struct Isset
    {
      public bool request_key;
      public bool result;
    }
    public Isset __isset;

    /// <summary>
    /// Both flags are false after construction. A stream holding only the stop marker therefore
    /// yields Request_key 0, a null Result and both flags still false.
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
            if (field.Type == TType.Struct) {
              // Result is created only when field 2 arrives as a struct. A missing or mistyped
              // field 2 leaves Result null on a new instance, so callers must check it.
              Result = new bridetia.klp.protocol.error.Error();
              Result.Read(iprot);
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

    /// <summary>
    /// If neither flag is set, this writes just the struct header and the stop marker, and Read
    /// parses that back to an empty instance.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      TStruct struc = new TStruct("AnsLogout");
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
      if (Result != null && __isset.result) {
        field.Name = "result";
        field.Type = TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        Result.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("AnsLogout(");
      __sb.Append("Request_key: ");
      __sb.Append(Request_key);
      __sb.Append(",Result: ");
      __sb.Append(Result== null ? "<null>" : Result.ToString());
      __sb.Append(")");
      return __sb.ToString();
    }

  }

  /// <summary>
  /// Pairs an Error result with a forwarded payload. Unlike the replies, Result sits on ID 1,
  /// Server_type on ID 2 and the byte array on ID 3, and there is no request key.
  /// </summary>
  [Serializable]
  public class ErrorForwardMessage : Thrift.Protocol.TBase
  {
    private bridetia.klp.protocol.error.Error _result;
    private int _server_type;
    private byte[] _enveloped_message;

    public bridetia.klp.protocol.error.Error Result
    {
      get
      {
        return _result;
      }
      set
      {
        __isset.result = true;
        this._result = value;
      }
    }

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


    [Serializable]
    public struct Isset
    {
      public bool result;
      public bool server_type;
      public bool enveloped_message;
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
            if (field.Type == TType.Struct) {
              // Result is handled first only because it holds ID 1. The switch accepts the three
              // fields in any stream order.
              Result = new bridetia.klp.protocol.error.Error();
              Result.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              Server_type = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.String) {
              // The bytes are stored as read, and this class never interprets Enveloped_message.
              Enveloped_message = iprot.ReadBinary();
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
      TStruct struc = new TStruct("ErrorForwardMessage");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (Result != null && __isset.result) {
        field.Name = "result";
        field.Type = TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        Result.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.server_type) {
        field.Name = "server_type";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Server_type);
        oprot.WriteFieldEnd();
      }
      // Sent under the String wire type that Read expects on ID 3. A null array is omitted even
      // when its flag is raised.
      if (Enveloped_message != null && __isset.enveloped_message) {
        field.Name = "enveloped_message";
        field.Type = TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteBinary(Enveloped_message);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ErrorForwardMessage(");
      __sb.Append("Result: ");
      __sb.Append(Result== null ? "<null>" : Result.ToString());
      __sb.Append(",Server_type: ");
      __sb.Append(Server_type);
      __sb.Append(",Enveloped_message: ");
      // Appending the byte array writes its type name, not its contents, so this output never
      // shows payload bytes.
      __sb.Append(Enveloped_message);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

  /// <summary>
  /// Reply layout shared with AnsJoinRoom and AnsRandomJoinRoom: request key, Error result,
  /// Category_id, a 64-bit Room_id and Contents_error_code on IDs 1 to 5.
  /// </summary>
  [Serializable]
  public class AnsCreateAndJoinRoom : Thrift.Protocol.TBase
  {
    private int _request_key;
    private bridetia.klp.protocol.error.Error _result;
    private int _category_id;
    /// <summary>
    /// Room_id is 64-bit on the wire. Narrowing it to int anywhere would lose values above
    /// 2147483647.
    /// </summary>
    private long _room_id;
    /// <summary>
    /// Contents_error_code is a plain int held beside the Error struct in Result. Nothing in this
    /// class links the two.
    /// </summary>
    private int _contents_error_code;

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

    public bridetia.klp.protocol.error.Error Result
    {
      get
      {
        return _result;
      }
      set
      {
        __isset.result = true;
        this._result = value;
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

    public int Contents_error_code
    {
      get
      {
        return _contents_error_code;
      }
      set
      {
        __isset.contents_error_code = true;
        this._contents_error_code = value;
      }
    }


    [Serializable]
    public struct Isset
    {
      public bool request_key;
      public bool result;
      public bool category_id;
      public bool room_id;
      public bool contents_error_code;
    }
    public Isset __isset;

    /// <summary>
    /// The five-case switch mirrors Write. Any other ID, including 0 or a negative one, falls to
    /// default and is skipped.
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
            if (field.Type == TType.Struct) {
              Result = new bridetia.klp.protocol.error.Error();
              Result.Read(iprot);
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
            // Example: on a new instance, ID 4 arriving as I64 5000000000 sets Room_id to
            // 5000000000 and raises its flag. The same ID arriving as I32 is skipped, so Room_id
            // stays 0 and the flag stays false.
            if (field.Type == TType.I64) {
              Room_id = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.I32) {
              Contents_error_code = iprot.ReadI32();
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
      TStruct struc = new TStruct("AnsCreateAndJoinRoom");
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
      if (Result != null && __isset.result) {
        field.Name = "result";
        field.Type = TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        Result.Write(oprot);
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
      if (__isset.room_id) {
        field.Name = "room_id";
        field.Type = TType.I64;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Room_id);
        oprot.WriteFieldEnd();
      }
      // Contents_error_code is written whenever it is flagged. A 0 that was deliberately set
      // reaches the peer, while an untouched one does not.
      if (__isset.contents_error_code) {
        field.Name = "contents_error_code";
        field.Type = TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Contents_error_code);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("AnsCreateAndJoinRoom(");
      __sb.Append("Request_key: ");
      __sb.Append(Request_key);
      __sb.Append(",Result: ");
      __sb.Append(Result== null ? "<null>" : Result.ToString());
      __sb.Append(",Category_id: ");
      __sb.Append(Category_id);
      __sb.Append(",Room_id: ");
      __sb.Append(Room_id);
      __sb.Append(",Contents_error_code: ");
      __sb.Append(Contents_error_code);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

  /// <summary>
  /// Same five fields, IDs and wire types as AnsCreateAndJoinRoom; only the struct name given to
  /// TStruct differs. Protocols that send field IDs rather than struct names cannot distinguish the
  /// two, so the reader must already know which class to decode into.
  /// </summary>
  [Serializable]
  public class AnsJoinRoom : Thrift.Protocol.TBase
  {
    private int _request_key;
    private bridetia.klp.protocol.error.Error _result;
    private int _category_id;
    private long _room_id;
    private int _contents_error_code;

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

    public bridetia.klp.protocol.error.Error Result
    {
      get
      {
        return _result;
      }
      set
      {
        __isset.result = true;
        this._result = value;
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

    public int Contents_error_code
    {
      get
      {
        return _contents_error_code;
      }
      set
      {
        __isset.contents_error_code = true;
        this._contents_error_code = value;
      }
    }


    [Serializable]
    public struct Isset
    {
      public bool request_key;
      public bool result;
      public bool category_id;
      public bool room_id;
      public bool contents_error_code;
    }
    public Isset __isset;

    /// <summary>
    /// Field order in the stream does not matter, because each header is dispatched by ID. A sender
    /// may place Room_id before Request_key.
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
            if (field.Type == TType.Struct) {
              Result = new bridetia.klp.protocol.error.Error();
              Result.Read(iprot);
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
            if (field.Type == TType.I64) {
              Room_id = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.I32) {
              Contents_error_code = iprot.ReadI32();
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

    /// <summary>
    /// Always emits fields in ID order 1 to 5, whatever order the properties were assigned in.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      TStruct struc = new TStruct("AnsJoinRoom");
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
      if (Result != null && __isset.result) {
        field.Name = "result";
        field.Type = TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        Result.Write(oprot);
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
      if (__isset.room_id) {
        field.Name = "room_id";
        field.Type = TType.I64;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Room_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.contents_error_code) {
        field.Name = "contents_error_code";
        field.Type = TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Contents_error_code);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("AnsJoinRoom(");
      __sb.Append("Request_key: ");
      __sb.Append(Request_key);
      __sb.Append(",Result: ");
      __sb.Append(Result== null ? "<null>" : Result.ToString());
      __sb.Append(",Category_id: ");
      __sb.Append(Category_id);
      __sb.Append(",Room_id: ");
      __sb.Append(Room_id);
      __sb.Append(",Contents_error_code: ");
      __sb.Append(Contents_error_code);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

  /// <summary>
  /// A third class with the room-reply layout: request key, Error, Category_id, 64-bit Room_id and
  /// Contents_error_code on IDs 1 to 5.
  /// </summary>
  [Serializable]
  public class AnsRandomJoinRoom : Thrift.Protocol.TBase
  {
    private int _request_key;
    private bridetia.klp.protocol.error.Error _result;
    private int _category_id;
    private long _room_id;
    private int _contents_error_code;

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

    public bridetia.klp.protocol.error.Error Result
    {
      get
      {
        return _result;
      }
      set
      {
        __isset.result = true;
        this._result = value;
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

    public int Contents_error_code
    {
      get
      {
        return _contents_error_code;
      }
      set
      {
        __isset.contents_error_code = true;
        this._contents_error_code = value;
      }
    }


    [Serializable]
    public struct Isset
    {
      public bool request_key;
      public bool result;
      public bool category_id;
      public bool room_id;
      public bool contents_error_code;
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
        // A known ID with the wrong wire type and an unknown ID both end in Skip, so neither
        // raises an error here. The only trace of a dropped field is its false flag.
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
            if (field.Type == TType.Struct) {
              Result = new bridetia.klp.protocol.error.Error();
              Result.Read(iprot);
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
            if (field.Type == TType.I64) {
              Room_id = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.I32) {
              Contents_error_code = iprot.ReadI32();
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

    /// <summary>
    /// Result uses the non-null check, while the four int fields rely on their flags alone.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      TStruct struc = new TStruct("AnsRandomJoinRoom");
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
      if (Result != null && __isset.result) {
        field.Name = "result";
        field.Type = TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        Result.Write(oprot);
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
      if (__isset.room_id) {
        field.Name = "room_id";
        field.Type = TType.I64;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Room_id);
        oprot.WriteFieldEnd();
      }
      if (__isset.contents_error_code) {
        field.Name = "contents_error_code";
        field.Type = TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Contents_error_code);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Category_id, Room_id and Contents_error_code print as 0 when never set, the same as a
    /// received zero.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("AnsRandomJoinRoom(");
      __sb.Append("Request_key: ");
      __sb.Append(Request_key);
      __sb.Append(",Result: ");
      __sb.Append(Result== null ? "<null>" : Result.ToString());
      __sb.Append(",Category_id: ");
      __sb.Append(Category_id);
      __sb.Append(",Room_id: ");
      __sb.Append(Room_id);
      __sb.Append(",Contents_error_code: ");
      __sb.Append(Contents_error_code);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

  /// <summary>
  /// Leave reply with the same two-field layout as AnsLogout: the request key on ID 1 and the Error
  /// result on ID 2.
  /// </summary>
  [Serializable]
  public class AnsLeaveRoom : Thrift.Protocol.TBase
  {
    private int _request_key;
    private bridetia.klp.protocol.error.Error _result;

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

    public bridetia.klp.protocol.error.Error Result
    {
      get
      {
        return _result;
      }
      set
      {
        __isset.result = true;
        this._result = value;
      }
    }


    [Serializable]
    public struct Isset
    {
      public bool request_key;
      public bool result;
    }
    public Isset __isset;

    /// <summary>
    /// Reads IDs 1 and 2 only. Anything else, such as a Room_id sent under ID 4, is skipped.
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
            if (field.Type == TType.Struct) {
              Result = new bridetia.klp.protocol.error.Error();
              Result.Read(iprot);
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

    /// <summary>
    /// Field 2 is written by Result.Write between WriteFieldBegin and WriteFieldEnd, so the nested
    /// struct's own fields and stop marker sit inside this field.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      TStruct struc = new TStruct("AnsLeaveRoom");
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
      if (Result != null && __isset.result) {
        field.Name = "result";
        field.Type = TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        Result.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("AnsLeaveRoom(");
      __sb.Append("Request_key: ");
      __sb.Append(Request_key);
      __sb.Append(",Result: ");
      __sb.Append(Result== null ? "<null>" : Result.ToString());
      __sb.Append(")");
      return __sb.ToString();
    }

  }

  /// <summary>
  /// Notice carrying only a RemoveUserReason on ID 1, sent as its int value.
  /// </summary>
  [Serializable]
  public class NtfLeaveRoom : Thrift.Protocol.TBase
  {
    private RemoveUserReason _reason;

    public RemoveUserReason Reason
    {
      get
      {
        return _reason;
      }
      set
      {
        __isset.reason = true;
        this._reason = value;
      }
    }


    [Serializable]
    public struct Isset
    {
      public bool reason;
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
              // The cast accepts any 32-bit value, including ones with no named RemoveUserReason
              // member, so code that switches on Reason can meet unnamed values.
              Reason = (RemoveUserReason)iprot.ReadI32();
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

    /// <summary>
    /// When the flag is unset, the reason is left out entirely. The reader then sees a false flag
    /// and a Reason equal to the enum's zero value.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      TStruct struc = new TStruct("NtfLeaveRoom");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (__isset.reason) {
        field.Name = "reason";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        // Written as the enum's underlying int, which matches the I32 type that Read checks.
        oprot.WriteI32((int)Reason);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("NtfLeaveRoom(");
      __sb.Append("Reason: ");
      // Appending the enum prints its member name, or the bare number when the value has no name.
      __sb.Append(Reason);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

  /// <summary>
  /// Forwarded payload without an error: Server_type on ID 1 and the byte array on ID 2. In
  /// ErrorForwardMessage the same pair sits one ID higher, so the two layouts do not share field
  /// IDs.
  /// </summary>
  [Serializable]
  public class ForwardMessage : Thrift.Protocol.TBase
  {
    private int _server_type;
    private byte[] _enveloped_message;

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


    [Serializable]
    public struct Isset
    {
      public bool server_type;
      public bool enveloped_message;
    }
    public Isset __isset;

    /// <summary>
    /// Pairs with Write: ID 1 must be I32 and ID 2 must be String-typed binary. A second payload in
    /// the same stream replaces the first rather than appending to it.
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
      // Nothing limits the value of Server_type. Any int, including a negative one, is sent as
      // long as its flag is raised.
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
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ForwardMessage(");
      __sb.Append("Server_type: ");
      __sb.Append(Server_type);
      __sb.Append(",Enveloped_message: ");
      // As in ErrorForwardMessage, this prints the array's type name rather than its bytes.
      __sb.Append(Enveloped_message);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

  /// <summary>
  /// Notice holding a single text value, Contents, on ID 1.
  /// </summary>
  [Serializable]
  public class NtfClientNetLibConfig : Thrift.Protocol.TBase
  {
    private string _contents;

    public string Contents
    {
      get
      {
        return _contents;
      }
      set
      {
        __isset.contents = true;
        this._contents = value;
      }
    }


    [Serializable]
    public struct Isset
    {
      public bool contents;
    }
    public Isset __isset;

    /// <summary>
    /// There is only one field. Because binary and text share the String wire type, a payload sent
    /// as binary on ID 1 still passes the type check and is read as text.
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
            if (field.Type == TType.String) {
              Contents = iprot.ReadString();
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
      TStruct struc = new TStruct("NtfClientNetLibConfig");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // An empty string is non-null, so it goes out as a zero-length field. Only null or an
      // unraised flag leaves field 1 out.
      if (Contents != null && __isset.contents) {
        field.Name = "contents";
        field.Type = TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Contents);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("NtfClientNetLibConfig(");
      __sb.Append("Contents: ");
      // A null Contents appends nothing, so in that case the output reads "Contents: )".
      __sb.Append(Contents);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
