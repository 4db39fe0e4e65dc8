/*
 * Five Thrift request structs for the client-to-friends protocol. ReqUserLocations,
 * ReqUpdateFriends, ReqAddFriends and ReqRemoveFriends each carry a request key (field 1, i32) and
 * a gsns list of i64 values (field 2), while ReqFriendLocations carries only the key. In every
 * class a setter marks its field in __isset, and Write emits only marked fields, the list only
 * when it is also non-null. Read fills fields by ID until the Stop field and skips unknown IDs and
 * mismatched wire types. The four list-carrying classes share one wire shape and differ only in
 * the struct name they write.
 */
using System;
using Thrift.Protocol;

namespace bridetia.klp.protocol.client_to_friends {

  /// <summary>
  /// A request that holds a key and a list of gsns.
  /// </summary>
  [Serializable]
  public class ReqUserLocations : Thrift.Protocol.TBase
  {
    private int _request_key;
    private global::System.Collections.Generic.List<long> _gsns;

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

    /// <summary>
    /// Assigning null still marks the field as set, but Write then leaves it out because of its
    /// null check.
    /// </summary>
    public global::System.Collections.Generic.List<long> Gsns
    {
      get
      {
        return _gsns;
      }
      set
      {
        __isset.gsns = true;
        this._gsns = value;
      }
    }


    [Serializable]
    public struct Isset
    {
      public bool request_key;
      public bool gsns;
    }
    /// <summary>
    /// Read sets values through the properties, so after Read a flag is true for each field that
    /// was found with the right type; fields absent from the data keep their earlier value and
    /// flag.
    /// </summary>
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
            // A fresh list is made each time field 2 is read, so if the data repeats the field
            // only the last list remains.
            if (field.Type == TType.List) {
              Gsns = new global::System.Collections.Generic.List<long>();
              TList _list1 = iprot.ReadListBegin();
              // The loop count comes from the list header, and each element is read as an I64.
              // Example: a header count of 3 means three ReadI64 calls and a Gsns.Count of 3.
              for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
              {
                long _elem3 = 0;
                _elem3 = iprot.ReadI64();
                Gsns.Add(_elem3);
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
      TStruct struc = new TStruct("ReqUserLocations");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // A Request_key of 0 is still written once it has been assigned, since the flag, not the
      // value, decides.
      if (__isset.request_key) {
        field.Name = "request_key";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Request_key);
        oprot.WriteFieldEnd();
      }
      // Write emits a list header holding element type I64 and the count, then each value.
      // Example: Gsns [10, 20] gives the header (I64, 2), then 10 and 20. An empty but assigned
      // list still writes a header with count 0.
      if (Gsns != null && __isset.gsns) {
        field.Name = "gsns";
        field.Type = TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteListBegin(new TList(TType.I64, Gsns.Count));
        foreach (long _iter4 in Gsns)
        {
          oprot.WriteI64(_iter4);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      // The Stop field ends the struct, and Read's loop ends on it.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ReqUserLocations(");
      __sb.Append("Request_key: ");
      __sb.Append(Request_key);
      __sb.Append(",Gsns: ");
      // List<long> does not override ToString, so this appends the list's type name rather than
      // its values.
      __sb.Append(Gsns);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

  /// <summary>
  /// Carries only a request key; with nothing set, Write emits an empty struct holding just the
  /// Stop field.
  /// </summary>
  [Serializable]
  public class ReqFriendLocations : Thrift.Protocol.TBase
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
          // Any field ID other than 1 is skipped, so a ReqFriendLocations reader accepts data
          // carrying extra fields, such as a gsns list.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      TStruct struc = new TStruct("ReqFriendLocations");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (__isset.request_key) {
        field.Name = "request_key";
        field.Type = TType.I32;
        field.ID = 1;
        // The key is written only when assigned; otherwise the output is the Stop field alone.
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Request_key);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ReqFriendLocations(");
      __sb.Append("Request_key: ");
      __sb.Append(Request_key);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

  /// <summary>
  /// Same wire shape as ReqUserLocations; only the struct name passed to TStruct differs.
  /// </summary>
  [Serializable]
  public class ReqUpdateFriends : Thrift.Protocol.TBase
  {
    private int _request_key;
    private global::System.Collections.Generic.List<long> _gsns;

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

    public global::System.Collections.Generic.List<long> Gsns
    {
      get
      {
        return _gsns;
      }
      set
      {
        __isset.gsns = true;
        this._gsns = value;
      }
    }


    [Serializable]
    public struct Isset
    {
      public bool request_key;
      public bool gsns;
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
            if (field.Type == TType.List) {
              // As in ReqUserLocations, reading field 2 replaces any list already held rather than
              // adding to it.
              Gsns = new global::System.Collections.Generic.List<long>();
              TList _list5 = iprot.ReadListBegin();
              for( int _i6 = 0; _i6 < _list5.Count; ++_i6)
              {
                long _elem7 = 0;
                _elem7 = iprot.ReadI64();
                Gsns.Add(_elem7);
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
      // The name goes to WriteStructBegin; whether it reaches the wire depends on the protocol in
      // use.
      TStruct struc = new TStruct("ReqUpdateFriends");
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
      if (Gsns != null && __isset.gsns) {
        field.Name = "gsns";
        field.Type = TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        // The count in the header is taken from Gsns.Count at write time, so the list must not
        // change while it is being written.
        oprot.WriteListBegin(new TList(TType.I64, Gsns.Count));
        foreach (long _iter8 in Gsns)
        {
          oprot.WriteI64(_iter8);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ReqUpdateFriends(");
      __sb.Append("Request_key: ");
      __sb.Append(Request_key);
      __sb.Append(",Gsns: ");
      // Prints the list's type name, not its gsns.
      __sb.Append(Gsns);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

  /// <summary>
  /// Same shape again, written under the name ReqAddFriends.
  /// </summary>
  [Serializable]
  public class ReqAddFriends : Thrift.Protocol.TBase
  {
    private int _request_key;
    private global::System.Collections.Generic.List<long> _gsns;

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

    public global::System.Collections.Generic.List<long> Gsns
    {
      get
      {
        return _gsns;
      }
      set
      {
        __isset.gsns = true;
        this._gsns = value;
      }
    }


    [Serializable]
    public struct Isset
    {
      public bool request_key;
      public bool gsns;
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
            if (field.Type == TType.List) {
              // A repeated field 2 replaces the list, so only the last one read remains.
              Gsns = new global::System.Collections.Generic.List<long>();
              TList _list9 = iprot.ReadListBegin();
              for( int _i10 = 0; _i10 < _list9.Count; ++_i10)
              {
                long _elem11 = 0;
                _elem11 = iprot.ReadI64();
                Gsns.Add(_elem11);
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
      TStruct struc = new TStruct("ReqAddFriends");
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
      // A list assigned as null is left out even though its flag is set.
      if (Gsns != null && __isset.gsns) {
        field.Name = "gsns";
        field.Type = TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteListBegin(new TList(TType.I64, Gsns.Count));
        foreach (long _iter12 in Gsns)
        {
          oprot.WriteI64(_iter12);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ReqAddFriends(");
      __sb.Append("Request_key: ");
      __sb.Append(Request_key);
      __sb.Append(",Gsns: ");
      __sb.Append(Gsns);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

  /// <summary>
  /// Same shape, written under the name ReqRemoveFriends.
  /// </summary>
  [Serializable]
  public class ReqRemoveFriends : Thrift.Protocol.TBase
  {
    private int _request_key;
    private global::System.Collections.Generic.List<long> _gsns;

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

    public global::System.Collections.Generic.List<long> Gsns
    {
      get
      {
        return _gsns;
      }
      set
      {
        __isset.gsns = true;
        this._gsns = value;
      }
    }


    [Serializable]
    public struct Isset
    {
      public bool request_key;
      public bool gsns;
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
            if (field.Type == TType.List) {
              // A repeated field 2 replaces the list rather than adding to it.
              Gsns = new global::System.Collections.Generic.List<long>();
              TList _list13 = iprot.ReadListBegin();
              for( int _i14 = 0; _i14 < _list13.Count; ++_i14)
              {
                long _elem15 = 0;
                _elem15 = iprot.ReadI64();
                Gsns.Add(_elem15);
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
        // Reached for read and skipped fields alike, so every field is closed before the next
        // ReadFieldBegin.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      TStruct struc = new TStruct("ReqRemoveFriends");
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
      if (Gsns != null && __isset.gsns) {
        field.Name = "gsns";
        field.Type = TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        // Example: Gsns [7] gives the header (I64, 1) followed by one i64 with value 7.
        oprot.WriteListBegin(new TList(TType.I64, Gsns.Count));
        foreach (long _iter16 in Gsns)
        {
          oprot.WriteI64(_iter16);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ReqRemoveFriends(");
      __sb.Append("Request_key: ");
      __sb.Append(Request_key);
      __sb.Append(",Gsns: ");
      // As in the other classes, this shows the list's type name, not its values.
      __sb.Append(Gsns);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
