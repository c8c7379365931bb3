/*
 * Builds an ADO.NET table of user cards in which every field is a string column, so a set of
 * UserCard objects can be passed on as a DataSet. The constructor fixes the schema through
 * AddColumn, Add copies one UserCard into a new row by column name, and GetDataSetUCC attaches the
 * table to the set and returns it. The set holds the table object itself, so rows added after
 * GetDataSetUCC still appear in the returned set.
 */
using System;
using System.Data;

namespace Pelreria.Data.Provider.Base
{
    public class UserCardCollection
    {

        /// <summary>
        /// The DataSet and table names become element names when the set is written as XML, so
        /// renaming them changes that output.
        /// </summary>
        private DataSet _dataSetUCC = new DataSet("UserCardCollection");
        private DataTable _dataTable = new DataTable("UserCards");

        /// <summary>
        /// Declares the schema once per instance. Each name must be unique, because Columns.Add
        /// throws DuplicateNameException on a repeat, and every column that Add writes must appear
        /// here. Five numbered slots repeat card number, display number, end dates, trace and
        /// state, next to ten CardInfo columns and unnumbered CardNumber, UsingEndDate, EndDate,
        /// CardState and Trace columns.
        /// </summary>
        public UserCardCollection()
        {
            // Columns are added in this order, which is the column order seen by anything that
            // reads the table by position or writes it out.
            AddColumn("System.String", "PKDATA");
            AddColumn("System.String", "UserName");
            AddColumn("System.String", "CardNumber");
            AddColumn("System.String", "CardNumber1");
            AddColumn("System.String", "CardNumber2");
            AddColumn("System.String", "CardNumber3");
            AddColumn("System.String", "CardNumber4");
            AddColumn("System.String", "CardNumber5");
            AddColumn("System.String", "DisplayCardNumber1");
            AddColumn("System.String", "DisplayCardNumber2");
            AddColumn("System.String", "DisplayCardNumber3");
            AddColumn("System.String", "DisplayCardNumber4");
            AddColumn("System.String", "DisplayCardNumber5");
            AddColumn("System.String", "UsingEndDate1");
            AddColumn("System.String", "UsingEndDate2");
            AddColumn("System.String", "UsingEndDate3");
            AddColumn("System.String", "UsingEndDate4");
            AddColumn("System.String", "UsingEndDate5");
            AddColumn("System.String", "EndDate1");
            AddColumn("System.String", "EndDate2");
            AddColumn("System.String", "EndDate3");
            AddColumn("System.String", "EndDate4");
            AddColumn("System.String", "EndDate5");
            AddColumn("System.String", "Trace1");
            AddColumn("System.String", "Trace2");
            AddColumn("System.String", "Trace3");
            AddColumn("System.String", "Trace4");
            AddColumn("System.String", "Trace5");
            AddColumn("System.String", "CardState1");
            AddColumn("System.String", "CardState2");
            AddColumn("System.String", "CardState3");
            AddColumn("System.String", "CardState4");
            AddColumn("System.String", "CardState5");
            AddColumn("System.String", "CardInfo1");
            AddColumn("System.String", "CardInfo2");
            AddColumn("System.String", "CardInfo3");
            AddColumn("System.String", "CardInfo4");
            AddColumn("System.String", "CardInfo5");
            AddColumn("System.String", "CardInfo6");
            AddColumn("System.String", "CardInfo7");
            AddColumn("System.String", "CardInfo8");
            AddColumn("System.String", "CardInfo9");
            AddColumn("System.String", "CardInfo10");
            AddColumn("System.String", "StartDate");
            AddColumn("System.String", "UsingEndDate");
            AddColumn("System.String", "EndDate");
            AddColumn("System.String", "ExtendedDelay");
            AddColumn("System.String", "CardState");
            AddColumn("System.String", "Trace");
            AddColumn("System.String", "SupervisorLevel");
            AddColumn("System.String", "WaitForKeyPad");
            AddColumn("System.String", "Nip");
            AddColumn("System.String", "Comment");
            AddColumn("System.String", "CardAccessGroup");
            AddColumn("System.String", "CardType");
            AddColumn("System.String", "CardFilter");
            AddColumn("System.String", "Badging");
            AddColumn("System.String", "CreationDate");
            AddColumn("System.String", "PriviledgeOperation");
            AddColumn("System.String", "LastModificationDate");
            AddColumn("System.String", "ModificationCount");
            AddColumn("System.String", "DisablePassback");
            AddColumn("System.String", "DeleteOnExpired");
            AddColumn("System.String", "AccessLevel");
            AddColumn("System.String", "BadgeCredentialState");
            AddColumn("System.String", "BadgeCanBeRequested");
            AddColumn("System.String", "BadgeNeedToBeActivate");
            AddColumn("System.String", "BadgeRequest");
            AddColumn("System.String", "BadgeActivate");
        }

        /// <summary>
        /// Copies one card into a row created by NewRow, which already carries this table's schema.
        /// The row joins the table only at Rows.Add, so a throw from any assignment leaves the
        /// table unchanged.
        /// </summary>
        public void Add(UserCard usercard)
        {
            DataRow row = this._dataTable.NewRow();

            // Columns are addressed by name, so the assignment order need not match the
            // declaration order. ExtendedDelay, for example, is set after CardState here but
            // declared before it. A name with no matching column makes the indexer throw.
            row["PKDATA"] = usercard.PKDATA; 
            row["UserName"] = usercard.UserName; 
            row["CardNumber"] = usercard.CardNumber; 
            row["CardNumber1"] = usercard.CardNumber1; 
            row["CardNumber2"] = usercard.CardNumber2; 
            row["CardNumber3"] = usercard.CardNumber3; 
            row["CardNumber4"] = usercard.CardNumber4; 
            row["CardNumber5"] = usercard.CardNumber5; 
            row["DisplayCardNumber1"] = usercard.DisplayCardNumber1;
            row["DisplayCardNumber2"] = usercard.DisplayCardNumber2;
            row["DisplayCardNumber3"] = usercard.DisplayCardNumber3;
            row["DisplayCardNumber4"] = usercard.DisplayCardNumber4;
            row["DisplayCardNumber5"] = usercard.DisplayCardNumber5;
            row["UsingEndDate1"] = usercard.UsingEndDate1; 
            row["UsingEndDate2"] = usercard.UsingEndDate2; 
            row["UsingEndDate3"] = usercard.UsingEndDate3; 
            row["UsingEndDate4"] = usercard.UsingEndDate4; 
            row["UsingEndDate5"] = usercard.UsingEndDate5; 
            row["EndDate1"] = usercard.EndDate1; 
            row["EndDate2"] = usercard.EndDate2; 
            row["EndDate3"] = usercard.EndDate3; 
            row["EndDate4"] = usercard.EndDate4; 
            row["EndDate5"] = usercard.EndDate5; 
            row["Trace1"] = usercard.Trace1; 
            row["Trace2"] = usercard.Trace2; 
            row["Trace3"] = usercard.Trace3; 
            row["Trace4"] = usercard.Trace4; 
            row["Trace5"] = usercard.Trace5; 
            row["CardState1"] = usercard.CardState1; 
            row["CardState2"] = usercard.CardState2; 
            row["CardState3"] = usercard.CardState3; 
            row["CardState4"] = usercard.CardState4; 
            row["CardState5"] = usercard.CardState5;
            row["CardInfo1"] = usercard.CardInfo1; 
            row["CardInfo2"] = usercard.CardInfo2; 
            row["CardInfo3"] = usercard.CardInfo3; 
            row["CardInfo4"] = usercard.CardInfo4; 
            row["CardInfo5"] = usercard.CardInfo5; 
            row["CardInfo6"] = usercard.CardInfo6; 
            row["CardInfo7"] = usercard.CardInfo7; 
            row["CardInfo8"] = usercard.CardInfo8; 
            row["CardInfo9"] = usercard.CardInfo9; 
            row["CardInfo10"] = usercard.CardInfo10; 
            row["StartDate"] = usercard.StartDate; 
            row["UsingEndDate"] = usercard.UsingEndDate; 
            row["EndDate"] = usercard.EndDate; 
            row["CardState"] = usercard.CardState; 
            row["Trace"] = usercard.Trace;
            row["SupervisorLevel"] = usercard.SupervisorLevel; 
            // The column is named WaitForKeyPad while the source property is WaitForKeypad. Only
            // the column name has to match the constructor.
            row["WaitForKeyPad"] = usercard.WaitForKeypad; 
            row["ExtendedDelay"] = usercard.ExtendedDelay; 
            row["Nip"] = usercard.Nip; 
            row["Comment"] = usercard.Comment;
            row["CardAccessGroup"] = usercard.CardAccessGroup;
            row["CardType"] = usercard.CardType; 
            row["CardFilter"] = usercard.CardFilter; 
            row["Badging"] = usercard.Badging; 
            row["CreationDate"] = usercard.CreationDate; 
            row["PriviledgeOperation"] = usercard.PriviledgeOperation; 
            row["LastModificationDate"] = usercard.LastModificationDate; 
            row["ModificationCount"] = usercard.ModificationCount; 
            row["DisablePassback"] = usercard.DisablePassback; 
            row["DeleteOnExpired"] = usercard.DeleteOnExpired;
            row["AccessLevel"] = usercard.AccessLevel; 
            row["BadgeCredentialState"] = usercard.BadgeCredentialState; 
            row["BadgeCanBeRequested"] = usercard.BadgeCanBeRequested; 
            row["BadgeNeedToBeActivate"] = usercard.BadgeNeedToBeActivate; 
            row["BadgeRequest"] = usercard.BadgeRequest; 
            row["BadgeActivate"] = usercard.BadgeActivate;
            // No primary key or constraint is declared on the table, so Rows.Add performs no
            // uniqueness check, and a repeated PKDATA adds a second row.
            this._dataTable.Rows.Add(row);
        }

        /// <summary>
        /// A DataTable can belong to only one DataSet, and adding it to the same set again throws,
        /// so call this once per instance.
        /// </summary>
        public DataSet GetDataSetUCC()
        {
            this._dataSetUCC.Tables.Add(_dataTable);

            return this._dataSetUCC;
        }

        /// <summary>
        /// Resolves the type from its name with Type.GetType, so strType must be a name that method
        /// can find, such as the System.String used for every column here. The new column is
        /// appended to the end of the table's column list.
        /// </summary>
        private void AddColumn(string strType, string ColumnName)
        {
            DataColumn dataColumnVar = new DataColumn();
            dataColumnVar.DataType = System.Type.GetType(strType);
            dataColumnVar.ColumnName = ColumnName;
            this._dataTable.Columns.Add(dataColumnVar);
        }
    }
}
