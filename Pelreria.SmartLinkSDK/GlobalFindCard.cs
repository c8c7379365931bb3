/*
 * Plain data holder for a card record: its key, number, state and info fields, together with the
 * user name, account and description. GlobalFindCards lists such records, either built from a
 * SmartLinkDataTable or starting empty.
 */
namespace Pelreria.SmartLinkSDK
{
    public class GlobalFindCard
    {
        public int PKData { get; set; }
        public string CardNumber { get; set; }
        public string UserName { get; set; }
        public string CardState { get; set; }
        public int AccountID { get; set; }
        public string Description { get; set; }
        public string CardInfoField { get; set; }
        public string CardInfo { get; set; }
    }

    public class GlobalFindCards : ListComponent<GlobalFindCard>
    {
        public GlobalFindCards() : base() { }

        public GlobalFindCards(SmartLinkDataTable table) : base(table) { }
    }
}
