/*
 * Defines the lobby's reply messages as Thrift structs. CategoryInfo describes one category with
 * an id, a title and two user counts. AnsCategoryList returns a list of them, while AnsSearchRoom
 * and AnsRoomInfoList share one layout that returns a list of RoomInfo; each of these three sits
 * beside an i32 request key and a nested Error result. ForwardFromLobbyContents wraps a single
 * opaque byte payload. Setters flag fields in Isset, Write sends only flagged (and, for
 * references, non-null) fields followed by a stop marker, and Read loops until the stop marker,
 * skipping unknown IDs or mismatched wire types.
 */
using System;
using Thrift.Protocol;

namespace bridetia.klp.protocol.lobby_to_client {

  /// <summary>
  /// Fields 1 to 4 are Category_id (i32), Title (string), Max_user_count and Current_user_count
  /// (both i32). Nothing here ties the two counts together, so a current count above the maximum is
  /// stored and sent as-is.
  /// </summary>
  [Serializable]
  public class CategoryInfo : Thrift.Protocol.TBase
  {
    private int _category_id;
    private string _title;
    private int _max_user_count;
    private int _current_user_count;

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

    public string Title
    {
      get
      {
        return _title;
      }
      set
      {
        __isset.title = true;
        this._title = value;
      }
    }

    public int Max_user_count
    {
      get
      {
        return _max_user_count;
      }
      set
      {
        __isset.max_user_count = true;
        this._max_user_count = value;
      }
    }

    public int Current_user_count
    {
      get
      {
        return _current_user_count;
      }
      set
      {
        __isset.current_user_count = true;
        this._current_user_count = value;
      }
    }


    [Serializable]
    public struct Isset
    {
      public bool category_id;
      public bool title;
      public bool max_user_count;
      public bool current_user_count;
    }
    /// <summary>
    /// __isset is a public field, so callers can test whether, for example, Title actually arrived
    /// in a message before relying on its value.
    /// </summary>
    public Isset __isset;

    /// <summary>
    /// Fields may arrive in any order. Each one with a matching ID and type is stored through its
    /// setter, which raises the corresponding flag; fields absent from the stream keep their
    /// previous values.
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
              Category_id = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              // ReadString yields decoded text. A Title sent with any non-string wire type is
              // skipped and stays unset.
              Title = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              Max_user_count = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.I32) {
              Current_user_count = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            // Unknown field IDs, such as a field 5 from a peer with a longer layout, are skipped
            // with their full contents so the loop stays aligned on the next field.
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Paired with ReadFieldBegin so protocols that track per-field state stay in step.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      TStruct struc = new TStruct("CategoryInfo");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // The three int fields are written whenever flagged, including the value 0, while Title
      // additionally has to be non-null.
      if (__isset.category_id) {
        field.Name = "category_id";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Category_id);
        oprot.WriteFieldEnd();
      }
      if (Title != null && __isset.title) {
        field.Name = "title";
        field.Type = TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Title);
        oprot.WriteFieldEnd();
      }
      if (__isset.max_user_count) {
        field.Name = "max_user_count";
        field.Type = TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Max_user_count);
        oprot.WriteFieldEnd();
      }
      if (__isset.current_user_count) {
        field.Name = "current_user_count";
        field.Type = TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Current_user_count);
        oprot.WriteFieldEnd();
      }
      // Without the stop marker, the peer's Read loop would not know where CategoryInfo's fields
      // end and would run into the next element or field.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// The flags are not consulted, so unset fields show their defaults: 0 for the ids and counts,
    /// and nothing for a null Title.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("CategoryInfo(");
      __sb.Append("Category_id: ");
      __sb.Append(Category_id);
      __sb.Append(",Title: ");
      __sb.Append(Title);
      __sb.Append(",Max_user_count: ");
      __sb.Append(Max_user_count);
      __sb.Append(",Current_user_count: ");
      __sb.Append(Current_user_count);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

  /// <summary>
  /// Field 1 is the request key, field 2 a nested Error result, and field 3 a list of CategoryInfo
  /// structs.
  /// </summary>
  [Serializable]
  public class AnsCategoryList : Thrift.Protocol.TBase
  {
    private int _request_key;
    private bridetia.klp.protocol.error.Error _result;
    private global::System.Collections.Generic.List<CategoryInfo> _categories;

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

    public global::System.Collections.Generic.List<CategoryInfo> Categories
    {
      get
      {
        return _categories;
      }
      set
      {
        __isset.categories = true;
        this._categories = value;
      }
    }


    [Serializable]
    public struct Isset
    {
      public bool request_key;
      public bool result;
      public bool categories;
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
            if (field.Type == TType.Struct) {
              Result = new bridetia.klp.protocol.error.Error();
              Result.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.List) {
              // Each occurrence of field 3 starts a new list, so categories read earlier are
              // discarded rather than appended to.
              Categories = new global::System.Collections.Generic.List<CategoryInfo>();
              // The list header gives the element type and count, and elements are appended in
              // wire order. For example, a header count of 3 yields exactly three CategoryInfo
              // reads, with the first one at index 0.
              TList _list1 = iprot.ReadListBegin();
              for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
              {
                // Each element is a fresh CategoryInfo whose own Read consumes exactly one nested
                // struct, leaving the protocol positioned at the next element.
                CategoryInfo _elem3 = new CategoryInfo();
                _elem3.Read(iprot);
                Categories.Add(_elem3);
              }
              iprot.ReadListEnd();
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
      TStruct struc = new TStruct("AnsCategoryList");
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
      // An empty flagged list is written as a header with count 0 and comes back as an empty,
      // flagged list.
      if (Categories != null && __isset.categories) {
        field.Name = "categories";
        field.Type = TType.List;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        // The header count is taken from Categories.Count, and the loop writes every element in
        // list order; the two must agree for the reader to stay aligned.
        oprot.WriteListBegin(new TList(TType.Struct, Categories.Count));
        foreach (CategoryInfo _iter4 in Categories)
        {
          _iter4.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("AnsCategoryList(");
      __sb.Append("Request_key: ");
      __sb.Append(Request_key);
      __sb.Append(",Result: ");
      __sb.Append(Result== null ? "<null>" : Result.ToString());
      __sb.Append(",Categories: ");
      // Appends the list's type name, not the individual categories.
      __sb.Append(Categories);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

  /// <summary>
  /// Same layout as AnsRoomInfoList: request key, nested Error result and a list of RoomInfo
  /// structs as fields 1 to 3.
  /// </summary>
  [Serializable]
  public class AnsSearchRoom : Thrift.Protocol.TBase
  {
    private int _request_key;
    private bridetia.klp.protocol.error.Error _result;
    private global::System.Collections.Generic.List<RoomInfo> _room_infos;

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

    public global::System.Collections.Generic.List<RoomInfo> Room_infos
    {
      get
      {
        return _room_infos;
      }
      set
      {
        __isset.room_infos = true;
        this._room_infos = value;
      }
    }


    [Serializable]
    public struct Isset
    {
      public bool request_key;
      public bool result;
      public bool room_infos;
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
            if (field.Type == TType.Struct) {
              Result = new bridetia.klp.protocol.error.Error();
              Result.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.List) {
              // A new list replaces any earlier Room_infos, and each RoomInfo is read by its own
              // Read in wire order.
              Room_infos = new global::System.Collections.Generic.List<RoomInfo>();
              TList _list5 = iprot.ReadListBegin();
              for( int _i6 = 0; _i6 < _list5.Count; ++_i6)
              {
                RoomInfo _elem7 = new RoomInfo();
                _elem7.Read(iprot);
                Room_infos.Add(_elem7);
              }
              iprot.ReadListEnd();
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
      TStruct struc = new TStruct("AnsSearchRoom");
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
      // Result and Room_infos are written independently: either, both or neither may appear,
      // depending on their flags and whether they are null.
      if (Result != null && __isset.result) {
        field.Name = "result";
        field.Type = TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        Result.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (Room_infos != null && __isset.room_infos) {
        field.Name = "room_infos";
        field.Type = TType.List;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        // The header announces Room_infos.Count struct elements, and each RoomInfo then writes its
        // own fields and stop marker.
        oprot.WriteListBegin(new TList(TType.Struct, Room_infos.Count));
        foreach (RoomInfo _iter8 in Room_infos)
        {
          _iter8.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("AnsSearchRoom(");
      __sb.Append("Request_key: ");
      __sb.Append(Request_key);
      __sb.Append(",Result: ");
      __sb.Append(Result== null ? "<null>" : Result.ToString());
      __sb.Append(",Room_infos: ");
      __sb.Append(Room_infos);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

  /// <summary>
  /// Identical fields, IDs and wire types to AnsSearchRoom; only the struct name handed to
  /// WriteStructBegin differs.
  /// </summary>
  [Serializable]
  public class AnsRoomInfoList : Thrift.Protocol.TBase
  {
    private int _request_key;
    private bridetia.klp.protocol.error.Error _result;
    private global::System.Collections.Generic.List<RoomInfo> _room_infos;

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

    public global::System.Collections.Generic.List<RoomInfo> Room_infos
    {
      get
      {
        return _room_infos;
      }
      set
      {
        __isset.room_infos = true;
        this._room_infos = value;
      }
    }


    [Serializable]
    public struct Isset
    {
      public bool request_key;
      public bool result;
      public bool room_infos;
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
            if (field.Type == TType.Struct) {
              Result = new bridetia.klp.protocol.error.Error();
              Result.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.List) {
              Room_infos = new global::System.Collections.Generic.List<RoomInfo>();
              // As in AnsSearchRoom, the header count decides how many RoomInfo elements are read.
              // A count of 0 leaves an empty but flagged list.
              TList _list9 = iprot.ReadListBegin();
              for( int _i10 = 0; _i10 < _list9.Count; ++_i10)
              {
                RoomInfo _elem11 = new RoomInfo();
                _elem11.Read(iprot);
                Room_infos.Add(_elem11);
              }
              iprot.ReadListEnd();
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
      TStruct struc = new TStruct("AnsRoomInfoList");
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
      // A null list is omitted even when flagged, so a fresh reader sees Room_infos as null and
      // unflagged.
      if (Room_infos != null && __isset.room_infos) {
        field.Name = "room_infos";
        field.Type = TType.List;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteListBegin(new TList(TType.Struct, Room_infos.Count));
        foreach (RoomInfo _iter12 in Room_infos)
        {
          _iter12.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("AnsRoomInfoList(");
      __sb.Append("Request_key: ");
      __sb.Append(Request_key);
      __sb.Append(",Result: ");
      __sb.Append(Result== null ? "<null>" : Result.ToString());
      __sb.Append(",Room_infos: ");
      __sb.Append(Room_infos);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

  /// <summary>
  /// Carries one field, a byte payload as field 1; this class does nothing to interpret the bytes.
  /// </summary>
  [Serializable]
  public class ForwardFromLobbyContents : Thrift.Protocol.TBase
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
            // The payload uses the String wire type but is read with ReadBinary, so the bytes come
            // back unchanged rather than decoded as text.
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
      TStruct struc = new TStruct("ForwardFromLobbyContents");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // With a null or unflagged payload, the struct is written as just the stop marker, and a
      // fresh reader ends up with Contents_message null and unflagged.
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
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ForwardFromLobbyContents(");
      __sb.Append("Contents_message: ");
      // Appending a byte array adds its type name rather than its bytes; a null payload adds
      // nothing.
      __sb.Append(Contents_message);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
