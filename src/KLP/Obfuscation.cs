/*
 * Scrambles bytes in place with a bitwise NOT followed by a right rotation of key bits, and
 * reverses this by rotating right by 8 - key and then applying NOT. For example, 0x01 with key 3
 * becomes 0xFE and then 0xDF; rotating 0xDF right by 5 gives 0xFE, and NOT gives back 0x01. Both
 * methods do nothing when offset + size runs past the buffer.
 */
using System;

namespace KLP
{
public static class Obfuscation
{
    public static void Obfuscate(byte [] buffer, int size, int offset, int key)
    {
        if (size + offset > buffer.Length)
            return;

        for (int i = 0; i < size; ++i)
        {
            int index = i + offset;

            //  NOT
            buffer [index] = (byte) ~(buffer [index] & 0xFF);
            //  ROTATE
            buffer [index] = rotateBits(buffer [index], key);
        }
    }

    public static void Deobfuscate(byte [] buffer, int size, int offset, int key)
    {
        if (size + offset > buffer.Length)
            return;

        for (int i = 0; i < size; ++i)
        {
            int index = i + offset;

            // ROTATE
            buffer [index] = rotateBits (buffer [index], 8 - key);
            //NOT
            buffer [index] = (byte) ~(buffer [index] & 0xFF);
        }
    }

    /// <summary>
    /// The pairs (2,1), (1,1) and (2,15) are sent and read untransformed.
    /// </summary>
    public static bool IsExceptedObfuscation(Int16 category, Int16 type)
    {
        bool isClientOwnerLogin = (category == 2) && (type == 1);
        bool isReqOwnerLogin = (category == 1) && (type == 1);
        bool isAnsOwnerLogin = (category == 2) && (type == 15);
	
        return isClientOwnerLogin || isReqOwnerLogin || isAnsOwnerLogin;
    }

    public static byte rotateBits(byte b, int n)
    {
        n %= 8;
        long right = (long) b >> n;
        long left = (long) b << (8 - n);
        return (byte) (right | left);
    }
}

}
