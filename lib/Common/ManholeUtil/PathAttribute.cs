/*
 * Attribute that holds a path string set only by its constructor; ManholeType values use it for
 * name matching.
 */
using System;

namespace Common.ManholeUtil;

public class PathAttribute : Attribute
{
    public string Path { get; private set; }

    public PathAttribute(string path)
    {
        Path = path;
    }
}
