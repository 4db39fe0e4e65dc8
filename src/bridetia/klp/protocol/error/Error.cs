/*
 * Error is a two-field Thrift struct, an ErrorCode enum as i32 (field 1) and a text message (field
 * 2), using the same presence scheme as the other messages: setters flag fields in Isset, Write
 * emits only flagged fields plus a stop marker, and Read skips unknown or mistyped fields until it
 * reaches the stop marker.
 */
using System;
using Thrift.Protocol;

namespace bridetia.klp.protocol.error {

  [Serializable]
  public class Error : Thrift.Protocol.TBase
  {
    private ErrorCode _error_code;
    private string _error_string;

    public ErrorCode Error_code
    {
      get
      {
        return _error_code;
      }
      set
      {
        __isset.error_code = true;
        this._error_code = value;
      }
    }

    public string Error_string
    {
      get
      {
        return _error_string;
      }
      set
      {
        __isset.error_string = true;
        this._error_string = value;
      }
    }


    [Serializable]
    public struct Isset
    {
      public bool error_code;
      public bool error_string;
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
              // The enum cast accepts any int, including values outside the defined ErrorCode
              // members, and stores it unchanged.
              Error_code = (ErrorCode)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              // ReadString decodes the payload as text, unlike the byte fields in other messages,
              // which use ReadBinary.
              Error_string = iprot.ReadString();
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
      TStruct struc = new TStruct("Error");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // The code is written whenever its flag is set, even when it is the enum's zero value.
      if (__isset.error_code) {
        field.Name = "error_code";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Error_code);
        oprot.WriteFieldEnd();
      }
      // Error_string needs both the flag and a non-null value; a null string is left off the wire,
      // and a fresh reader then sees Error_string as null and unflagged.
      if (Error_string != null && __isset.error_string) {
        field.Name = "error_string";
        field.Type = TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Error_string);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      // Prints the enum by its member name, or its number if undefined; a null Error_string
      // appends nothing.
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("Error(");
      __sb.Append("Error_code: ");
      __sb.Append(Error_code);
      __sb.Append(",Error_string: ");
      __sb.Append(Error_string);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
