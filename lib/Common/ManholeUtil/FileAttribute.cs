/*
 * Attribute that holds one file name string; AnchorType and BauteilType values use it.
 */
namespace Common.ManholeUtil;

using System;

public class FileAttribute : Attribute
{
    public string File { get; set; }

    public FileAttribute(string file)
    {
        File = file;
    }
}
