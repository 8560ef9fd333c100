/*
 * Groups trading partners by type and sent files by send method into (key, count) pairs. Also runs
 * the patient claim history procedure through the shared raw-SQL mapper, resolves an entity's
 * mapped table name, and inserts sample send-log rows. The read methods catch every exception, log
 * it and return null, so null means failure while an empty list means no rows. The two insert
 * methods write through the shared context and commit at once with SaveChanges, and any failure
 * there reaches the caller.
 */
using System;
using Coravel;
using System.Data;
using System.Linq;
using Serilog;
using System.Linq.Dynamic.Core;
using System.Threading.Tasks;
using QlmLicenseLibNetStd;
using System.Collections.Generic;
using HIPAADashBoardLicensingStd;
using ReportBuilderTool.Services.Enums;
using Microsoft.Extensions.Configuration;
using Microsoft.EntityFrameworkCore;
using ReportBuilderTool.Data.Database.Objects;
using ReportBuilderTool.Data.Enums;
using ReportBuilderTool.Data.Models;
using ReportBuilderTool.Data.ViewModels;
using QlmLicenseLib;
using System.Linq.Expressions;

namespace ReportBuilderTool.Data.Queries
{
	public partial class HippaQuery : IHipaaQuery
    {
        public List<Tuple<string, int>> PartnersType()
        {
            try
            {
                // The first Select is translated to GROUP BY with COUNT, and the Tuple is built
                // from its rows. Each distinct Type, null included, yields one pair, in no set
                // order.
                return _dbContext.TradingPartners.AsNoTracking()
                    .GroupBy(p => p.Type)
                    .Select(g => new { g.Key, Count = g.Count() })
                    .Select(g => new Tuple<string, int>(g.Key, g.Count))
                    .ToList();
            }
            catch (Exception x)
            {
              Log.Logger.Error(x, "Error Generated From Service: {exFrom}. Could Not Retrieve Partners Type", typeof(HippaQuery).ToString());
                return null;
            }

         }      

   

        public List<Tuple<string, int>> MostCommonSendMethod()
        {
            try
            {
                // Returns every send method with its count, unsorted, not only the top one. The
                // caller picks the most common, for example by ordering on Item2.
                return SendLogDbContext.AsNoTracking()
                    .GroupBy(p => p.Sendmethod)
                    .Select(g => new { g.Key, Count = g.Count() })
                    .Select(g => new Tuple<string, int>(g.Key, g.Count))
                    .ToList();
            }
            catch (Exception x)
            {
                Log.Logger.Error(x, "Error Generated From Service: {exFrom}. Could Not Retrieve Most Common Send Method", typeof(HippaQuery).ToString());
                return null;
            }
         }


        public async Task<List<PatientData>> GetPatientClaimHistory(string id)
        {
            try
            {
                var sqlParams = new List<DBParam>();

                // The name must match the @Id placeholder in the command text below.
                sqlParams.Add(new DBParam { ParamName = "Id", ParamVal = id });

                string storeP = $"USP_PatientClaimHistoryFilter @Id";

                // Each result column fills the PatientData property of the same name, and
                // unmatched columns are dropped.
                var result = await GetChartViewData<PatientData>(storeP, sqlParams);

                if (result == null)
                    return null;

                return result.ToList<PatientData>();
               }
            catch (Exception x)
            {
                // Failures logged here include a missing procedure or a column whose type does not
                // fit its PatientData property.
                Log.Logger.Error(x, "Error Generated From Service: {exFrom}. Could Not Retrieve Patient Claim History", typeof(HippaQuery).ToString());
                return null;
            }
        }

        private string GetTableName(Type Table)
        {
            try
            {
                // FindEntityType returns null for a type outside the context model. The next line
                // then throws, and the catch turns that into a null result.
                var entityType = _dbContext.Model.FindEntityType(Table);
                return entityType.GetTableName();
            }
            catch (Exception x)
            {
                Log.Logger.Error(x, "Error Generated From Service: {exFrom}. Could Not Retrieve Patient Claim History", typeof(HippaQuery).ToString());
                return null;
            }
        }
        public void AddSendLogRecord()
        {
            // Both Id pieces and the file name are drawn separately from Next(1, 20), that is 1 to
            // 19, for example "TestNotify7*TestNotifyFile12". Repeated calls can therefore draw an
            // Id that is already stored.
            Random rnd = new Random();
            // SentDate and SentTime come from separate reads of the local clock, and the EDI
            // payload is a fixed literal.
            _dbContext.SendLogs.Add(new SendLog { Id = "TestNotify" + rnd.Next(1, 20) + "*" + "TestNotifyFile" + rnd.Next(1, 20), TradingPartner = "TestNotify", TransactionType = "834", Interchangeid = "327060204", SentDate = DateTime.Now.Date, SentTime = DateTime.Now.TimeOfDay, Filename = "TestingNotifyFile" + rnd.Next(1, 20), EdiString = "ISA*00*          *00*          *ZZ*HIPAASUITE     *ZZ*445314156      *200110*1210*^*00501*010121039*0*T*:~GS*HS*HIPAASUITE*445314156*20200110*1210*001000002*X*005010X279A1~ST*270*0001*005010X279A1~BHT*0022*13*BE9873FE-33C3-11EA-9400-9400317E1548*20200110*1210~HL*1**20*1~NM1*PR*2*DEPARTMENT OF HUMAN SERVICES*****FI*236003113~HL*2*1*21*1~NM1*1P*2*SAMPLE CARE PROVIDER INC*****SV*0017371750007~HL*3*2*22*0~TRN*1*BFF434E2-33C3-11EA-9400-9400317E1548*1521685400~NM1*IL*1******MI*999900003800~REF*EJ*CERT TC # 6~DTP*291*RD8*20190711-20190711~EQ*30~HL*4*1*21*1~NM1*1P*2*SAMPLE HOSPITAL*****XX*1881695146~REF*JD*0990000250001~HL*5*4*22*0~TRN*1*BFF65862-33C3-11EA-9400-9400317E1548*1521685400~NM1*IL*1******MI*999900001200~REF*EJ*CERT TC # 5~DTP*291*RD8*20190708-20190708~EQ*30~HL*6*4*22*0~TRN*1*BFF6F68B-33C3-11EA-9400-9400317E1548*1521685400~NM1*IL*1******MI*999900002006~REF*EJ*CERT TC # 4~DTP*291*RD8*20190708-20190708~EQ*30~HL*7*4*22*0~TRN*1*BFF76C32-33C3-11EA-9400-9400317E1548*1521685400~NM1*IL*1******MI*999900004600~REF*EJ*CERT TC # 7~DTP*291*RD8*20190708-20190708~EQ*30~HL*8*4*22*0~TRN*1*BFF7E1BB-33C3-11EA-9400-9400317E1548*1521685400~NM1*IL*1******MI*999900005300~REF*EJ*CERT TC # 8~DTP*291*RD8*20190630-20190730~EQ*30~SE*40*0001~GE*1*001000002~IEA*1*010121039~" });
            _dbContext.SaveChanges();
        }

        public void AddSendLogRecordWithError()
        {
            Random rnd = new Random();
            // This is the same row as AddSendLogRecord plus a non-empty ErrorMessage, so it is
            // counted when GetSendLogPeriodCount is called with errorsOnly.
            _dbContext.SendLogs.Add(new SendLog { Id = "TestNotify" + rnd.Next(1, 20) + "*" + "TestNotifyFile" + rnd.Next(1, 20), TradingPartner = "TestNotify", TransactionType = "834", Interchangeid = "327060204", SentDate = DateTime.Now.Date, SentTime = DateTime.Now.TimeOfDay, Filename = "TestingNotifyFile" + rnd.Next(1, 20), ErrorMessage = "Something went wrong", EdiString = "ISA*00*          *00*          *ZZ*HIPAASUITE     *ZZ*445314156      *200110*1210*^*00501*010121039*0*T*:~GS*HS*HIPAASUITE*445314156*20200110*1210*001000002*X*005010X279A1~ST*270*0001*005010X279A1~BHT*0022*13*BE9873FE-33C3-11EA-9400-9400317E1548*20200110*1210~HL*1**20*1~NM1*PR*2*DEPARTMENT OF HUMAN SERVICES*****FI*236003113~HL*2*1*21*1~NM1*1P*2*SAMPLE CARE PROVIDER INC*****SV*0017371750007~HL*3*2*22*0~TRN*1*BFF434E2-33C3-11EA-9400-9400317E1548*1521685400~NM1*IL*1******MI*999900003800~REF*EJ*CERT TC # 6~DTP*291*RD8*20190711-20190711~EQ*30~HL*4*1*21*1~NM1*1P*2*SAMPLE HOSPITAL*****XX*1881695146~REF*JD*0990000250001~HL*5*4*22*0~TRN*1*BFF65862-33C3-11EA-9400-9400317E1548*1521685400~NM1*IL*1******MI*999900001200~REF*EJ*CERT TC # 5~DTP*291*RD8*20190708-20190708~EQ*30~HL*6*4*22*0~TRN*1*BFF6F68B-33C3-11EA-9400-9400317E1548*1521685400~NM1*IL*1******MI*999900002006~REF*EJ*CERT TC # 4~DTP*291*RD8*20190708-20190708~EQ*30~HL*7*4*22*0~TRN*1*BFF76C32-33C3-11EA-9400-9400317E1548*1521685400~NM1*IL*1******MI*999900004600~REF*EJ*CERT TC # 7~DTP*291*RD8*20190708-20190708~EQ*30~HL*8*4*22*0~TRN*1*BFF7E1BB-33C3-11EA-9400-9400317E1548*1521685400~NM1*IL*1******MI*999900005300~REF*EJ*CERT TC # 8~DTP*291*RD8*20190630-20190730~EQ*30~SE*40*0001~GE*1*001000002~IEA*1*010121039~" });
            _dbContext.SaveChanges();
            
        }


    }
}
