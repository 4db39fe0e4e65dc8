/*
 * Defines one Thrift struct a client sends to the web gateway. It holds a request key, a URL
 * string, an opaque byte payload and a Compress flag. As in the other message structs, setters
 * raise Isset flags, Write emits only flagged fields (and, for reference types, only non-null
 * ones), and Read fills fields through the setters until the Stop marker. The struct only carries
 * Compress as a value; nothing shown here compresses the payload or reads the flag back.
 */
using System;
using Thrift.Protocol;

namespace bridetia.klp.protocol.client_to_web_gateway {

  /// <summary>
  /// Field IDs 1 to 4, in order: I32, String, binary and Bool. Peers must agree on these IDs and
  /// types for Read to accept the values.
  /// </summary>
  [Serializable]
  public class ReqBribevelBusinessContents : Thrift.Protocol.TBase
  {
    private int _request_key;
    private string _url;
    private byte[] _business_contents_message;
    private bool _compress;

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

    public bool Compress
    {
      get
      {
        return _compress;
      }
      set
      {
        __isset.compress = true;
        this._compress = value;
      }
    }


    [Serializable]
    public struct Isset
    {
      public bool request_key;
      public bool url;
      public bool business_contents_message;
      public bool compress;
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
            if (field.Type == TType.String) {
              // Url and Business_contents_message share the String wire type. Field 2 is decoded
              // as text with ReadString, while field 3 uses ReadBinary.
              Url = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.String) {
              Business_contents_message = iprot.ReadBinary();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.Bool) {
              // A Compress field sent under any non-Bool type is skipped, leaving the flag unset.
              Compress = iprot.ReadBool();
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
      TStruct struc = new TStruct("ReqBribevelBusinessContents");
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
      // A Url that was assigned null is omitted. An empty Url is still written.
      if (Url != null && __isset.url) {
        field.Name = "url";
        field.Type = TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Url);
        oprot.WriteFieldEnd();
      }
      if (Business_contents_message != null && __isset.business_contents_message) {
        field.Name = "business_contents_message";
        field.Type = TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteBinary(Business_contents_message);
        oprot.WriteFieldEnd();
      }
      // False is written when flagged, so the receiver can tell an explicit false from a missing
      // field.
      if (__isset.compress) {
        field.Name = "compress";
        field.Type = TType.Bool;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Compress);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ReqBribevelBusinessContents(");
      __sb.Append("Request_key: ");
      __sb.Append(Request_key);
      __sb.Append(",Url: ");
      __sb.Append(Url);
      __sb.Append(",Business_contents_message: ");
      // The payload prints as its array type name, not its bytes. A null Url prints nothing after
      // its label.
      __sb.Append(Business_contents_message);
      __sb.Append(",Compress: ");
      __sb.Append(Compress);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
