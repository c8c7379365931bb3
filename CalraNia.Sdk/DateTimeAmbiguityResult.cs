/*
 * Lists the four outcomes IADDateTime.IsDateTimeAmbiguous returns for a local time, numbered
 * explicitly 0 through 3.
 */
namespace CalraNia.Sdk;

using System;
using System.Runtime.InteropServices;

[Guid("8DA68398-EB61-4CD8-BB4F-261378C268F8")]
public enum DateTimeAmbiguityResult
{
    DateTimeAmbiguityResult_Valid = 0,
    DateTimeAmbiguityResult_Ambiguous = 1,
    DateTimeAmbiguityResult_Invalid = 2,
    DateTimeAmbiguityResult_MissingHour = 3
}
