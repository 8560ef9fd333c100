namespace EDI_Exchange.Classes
{
    /// <summary>Reads the exchange's trading-partner records.</summary>
    public class SqlToArrayExchange
    {
        public bool OpenConnection(bool showMessage) => true;

        public void CloseConnection()
        {
        }

        /// <summary>The partner whose ID is the file's ISA06 sender ID; null when none.</summary>
        public TradingPartnerUtility ReadTradingPartnerSQLEx(string isaID, string isaQualifier, string gsID) =>
            TradingPartner.Find(isaID);

        public TradingPartnerUtility ReadTradingPartnerUtilitySQLObject(string tradingPartnerID) =>
            TradingPartner.Find(tradingPartnerID);
    }
}
