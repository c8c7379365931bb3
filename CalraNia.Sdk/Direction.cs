/*
 * Eight movement directions; their values are implicit, 0 to 7 in declaration order.
 */
namespace CalraNia.Sdk;

using System;
using System.Runtime.InteropServices;

[Guid("A1520631-C188-4552-B6C9-8B371CF9D678")]
public enum Direction
{
    Up,
    Down,
    Left,
    Right,
    UpLeft,
    UpRight,
    DownLeft,
    DownRight
}
