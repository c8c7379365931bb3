namespace CalraNia.Sdk.Samples.AdvancedLiveVideo
{
    /// <summary>
    /// The kinds of recorder the sample can add.
    /// </summary>
    public enum UnitType
    {
        Intellex,
        VideoEdgeNvr
    }

    /// <summary>
    /// What the add dialogs collect about a recorder: its kind, address, credentials and ports,
    /// used to create the recorder and to build its cameras' stream URIs.
    /// </summary>
    public class UnitInfo
    {
        public UnitInfo(UnitType model, string address)
        {
            this.Model = model;
            this.Address = address;
        }

        public UnitInfo(UnitType model, string address, string userName, string password)
            : this(model, address)
        {
            this.UserName = userName;
            this.Password = password;
        }

        public UnitType Model { get; private set; }

        public string Address { get; private set; }

        public string UserName { get; private set; }

        public string Password { get; private set; }

        public int AdminPort { get; set; }

        public int MediaPort { get; set; }

        public int EventPort { get; set; }
    }
}
