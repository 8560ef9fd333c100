/*
 * Abstract base for writers that put 837 claim data into a spreadsheet. It holds name-to-int field
 * maps, a record count, claim counters and a service-line start row for subclasses to use.
 * Subclasses supply opening, row writing, cell writing, saving and closing.
 */
using System;
using System.Collections.Generic;
using HIPAAClaimEntry.Classes;
using HIPAAUtilities;

namespace HIPAAClaimMaster.Classes
{
    public abstract partial class Spreadsheet837
    {
        #region Definitions
        /// <summary>
        /// Neither map is filled or read in this class, so subclasses own their contents.
        /// </summary>
        protected Dictionary<string, int> _dictTableFields;
        protected Dictionary<string, int> _dictHeaderFields;
        protected int _recordCount;

        /// <summary>
        /// Both counters start at zero and are exposed read-write through the properties below, so
        /// callers can reset them.
        /// </summary>
        int _no_of_claim = 0;
        int _claimDetails_datarows = 0;
        protected int _serviceLineStartRowIndex;
        #endregion

        #region  Properties

        public int _countNoOfClaim
        {
            get { return _no_of_claim; }
            set { _no_of_claim = value; }
        }
        public int _claimDetailsDatarows
        {
            get { return _claimDetails_datarows; }
            set { _claimDetails_datarows = value; }
        }
        #endregion

        private DictionariesEntry obj = new DictionariesEntry();


        protected Spreadsheet837()
        {

            // The record count starts at zero for each new writer.
            _recordCount = 0;
        }



        public abstract void WriteLine(DynamicArrayNamespace.DynamicArray memberItem, int row, string transactionType);
        public abstract void Close();
        public abstract bool Save(string shortFileName, string excelFileName);



        public abstract void Open(string excelFileName);
        protected abstract void WriteInHeaderCell(string columnName, string value);
        protected abstract void WriteInTableCell(string columnName, string value);

        protected static Dictionary<string, float> FillTableFieldsWidth(float koef = 1)
        {
            var result = new Dictionary<string, float>();

            return result;
        }

        protected static Dictionary<string, float> FillHeaderFieldsWidth(float koef = 4)
        {
            var result = new Dictionary<string, float>();

            return result;
        }

        /// <summary>
        /// Returns the input unchanged when it does not parse. Otherwise "hh" gives a 12-hour clock
        /// with no AM/PM marker, so 14:05 becomes 02:05.
        /// </summary>
        private string ExtractTime(string dateTimeString)
        {
            if (DateTime.TryParse(dateTimeString, out DateTime dateTime))
            {
                return dateTime.ToString("hh:mm");
            }
            else
            {
                return dateTimeString;
            }
        }
    }
}
