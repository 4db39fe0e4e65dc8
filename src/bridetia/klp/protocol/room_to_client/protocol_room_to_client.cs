/*
 * Carries one opaque byte payload across a Thrift protocol. Assigning Contents_message raises its
 * isset flag. Write emits the payload as field 1 only while that flag is on and the array is
 * non-null. Read fills it back from field 1 and discards any other field until the stop marker.
 */
using System;
using Thrift.Protocol;

namespace bridetia.klp.protocol.room_to_client {

  [Serializable]
  public class ForwardFromRoomContents : Thrift.Protocol.TBase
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
        // The flag is raised on every assignment, even of null, but Write still leaves a null
        // array out.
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
            // Binary data travels under the String wire type. A field 1 sent with any other type
            // is skipped, and the flag stays false.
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
      TStruct struc = new TStruct("ForwardFromRoomContents");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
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
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ForwardFromRoomContents(");
      __sb.Append("Contents_message: ");
      // StringBuilder.Append on a byte array writes the array's type name, not its bytes.
      __sb.Append(Contents_message);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
