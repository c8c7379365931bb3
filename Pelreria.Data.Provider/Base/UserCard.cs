/*
 * Carries one card holder between callers and Service, which reads every property by reflection to
 * build the card row it sends. Each property name, upper-cased, becomes the field key, so a
 * property's name is part of what the server receives: renaming one changes the field sent. A null
 * property goes out as the SDK's not-set value, so a caller fills only the fields it means to set.
 */
namespace Pelreria.Data.Provider.Base
{
    /// <summary>
    /// One card holder as the SmartLink card commands name its fields; every value is kept as the
    /// text the server sends or expects.
    /// </summary>
    public class UserCard
    {
        /// <summary>
        /// PKDATA is the only property left out of the card row. Service sends it as a separate id
        /// argument, or as the SAVEASCARDID or DELETECARDID value, and parses it as an int where
        /// DataService needs one.
        /// </summary>
        public string PKDATA { get; set; }
        /// <summary>
        /// Every property here must stay a string, because Service casts each value to string while
        /// building the row. A property of another type would make that cast throw.
        /// </summary>
        public string UserName { get; set; }
        public string CardNumber { get; set; }
        /// <summary>
        /// The numbered groups (card number, display number, using end date, end date, trace, card
        /// state) each run 1 to 5, and CardInfo runs 1 to 10. Each becomes its own key, such as
        /// CARDNUMBER3 or CARDINFO10.
        /// </summary>
        public string CardNumber1 { get; set; }
        public string CardNumber2 { get; set; }
        public string CardNumber3 { get; set; }
        public string CardNumber4 { get; set; }
        public string CardNumber5 { get; set; }
        public string DisplayCardNumber1 { get; set; }
        public string DisplayCardNumber2 { get; set; }
        public string DisplayCardNumber3 { get; set; }
        public string DisplayCardNumber4 { get; set; }
        public string DisplayCardNumber5 { get; set; }
        public string UsingEndDate1 { get; set; }
        public string UsingEndDate2 { get; set; }
        public string UsingEndDate3 { get; set; }
        public string UsingEndDate4 { get; set; }
        public string UsingEndDate5 { get; set; }
        public string EndDate1 { get; set; }
        public string EndDate2 { get; set; }
        public string EndDate3 { get; set; }
        public string EndDate4 { get; set; }
        public string EndDate5 { get; set; }
        public string Trace1 { get; set; }
        public string Trace2 { get; set; }
        public string Trace3 { get; set; }
        public string Trace4 { get; set; }
        public string Trace5 { get; set; }
        public string CardState1 { get; set; }
        public string CardState2 { get; set; }
        public string CardState3 { get; set; }
        public string CardState4 { get; set; }
        public string CardState5 { get; set; }
        public string CardInfo1 { get; set; }
        public string CardInfo2 { get; set; }
        public string CardInfo3 { get; set; }
        public string CardInfo4 { get; set; }
        public string CardInfo5 { get; set; }
        public string CardInfo6 { get; set; }
        public string CardInfo7 { get; set; }
        public string CardInfo8 { get; set; }
        public string CardInfo9 { get; set; }
        public string CardInfo10 { get; set; }
        public string StartDate { get; set; }
        public string UsingEndDate { get; set; }
        public string EndDate { get; set; }
        public string CardState { get; set; }
        public string Trace { get; set; }
        public string SupervisorLevel { get; set; }
        public string WaitForKeypad { get; set; }
        public string ExtendedDelay { get; set; }
        public string Nip { get; set; }
        public string Comment { get; set; }
        public string CardAccessGroup { get; set; }
        public string CardType { get; set; }
        public string CardFilter { get; set; }
        public string Badging { get; set; }
        public string CreationDate { get; set; }
        /// <summary>
        /// Kept as spelled: its key is sent as PRIVILEDGEOPERATION.
        /// </summary>
        public string PriviledgeOperation { get; set; }
        public string LastModificationDate { get; set; }
        public string ModificationCount { get; set; }
        public string DisablePassback { get; set; }
        public string DeleteOnExpired { get; set; }
        public string AccessLevel { get; set; }
        public string BadgeCredentialState { get; set; }
        public string BadgeCanBeRequested { get; set; }
        public string BadgeNeedToBeActivate { get; set; }
        public string BadgeRequest { get; set; }
        public string BadgeActivate { get; set; }
    }
}
