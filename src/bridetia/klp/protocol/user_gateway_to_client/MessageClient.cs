/*
 * Reads and writes a set of Thrift structs: login-complete, logout and text notices, ping and
 * pong, a user location, and two business-contents messages. Each class follows one pattern.
 * Setting a property also raises its flag in __isset. Write emits only flagged fields, in field-ID
 * order, and emits reference fields only when they are also non-null, then ends with a stop
 * marker. Read loops over incoming fields until that marker, assigns known IDs through the
 * properties, and skips unknown IDs or wrong wire types instead of failing. Warning 0108, about a
 * member hiding an inherited one, is suppressed across the file.
 */
#pragma warning disable 0108
using System;
using Thrift.Protocol;

namespace bridetia.klp.protocol.user_gateway_to_client {

  /// <summary>
  /// [Serializable] lets .NET runtime serialization copy the object, and the nested Isset struct
  /// carries the same attribute so its field flags are copied along with it.
  /// </summary>
  [Serializable]
  public class NtfLoginComplete : TBase
  {
    /// <summary>
    /// Backing fields hold the values, and __isset records separately whether each counts as
    /// present, so a default false or null here does not by itself mean absent.
    /// </summary>
    private bool _is_attached;
    private UserLocation _user_location;
    private byte[] _session_info;

    public bool Is_attached
    {
      get
      {
        return _is_attached;
      }
      set
      {
        // Any assignment, even of false, raises the flag and marks the field for Write. Only
        // writing to __isset directly clears it again.
        __isset.is_attached = true;
        this._is_attached = value;
      }
    }

    public UserLocation User_location
    {
      get
      {
        return _user_location;
      }
      set
      {
        __isset.user_location = true;
        this._user_location = value;
      }
    }

    public byte[] Session_info
    {
      get
      {
        return _session_info;
      }
      set
      {
        __isset.session_info = true;
        this._session_info = value;
      }
    }


    /// <summary>
    /// __isset is a public mutable struct field, so clearing a flag here drops that field from the
    /// next Write without touching the stored value.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool is_attached;
      public bool user_location;
      public bool session_info;
    }

    /// <summary>
    /// Read fills this instance in place and never resets it first. Fields absent from the input
    /// keep whatever values and flags the object already had; on a fresh object they stay false or
    /// null and unflagged.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        // The stop marker ends the struct; without this break the loop would go on reading past
        // the struct's last field.
        if (field.Type == TType.Stop) {
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.Bool) {
              Is_attached = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Struct) {
              // The nested object is created and assigned before its own Read, so User_location is
              // non-null and flagged even if the nested read stops partway.
              User_location = new UserLocation();
              User_location.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            // Thrift carries binary data on the String wire type, so this field is matched on
            // TType.String but read with ReadBinary.
            if (field.Type == TType.String) {
              Session_info = iprot.ReadBinary();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Skipping unknown IDs lets this reader accept input that carries fields it has no case
          // for.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // ReadFieldEnd runs after every field, whether that field was read or skipped.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("NtfLoginComplete");
      oprot.WriteStructBegin(struc);
      // One TField is reused for every field, and each block sets Name, Type and ID afresh, so any
      // new block must set all three before WriteFieldBegin.
      TField field = new TField();
      // Is_attached is a value type, so only the flag decides: an unset false is left out, while a
      // false that was assigned is written.
      if (__isset.is_attached) {
        field.Name = "is_attached";
        field.Type = TType.Bool;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Is_attached);
        oprot.WriteFieldEnd();
      }
      // Reference fields need both a non-null value and the flag, so assigning null through the
      // property raises the flag but still leaves the field out.
      if (User_location != null && __isset.user_location) {
        field.Name = "user_location";
        field.Type = TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        User_location.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (Session_info != null && __isset.session_info) {
        field.Name = "session_info";
        field.Type = TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteBinary(Session_info);
        oprot.WriteFieldEnd();
      }
      // WriteFieldStop writes the marker that Read's TType.Stop check waits for; without it the
      // reader could not tell where this struct ends.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("NtfLoginComplete(");
      __sb.Append("Is_attached: ");
      __sb.Append(Is_attached);
      __sb.Append(",User_location: ");
      __sb.Append(User_location== null ? "<null>" : User_location.ToString());
      __sb.Append(",Session_info: ");
      // Appending a byte array prints its type name rather than its bytes, and a null array
      // appends nothing.
      __sb.Append(Session_info);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
namespace bridetia.klp.protocol.user_gateway_to_client {

  [Serializable]
  public class NtfLogout : TBase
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


    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool reason;
    }

    /// <summary>
    /// A repeated field ID in the input simply overwrites the earlier value, because each case
    /// assigns through the setter.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) {
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.I32) {
              // An enum cast does not check range, so any 32-bit value is kept, including numbers
              // that match no named reason.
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

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("NtfLogout");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (__isset.reason) {
        field.Name = "reason";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        // The enum goes out as its plain number, which a reader turns back into the same value
        // with the matching cast.
        oprot.WriteI32((int)Reason);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("NtfLogout(");
      __sb.Append("Reason: ");
      __sb.Append(Reason);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
namespace bridetia.klp.protocol.user_gateway_to_client {

  [Serializable]
  public class NtfNotice : TBase
  {
    private string _notice_message;

    public string Notice_message
    {
      get
      {
        return _notice_message;
      }
      set
      {
        __isset.notice_message = true;
        this._notice_message = value;
      }
    }


    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool notice_message;
    }

    public void Read (TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) {
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.String) {
              Notice_message = iprot.ReadString();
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

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("NtfNotice");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // A Notice_message that is flagged but null is left out, so the receiving side sees no field
      // 1 and its own copy stays unflagged.
      if (Notice_message != null && __isset.notice_message) {
        field.Name = "notice_message";
        field.Type = TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Notice_message);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("NtfNotice(");
      __sb.Append("Notice_message: ");
      __sb.Append(Notice_message);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
namespace bridetia.klp.protocol.user_gateway_to_client {

  /// <summary>
  /// Ping carries a request key as I32 field 1 and a timestamp as I64 field 2, and Pong uses
  /// exactly the same layout.
  /// </summary>
  [Serializable]
  public class Ping : TBase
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


    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool request_key;
      public bool time_stamp;
    }

    public void Read (TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) {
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

    public void Write(TProtocol oprot) {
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
      // Both Ping fields are value types, so Write checks only the flags: an unset Time_stamp of 0
      // is left out, while an assigned 0 is written.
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

}
namespace bridetia.klp.protocol.user_gateway_to_client {

  /// <summary>
  /// Pong's Read and Write differ from Ping's only in the struct name passed to TStruct.
  /// </summary>
  [Serializable]
  public class Pong : TBase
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


    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool request_key;
      public bool time_stamp;
    }

    public void Read (TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) {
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

    public void Write(TProtocol oprot) {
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

}
namespace bridetia.klp.protocol {

  /// <summary>
  /// This class is declared in the parent namespace bridetia.klp.protocol, which is how
  /// NtfLoginComplete in the nested namespace resolves UserLocation without a using directive.
  /// </summary>
  [Serializable]
  public class UserLocation : TBase
  {
    private UserLocationType _type;
    private int _category_id;
    /// <summary>
    /// The room id is 64-bit and the category id 32-bit, matching the I64 and I32 wire types
    /// checked for fields 3 and 2.
    /// </summary>
    private long _room_id;

    public UserLocationType Type
    {
      get
      {
        return _type;
      }
      set
      {
        __isset.type = true;
        this._type = value;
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


    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool type;
      public bool category_id;
      public bool room_id;
    }

    public void Read (TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) {
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.I32) {
              // As with the other enum reads, the cast keeps any I32 value, whether or not
              // UserLocationType names it.
              Type = (UserLocationType)iprot.ReadI32();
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
            if (field.Type == TType.I64) {
              Room_id = iprot.ReadI64();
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

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("UserLocation");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (__isset.type) {
        field.Name = "type";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Type);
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
      if (__isset.room_id) {
        field.Name = "room_id";
        field.Type = TType.I64;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Room_id);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("UserLocation(");
      __sb.Append("Type: ");
      __sb.Append(Type);
      __sb.Append(",Category_id: ");
      __sb.Append(Category_id);
      __sb.Append(",Room_id: ");
      __sb.Append(Room_id);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
namespace bridetia.klp.protocol.web_gateway_to_client {

  /// <summary>
  /// Carries a request key, a nested error result, a URL, a byte payload and a compressed flag.
  /// Nothing in this class acts on the flag or changes the payload; the bytes are read and written
  /// as given.
  /// </summary>
  [Serializable]
  public class AnsBribevelBusinessContents : TBase
  {
    private int _request_key;
    private bridetia.klp.protocol.error.Error _result;
    private string _url;
    private byte[] _business_contents_message;
    private bool _compressed;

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

    public string Url
    {
      get
      {
        return _url;
      }
      set
      {
        __isset.url = true;
        this._url = value;
      }
    }

    public byte[] Business_contents_message
    {
      get
      {
        return _business_contents_message;
      }
      set
      {
        __isset.business_contents_message = true;
        this._business_contents_message = value;
      }
    }

    public bool Compressed
    {
      get
      {
        return _compressed;
      }
      set
      {
        __isset.compressed = true;
        this._compressed = value;
      }
    }


    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool request_key;
      public bool result;
      public bool url;
      public bool business_contents_message;
      public bool compressed;
    }

    /// <summary>
    /// Field IDs 1 to 5 map to the properties in declaration order, and a field ID missing from the
    /// input leaves its flag unset.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) {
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
              // The new Error is assigned before its Read, so Result is flagged and non-null even
              // when the nested struct turns out to carry no fields.
              Result = new bridetia.klp.protocol.error.Error();
              Result.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.String) {
              Url = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.String) {
              // Like Session_info, this payload comes in on the String wire type and is read with
              // ReadBinary.
              Business_contents_message = iprot.ReadBinary();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.Bool) {
              Compressed = iprot.ReadBool();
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

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("AnsBribevelBusinessContents");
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
      // Result is written only when it is non-null and flagged, and it delegates its own fields
      // and stop marker to its Write.
      if (Result != null && __isset.result) {
        field.Name = "result";
        field.Type = TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        Result.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (Url != null && __isset.url) {
        field.Name = "url";
        field.Type = TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Url);
        oprot.WriteFieldEnd();
      }
      if (Business_contents_message != null && __isset.business_contents_message) {
        field.Name = "business_contents_message";
        field.Type = TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteBinary(Business_contents_message);
        oprot.WriteFieldEnd();
      }
      // Compressed is written whenever it is flagged, even with no payload present, so the flag
      // and the payload travel independently.
      if (__isset.compressed) {
        field.Name = "compressed";
        field.Type = TType.Bool;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Compressed);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("AnsBribevelBusinessContents(");
      __sb.Append("Request_key: ");
      __sb.Append(Request_key);
      __sb.Append(",Result: ");
      // Result is printed through its own ToString or as "<null>", while the byte payload below
      // prints only its type name.
      __sb.Append(Result== null ? "<null>" : Result.ToString());
      __sb.Append(",Url: ");
      __sb.Append(Url);
      __sb.Append(",Business_contents_message: ");
      __sb.Append(Business_contents_message);
      __sb.Append(",Compressed: ");
      __sb.Append(Compressed);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
namespace bridetia.klp.protocol.web_gateway_to_client {

  /// <summary>
  /// A single-field struct carrying only payload bytes, with no request key, result or compressed
  /// flag, unlike AnsBribevelBusinessContents.
  /// </summary>
  [Serializable]
  public class NtfBribevelBusinessContents : TBase
  {
    private byte[] _business_contents_message;

    public byte[] Business_contents_message
    {
      get
      {
        return _business_contents_message;
      }
      set
      {
        __isset.business_contents_message = true;
        this._business_contents_message = value;
      }
    }


    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool business_contents_message;
    }

    public void Read (TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) {
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.String) {
              Business_contents_message = iprot.ReadBinary();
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

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("NtfBribevelBusinessContents");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // When the payload is null or unflagged, Write emits only the struct begin, the stop marker
      // and the struct end.
      if (Business_contents_message != null && __isset.business_contents_message) {
        field.Name = "business_contents_message";
        field.Type = TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteBinary(Business_contents_message);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("NtfBribevelBusinessContents(");
      __sb.Append("Business_contents_message: ");
      __sb.Append(Business_contents_message);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
#pragma warning restore 0108
