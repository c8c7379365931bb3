namespace Pelreria.Data.Provider.Base
{
    /// <summary>
    /// A door; PKDATA is its id as text. Delay is the time in seconds of a temporary unlock.
    /// </summary>
    public class Door
    {
        public string PKDATA { get; set; }
        public string PrimaryName { get; set; }
        public string SecondaryName { get; set; }
        public int Delay { get; set; }
    }

    /// <summary>
    /// An elevator door; FloorGroupID or FloorList (tab-separated floor numbers) select the floors
    /// a command acts on.
    /// </summary>
    public class Elevator
    {
        public string PKDATA { get; set; }
        public int FloorGroupID { get; set; }
        public string FloorList { get; set; }
        public int Delay { get; set; }
    }

    /// <summary>
    /// A relay; Delay is the time in seconds of a temporary activation.
    /// </summary>
    public class Relay
    {
        public string PKDATA { get; set; }
        public string PrimaryName { get; set; }
        public string SecondaryName { get; set; }
        public int Delay { get; set; }
    }

    /// <summary>
    /// An input; Delay is the time in seconds of a temporary shunt.
    /// </summary>
    public class Input
    {
        public string PKDATA { get; set; }
        public string PrimaryName { get; set; }
        public string SecondaryName { get; set; }
        public int Delay { get; set; }
    }

    public class Output
    {
        public string PKDATA { get; set; }
        public string PrimaryName { get; set; }
        public string SecondaryName { get; set; }
    }

    public class Controller
    {
        public string PKDATA { get; set; }
        public string PrimaryName { get; set; }
        public string SecondaryName { get; set; }
    }
}
