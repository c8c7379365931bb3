/*
 * Builds a framed command string: a start character, then each name=value pair followed by a
 * separator, then an end character.
 */
using System.Collections.Generic;

namespace Pelreria.SmartLinkSDK
{
    public struct SmartLinkCommandParam
    {
        public string Name;
        public string Value;

        public SmartLinkCommandParam(string name, string value)
        {
            Name = name;
            Value = value;
        }
    }

    class CommandBuilder
    {
        public static string BuildCommand(List<SmartLinkCommandParam> commandParams)
        {
            const string STX = "\x0002";
            const string US = "\x001C";
            const string ETX = "\x0003";
            string command = STX;

            foreach (SmartLinkCommandParam param in commandParams)
            {
                // With the pairs (A,1) and (B,2), the result is start, "A=1", separator, "B=2",
                // separator, end. The last pair also gets a separator, and an empty list gives
                // just the start and end characters.
                command += param.Name + "=" + param.Value + US;
            }
            command += ETX;
            return command;
        }
    }
}
