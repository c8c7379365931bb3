/*
 * Two disk states with fixed numeric values, 0 and 1.
 */
namespace CalraNia.Sdk;

using System;
using System.Runtime.InteropServices;

[Guid("AA385958-8F8B-4727-9928-E1F20355817D")]
public enum DiskStatus
{
    DISKSTATUS_NORMAL = 0,
    DISKSTATUS_UNAVAILABLE = 1
}
