/*
 * Defines two Thrift structs that a client sends toward the lobby: one holds only a request key,
 * and the other holds a request key plus an opaque byte payload. In each struct, the property
 * setters raise a flag in the nested Isset struct. Write emits only the fields that are flagged,
 * and Read assigns through the same setters, so after decoding, the flags show which fields
 * arrived.
 */
using System;
using Thrift.Protocol;

namespace bridetia.klp.protocol.client_to_lobby {

  [Serializable]
  public class ReqCategoryList : Thrift.Protocol.TBase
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
        // The flag is raised on any assignment, including 0. A new instance that is never assigned
        // writes an empty struct.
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

    /// <summary>
    /// Reads field headers until the Stop marker. An ID is accepted only if its wire type matches;
    /// otherwise the value is skipped so the stream stays aligned. Flags are never cleared here, so
    /// a reused instance keeps old values for fields missing from this message.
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
            // If field 1 arrives with a type other than I32, it is skipped and Request_key keeps
            // its old value and flag.
            if (field.Type == TType.I32) {
              Request_key = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped, not rejected, so a peer that adds fields does not break this
          // reader.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      TStruct struc = new TStruct("ReqCategoryList");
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
      // The Stop marker is what ends the peer's Read loop.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ReqCategoryList(");
      __sb.Append("Request_key: ");
      __sb.Append(Request_key);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

  [Serializable]
  public class ForwardToLobbyContents : Thrift.Protocol.TBase
  {
    private int _request_key;
    private byte[] _contents_message;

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
      public bool request_key;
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
            if (field.Type == TType.I32) {
              Request_key = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            // Binary payloads travel with the Thrift String wire type, so that is the type checked
            // before ReadBinary.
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
      TStruct struc = new TStruct("ForwardToLobbyContents");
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
      // Both tests are needed. Assigning null through the property still raises the flag, and the
      // null test keeps the field off the wire.
      if (Contents_message != null && __isset.contents_message) {
        field.Name = "contents_message";
        field.Type = TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteBinary(Contents_message);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ForwardToLobbyContents(");
      __sb.Append("Request_key: ");
      __sb.Append(Request_key);
      __sb.Append(",Contents_message: ");
      // A byte array goes through the object overload of Append, which prints its type name, not
      // its bytes.
      __sb.Append(Contents_message);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
