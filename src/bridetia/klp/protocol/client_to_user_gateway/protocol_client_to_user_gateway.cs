/*
 * Defines the Thrift structs a client sends to the user gateway: version report, login, logout,
 * random room join and leave room. Every struct has the same shape. Private fields sit behind
 * properties whose setters raise a flag in a nested Isset struct. Write emits flagged fields in
 * ascending ID order, ending with a Stop marker. Read walks field headers until Stop and assigns
 * through the setters, so the flags on a decoded instance show which fields were present and well
 * typed. The numeric field IDs, not the names, are what peers match on. Changing an ID or a wire
 * type here breaks compatibility with any peer that was not changed to match.
 */
using System;
using Thrift.Protocol;

namespace bridetia.klp.protocol.client_to_user_gateway {

  /// <summary>
  /// Six I32 fields, IDs 1 to 6, each optional on the wire. A field that was never assigned is
  /// omitted rather than sent as 0.
  /// </summary>
  [Serializable]
  public class ReqVersion : Thrift.Protocol.TBase
  {
    private int _request_key;
    private int _ssn;
    private int _klp_client;
    private int _klp_protocol;
    private int _contents_client;
    private int _contents_protocol;

    public int Request_key
    {
      get
      {
        return _request_key;
      }
      set
      {
        // Setting the flag is what makes Write include the field. Writing straight to the private
        // field would leave it out.
        __isset.request_key = true;
        this._request_key = value;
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

    public int Klp_client
    {
      get
      {
        return _klp_client;
      }
      set
      {
        __isset.klp_client = true;
        this._klp_client = value;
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

    public int Contents_client
    {
      get
      {
        return _contents_client;
      }
      set
      {
        __isset.contents_client = true;
        this._contents_client = value;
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


    [Serializable]
    public struct Isset
    {
      public bool request_key;
      public bool ssn;
      public bool klp_client;
      public bool klp_protocol;
      public bool contents_client;
      public bool contents_protocol;
    }
    /// <summary>
    /// Public and mutable: a caller can clear a flag to drop a field from Write without changing
    /// the stored value.
    /// </summary>
    public Isset __isset;

    /// <summary>
    /// Each recognised ID needs the expected type, here always I32. A mismatch is skipped just like
    /// an unknown ID. If an ID repeats in the stream, the later value overwrites the earlier one.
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
        // Dispatch is by numeric ID, not by the field name, which Read never looks at.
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
              Ssn = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              Klp_client = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.I32) {
              Klp_protocol = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.I32) {
              Contents_client = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.I32) {
              Contents_protocol = iprot.ReadI32();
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
    /// A single TField is reused. Each block overwrites Name, Type and ID before WriteFieldBegin,
    /// so the blocks can be reordered or removed independently.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      TStruct struc = new TStruct("ReqVersion");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // For value-type fields the flag alone decides, so an assigned 0 is still sent.
      if (__isset.request_key) {
        field.Name = "request_key";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Request_key);
        oprot.WriteFieldEnd();
      }
      if (__isset.ssn) {
        field.Name = "ssn";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Ssn);
        oprot.WriteFieldEnd();
      }
      if (__isset.klp_client) {
        field.Name = "klp_client";
        field.Type = TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Klp_client);
        oprot.WriteFieldEnd();
      }
      if (__isset.klp_protocol) {
        field.Name = "klp_protocol";
        field.Type = TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Klp_protocol);
        oprot.WriteFieldEnd();
      }
      if (__isset.contents_client) {
        field.Name = "contents_client";
        field.Type = TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Contents_client);
        oprot.WriteFieldEnd();
      }
      if (__isset.contents_protocol) {
        field.Name = "contents_protocol";
        field.Type = TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Contents_protocol);
        oprot.WriteFieldEnd();
      }
      // WriteFieldStop must come before WriteStructEnd, because Read stops only on the Stop
      // marker.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints every property whether or not it is flagged, so an unset field shows its default,
    /// e.g. Ssn: 0.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ReqVersion(");
      __sb.Append("Request_key: ");
      __sb.Append(Request_key);
      __sb.Append(",Ssn: ");
      __sb.Append(Ssn);
      __sb.Append(",Klp_client: ");
      __sb.Append(Klp_client);
      __sb.Append(",Klp_protocol: ");
      __sb.Append(Klp_protocol);
      __sb.Append(",Contents_client: ");
      __sb.Append(Contents_client);
      __sb.Append(",Contents_protocol: ");
      __sb.Append(Contents_protocol);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

  /// <summary>
  /// Three I32 fields and one binary field, IDs 1 to 4. Member_info is carried as opaque bytes; its
  /// contents are neither checked nor parsed here.
  /// </summary>
  [Serializable]
  public class ReqLogin : Thrift.Protocol.TBase
  {
    private int _request_key;
    private int _ssn;
    private int _membership_type;
    private byte[] _member_info;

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

    public int Membership_type
    {
      get
      {
        return _membership_type;
      }
      set
      {
        __isset.membership_type = true;
        this._membership_type = value;
      }
    }

    public byte[] Member_info
    {
      get
      {
        return _member_info;
      }
      set
      {
        // The flag is raised even when null is assigned. Write copes with this by also testing for
        // null.
        __isset.member_info = true;
        this._member_info = value;
      }
    }


    [Serializable]
    public struct Isset
    {
      public bool request_key;
      public bool ssn;
      public bool membership_type;
      public bool member_info;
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
              Ssn = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              Membership_type = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            // Member_info is binary, so it is accepted under the String wire type and read with
            // ReadBinary.
            if (field.Type == TType.String) {
              Member_info = iprot.ReadBinary();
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
      TStruct struc = new TStruct("ReqLogin");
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
      if (__isset.ssn) {
        field.Name = "ssn";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Ssn);
        oprot.WriteFieldEnd();
      }
      if (__isset.membership_type) {
        field.Name = "membership_type";
        field.Type = TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Membership_type);
        oprot.WriteFieldEnd();
      }
      // A flagged but null Member_info is silently left out, so the receiver sees field 4 as
      // absent.
      if (Member_info != null && __isset.member_info) {
        field.Name = "member_info";
        field.Type = TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteBinary(Member_info);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ReqLogin(");
      __sb.Append("Request_key: ");
      __sb.Append(Request_key);
      __sb.Append(",Ssn: ");
      __sb.Append(Ssn);
      __sb.Append(",Membership_type: ");
      __sb.Append(Membership_type);
      __sb.Append(",Member_info: ");
      // Appends the array's type name, not its bytes.
      __sb.Append(Member_info);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

  /// <summary>
  /// Carries only a request key, field 1. If it is never assigned, Write sends an empty struct.
  /// </summary>
  [Serializable]
  public class ReqLogout : Thrift.Protocol.TBase
  {
    private int _request_key;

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


    [Serializable]
    public struct Isset
    {
      public bool request_key;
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
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      TStruct struc = new TStruct("ReqLogout");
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
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ReqLogout(");
      __sb.Append("Request_key: ");
      __sb.Append(Request_key);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

  /// <summary>
  /// Mixes four wire kinds: I32 for IDs 1 and 2, binary for 3 and 5, text for 4, and Bool for 6.
  /// Every reference-type field is written only if it is both flagged and non-null.
  /// </summary>
  [Serializable]
  public class ReqRandomJoinRoom : Thrift.Protocol.TBase
  {
    private int _request_key;
    private int _category_id;
    private byte[] _user_info;
    /// <summary>
    /// Unlike the byte-array fields, this one is text. It uses ReadString and WriteString, which
    /// encode it as a string rather than raw bytes.
    /// </summary>
    private string _search_condition;
    private byte[] _room_option;
    private bool _auto_create;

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

    public bool Auto_create
    {
      get
      {
        return _auto_create;
      }
      set
      {
        __isset.auto_create = true;
        this._auto_create = value;
      }
    }


    [Serializable]
    public struct Isset
    {
      public bool request_key;
      public bool category_id;
      public bool user_info;
      public bool search_condition;
      public bool room_option;
      public bool auto_create;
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
            if (field.Type == TType.String) {
              User_info = iprot.ReadBinary();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.String) {
              // Field 4 shares the String wire type with fields 3 and 5. Only the ID tells Read to
              // use ReadString instead of ReadBinary.
              Search_condition = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.String) {
              Room_option = iprot.ReadBinary();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            // A field 6 that arrives with any type other than Bool is skipped, and Auto_create
            // keeps its default false.
            if (field.Type == TType.Bool) {
              Auto_create = iprot.ReadBool();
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
      TStruct struc = new TStruct("ReqRandomJoinRoom");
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
      if (User_info != null && __isset.user_info) {
        field.Name = "user_info";
        field.Type = TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteBinary(User_info);
        oprot.WriteFieldEnd();
      }
      // An empty string is not null, so it passes this test and is written as a zero-length
      // string.
      if (Search_condition != null && __isset.search_condition) {
        field.Name = "search_condition";
        field.Type = TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Search_condition);
        oprot.WriteFieldEnd();
      }
      if (Room_option != null && __isset.room_option) {
        field.Name = "room_option";
        field.Type = TType.String;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteBinary(Room_option);
        oprot.WriteFieldEnd();
      }
      // A flagged false is written explicitly, which a reader can tell apart from an absent field
      // 6 by its flag.
      if (__isset.auto_create) {
        field.Name = "auto_create";
        field.Type = TType.Bool;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Auto_create);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ReqRandomJoinRoom(");
      __sb.Append("Request_key: ");
      __sb.Append(Request_key);
      __sb.Append(",Category_id: ");
      __sb.Append(Category_id);
      __sb.Append(",User_info: ");
      // User_info and Room_option print as the type name of the array. A null Search_condition
      // appends nothing after its label.
      __sb.Append(User_info);
      __sb.Append(",Search_condition: ");
      __sb.Append(Search_condition);
      __sb.Append(",Room_option: ");
      __sb.Append(Room_option);
      __sb.Append(",Auto_create: ");
      __sb.Append(Auto_create);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

  /// <summary>
  /// Same single-field layout as ReqLogout: only field 1 exists, and any other ID in the stream is
  /// skipped.
  /// </summary>
  [Serializable]
  public class ReqLeaveRoom : Thrift.Protocol.TBase
  {
    private int _request_key;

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


    [Serializable]
    public struct Isset
    {
      public bool request_key;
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
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      TStruct struc = new TStruct("ReqLeaveRoom");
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
      // With no flagged field, only the Stop marker is written between struct begin and end.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ReqLeaveRoom(");
      __sb.Append("Request_key: ");
      __sb.Append(Request_key);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
