/*
 * Holds the Thrift reply messages for location queries and friend-list changes. AnsUserLocations
 * and AnsFriendLocations share one layout: an i32 request key plus a map from 64-bit keys to
 * UserLocation structs. AnsUpdateFriends, AnsAddFriends and AnsRemoveFriends each pair the request
 * key with a nested Error as their result. Each setter flags its field in Isset, Write emits
 * flagged fields in ascending ID order followed by a stop marker, and Read dispatches on field ID
 * and wire type, skipping what it does not recognise. Nested UserLocation and Error values are
 * read and written through their own Read and Write methods.
 */
using System;
using Thrift.Protocol;

namespace bridetia.klp.protocol.friends_to_client {

  /// <summary>
  /// Field 1 is the request key and field 2 the map. The struct name passed to WriteStructBegin is
  /// not encoded by the binary or compact protocols, so with them only these field IDs and types
  /// distinguish the layout on the wire.
  /// </summary>
  [Serializable]
  public class AnsUserLocations : Thrift.Protocol.TBase
  {
    private int _request_key;
    private global::System.Collections.Generic.Dictionary<long, UserLocation> _locations;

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

    public global::System.Collections.Generic.Dictionary<long, UserLocation> Locations
    {
      get
      {
        return _locations;
      }
      set
      {
        __isset.locations = true;
        this._locations = value;
      }
    }


    [Serializable]
    public struct Isset
    {
      public bool request_key;
      public bool locations;
    }
    public Isset __isset;

    /// <summary>
    /// Read does not clear Locations or the flags first. If field 2 is absent, any map the object
    /// already held stays in place.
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
            if (field.Type == TType.Map) {
              // A new dictionary replaces any earlier one, so if field 2 repeats within one
              // message, only the entries of the last occurrence survive.
              Locations = new global::System.Collections.Generic.Dictionary<long, UserLocation>();
              // The header's count drives the loop. A count of 0 leaves an empty dictionary that
              // is still flagged as present.
              TMap _map1 = iprot.ReadMapBegin();
              for( int _i2 = 0; _i2 < _map1.Count; ++_i2)
              {
                long _key3;
                UserLocation _val4;
                // Each entry is a key followed by one nested struct, and they must be read in that
                // order to stay aligned with the writer below.
                _key3 = iprot.ReadI64();
                _val4 = new UserLocation();
                _val4.Read(iprot);
                // The indexer overwrites rather than throws, so a key repeated in the stream keeps
                // its last value. For example, entries (7, A) then (7, B) leave a single entry 7 →
                // B.
                Locations[_key3] = _val4;
              }
              iprot.ReadMapEnd();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Paired with ReadFieldBegin so protocols that track per-field state stay in step.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      TStruct struc = new TStruct("AnsUserLocations");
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
      // An empty dictionary is still written, as a map header with count 0, which the reader turns
      // back into an empty, flagged map.
      if (Locations != null && __isset.locations) {
        field.Name = "locations";
        field.Type = TType.Map;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        // The header declares i64 keys and struct values with Locations.Count entries; the loop
        // below writes exactly one key and one value for each.
        oprot.WriteMapBegin(new TMap(TType.I64, TType.Struct, Locations.Count));
        // Entries go out in the dictionary's enumeration order, so receivers should not rely on
        // any particular ordering.
        foreach (long _iter5 in Locations.Keys)
        {
          oprot.WriteI64(_iter5);
          // The value writes its own fields right after its key, matching the key-then-value order
          // Read consumes.
          Locations[_iter5].Write(oprot);
        }
        oprot.WriteMapEnd();
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("AnsUserLocations(");
      __sb.Append("Request_key: ");
      __sb.Append(Request_key);
      __sb.Append(",Locations: ");
      // Appends the dictionary's type name, not its entries.
      __sb.Append(Locations);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

  /// <summary>
  /// Same fields, IDs and wire types as AnsUserLocations; the read and write paths are identical
  /// apart from the struct name.
  /// </summary>
  [Serializable]
  public class AnsFriendLocations : Thrift.Protocol.TBase
  {
    private int _request_key;
    private global::System.Collections.Generic.Dictionary<long, UserLocation> _locations;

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

    public global::System.Collections.Generic.Dictionary<long, UserLocation> Locations
    {
      get
      {
        return _locations;
      }
      set
      {
        __isset.locations = true;
        this._locations = value;
      }
    }


    [Serializable]
    public struct Isset
    {
      public bool request_key;
      public bool locations;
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
            if (field.Type == TType.Map) {
              // As in AnsUserLocations, the map is rebuilt from scratch, and a repeated key keeps
              // its last value.
              Locations = new global::System.Collections.Generic.Dictionary<long, UserLocation>();
              TMap _map6 = iprot.ReadMapBegin();
              for( int _i7 = 0; _i7 < _map6.Count; ++_i7)
              {
                long _key8;
                UserLocation _val9;
                _key8 = iprot.ReadI64();
                _val9 = new UserLocation();
                _val9.Read(iprot);
                Locations[_key8] = _val9;
              }
              iprot.ReadMapEnd();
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
      TStruct struc = new TStruct("AnsFriendLocations");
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
      // A null or unflagged map is left out; an empty flagged map is written with count 0.
      if (Locations != null && __isset.locations) {
        field.Name = "locations";
        field.Type = TType.Map;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteMapBegin(new TMap(TType.I64, TType.Struct, Locations.Count));
        foreach (long _iter10 in Locations.Keys)
        {
          oprot.WriteI64(_iter10);
          Locations[_iter10].Write(oprot);
        }
        oprot.WriteMapEnd();
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("AnsFriendLocations(");
      __sb.Append("Request_key: ");
      __sb.Append(Request_key);
      __sb.Append(",Locations: ");
      __sb.Append(Locations);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

  /// <summary>
  /// Pairs the request key (field 1, i32) with a nested Error as Result (field 2). AnsAddFriends
  /// and AnsRemoveFriends use the same layout.
  /// </summary>
  [Serializable]
  public class AnsUpdateFriends : Thrift.Protocol.TBase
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
              // The Error is created and assigned before its Read runs, so Result is flagged even
              // if the nested struct carries no fields.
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

    public void Write(Thrift.Protocol.TProtocol oprot) {
      TStruct struc = new TStruct("AnsUpdateFriends");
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
      // A missing Result is not treated as a failure here; Write simply omits field 2 when Result
      // is null or unflagged.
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
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("AnsUpdateFriends(");
      __sb.Append("Request_key: ");
      __sb.Append(Request_key);
      __sb.Append(",Result: ");
      // A null Result prints as <null>; otherwise Error's own ToString supplies the code and text.
      __sb.Append(Result== null ? "<null>" : Result.ToString());
      __sb.Append(")");
      return __sb.ToString();
    }

  }

  /// <summary>
  /// Same two fields as AnsUpdateFriends: an i32 request key and a nested Error result.
  /// </summary>
  [Serializable]
  public class AnsAddFriends : Thrift.Protocol.TBase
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
              // A request key sent with a non-i32 wire type is skipped, so Request_key keeps its
              // prior value, and stays unflagged if it was never set.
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

    public void Write(Thrift.Protocol.TProtocol oprot) {
      TStruct struc = new TStruct("AnsAddFriends");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // Request_key is written whenever it is flagged, so 0 is sent once assigned but omitted if
      // never set.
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
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("AnsAddFriends(");
      __sb.Append("Request_key: ");
      __sb.Append(Request_key);
      __sb.Append(",Result: ");
      __sb.Append(Result== null ? "<null>" : Result.ToString());
      __sb.Append(")");
      return __sb.ToString();
    }

  }

  /// <summary>
  /// Same two fields as AnsUpdateFriends and AnsAddFriends, differing only in the struct name
  /// handed to WriteStructBegin.
  /// </summary>
  [Serializable]
  public class AnsRemoveFriends : Thrift.Protocol.TBase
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
              // Any Error already held in Result is replaced by a new instance rather than updated
              // in place.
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

    public void Write(Thrift.Protocol.TProtocol oprot) {
      TStruct struc = new TStruct("AnsRemoveFriends");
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
        // The nested Error is written between WriteFieldBegin and WriteFieldEnd, mirroring the
        // Read side, which calls Result.Read before ReadFieldEnd.
        oprot.WriteFieldBegin(field);
        Result.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("AnsRemoveFriends(");
      __sb.Append("Request_key: ");
      __sb.Append(Request_key);
      __sb.Append(",Result: ");
      __sb.Append(Result== null ? "<null>" : Result.ToString());
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
