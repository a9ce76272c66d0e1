// Stand-in for the C and C++ runtime and the Windows calls that the native bridge routines make:
// memory through Marshal, math through System.Math, wide strings of 2-byte chars as the code's
// char* has them, and a FILE whose _Placeholder is a GCHandle of a System.IO.Stream.
using System;
using System.IO;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    /// <summary>operator new: raw storage that delete gives back.</summary>
    internal static void* @new(ulong size) => (void*)Marshal.AllocHGlobal((IntPtr)(long)Math.Max(size, 1UL));

    /// <summary>Placement operator new: the storage is the caller's.</summary>
    internal static void* @new(ulong size, void* where) => where;

    /// <summary>Sized operator delete.</summary>
    internal static void delete(void* block, ulong size)
    {
        if (block != null)
            Marshal.FreeHGlobal((IntPtr)block);
    }

    internal static void* calloc(ulong count, ulong size)
    {
        ulong bytes = count * size;
        byte* block = (byte*)Marshal.AllocHGlobal((IntPtr)(long)Math.Max(bytes, 1UL));
        for (ulong i = 0; i < bytes; i++)
            block[i] = 0;
        return block;
    }

    internal static int strcmp(sbyte* left, sbyte* right)
    {
        while (*left != 0 && *left == *right)
        {
            left++;
            right++;
        }
        return (byte)*left - (byte)*right;
    }

    internal static ulong wcslen(char* text)
    {
        ulong length = 0;
        while (text[length] != '\0')
            length++;
        return length;
    }

    internal static char* wmemcpy(char* destination, char* source, ulong count)
    {
        Buffer.MemoryCopy(source, destination, count * 2, count * 2);
        return destination;
    }

    internal static double pow(double x, double y) => Math.Pow(x, y);

    internal static double sin(double x) => Math.Sin(x);

    static Stream StreamOf(_iobuf* file) => (Stream)GCHandle.FromIntPtr((IntPtr)file->_Placeholder).Target;

    internal static int fgetc(_iobuf* file)
    {
        if (file->_Pushback != -1)
        {
            int pushed = file->_Pushback;
            file->_Pushback = -1;
            return pushed;
        }
        return StreamOf(file).ReadByte();
    }

    internal static int fputc(int character, _iobuf* file)
    {
        try
        {
            StreamOf(file).WriteByte((byte)character);
            return (byte)character;
        }
        catch (NotSupportedException)
        {
            return -1;
        }
    }

    /// <summary>One byte can be pushed back; EOF cannot.</summary>
    internal static int ungetc(int character, _iobuf* file)
    {
        if (character == -1 || file->_Pushback != -1)
            return -1;
        file->_Pushback = (byte)character;
        return file->_Pushback;
    }

    /// <summary>Releases an exception_ptr; the stand-in holds no exception object.</summary>
    internal static void __ExceptionPtrDestroy(std.exception_ptr* ptr)
    {
        ptr->_Data1 = null;
        ptr->_Data2 = null;
    }

    /// <summary>No window system here: the message goes to the error output and counts as OK (1).</summary>
    internal static int MessageBoxW(HWND__* hWnd, char* text, char* caption, uint type)
    {
        Console.Error.WriteLine($"{new string(caption)}: {new string(text)}");
        return 1;
    }
}
