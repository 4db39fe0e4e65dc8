/*
 * Wraps raw int and long values in distinct struct types for request keys, room ids and SSNs.
 * Implicit conversions in both directions let them be assigned from and cast to the underlying
 * number. A default instance holds 0.
 */
using System;

namespace KLP
{
    /// <summary>
    /// An expression such as key = key + 1 converts the key to int, adds, and converts back.
    /// </summary>
    public struct RequestKey
    {
        private int RealValue;

        public RequestKey( int value ) { this.RealValue = value; }
        public static implicit operator Int32( RequestKey value ) { return value.RealValue; }
        public static implicit operator RequestKey(Int32 value) { return new RequestKey(value); }
    }

    public struct RoomID
    {
        private long RealValue;

        public RoomID( long value ) { this.RealValue = value; }
        public static implicit operator Int64( RoomID value ) { return value.RealValue; }
        public static implicit operator RoomID(Int64 value) { return new RoomID(value); }
    }

    public struct SSN
    {
        private int RealValue;

        public SSN( int value ) { this.RealValue = value; }
        public static implicit operator Int32( SSN value ) { return value.RealValue; }
        public static implicit operator SSN(Int32 value) { return new SSN(value); }
    }

}
