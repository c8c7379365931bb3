/*
 * Five gain settings: reduce, normal and three boost levels, valued 0 to 4.
 */
namespace CalraNia.Sdk;

using System;
using System.Runtime.InteropServices;

[Guid("53D8CC1B-9D9E-4AFC-A52D-228E97DA2FB9")]
public enum GainMode
{
    GAINMODE_REDUCE = 0,
    GAINMODE_NORMAL = 1,
    GAINMODE_BOOST_LOW = 2,
    GAINMODE_BOOST_MEDIUM = 3,
    GAINMODE_BOOST_HIGH = 4
}
