/*
 * Keeps tab-separated code/description lookup tables in static memory, loaded from files whose
 * paths come from the descriptions of `LookupEnum` values. `ReadData` fills each table that is
 * still empty. `IntilizeData` parses one file and uses the path to pick the target table. The
 * procedure, diagnosis and revenue sets each have three views: a code-to-description dictionary, a
 * description-to-code pair list, and the raw lines. Search methods match substrings
 * case-insensitively; the OnEnter methods need an exact case-insensitive match. `UpdateLookupFile`
 * loads, merges, writes the file and then swaps in the new tables, all under the load lock.
 */
using Serilog;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ReportBuilderTool.Services.Enums;

namespace ReportBuilderTool.Services.LookUp
{
	public static class LookUp
	{
		/// <summary>
		/// Keyed by code. A code repeated in the file makes `Add` throw and stops that load
		/// partway.
		/// </summary>
		public static Dictionary<string, string> ProcedureCode { get; private set; } = new Dictionary<string, string>();
		/// <summary>
		/// Pairs are stored as (description, code) in file order, so one description can appear for
		/// several codes.
		/// </summary>
		public static List<KeyValuePair<string, string>> ProcedureDesc { get; private set; } = new List<KeyValuePair<string, string>>();
		public static Dictionary<string, string> DiagnosisCode { get; private set; } = new Dictionary<string, string>();
		public static List<KeyValuePair<string, string>> DiagnosisDesc { get; private set; } = new List<KeyValuePair<string, string>>();
		public static Dictionary<string, string> RevenueCode { get; private set; } = new Dictionary<string, string>();
		public static List<KeyValuePair<string, string>> RevenueDesc { get; private set; } = new List<KeyValuePair<string, string>>();
		public static Dictionary<string, string> AdjustmentReasonCodes { get; private set; } = new Dictionary<string, string>();
		public static Dictionary<string, string> ClaimPaymentAdjustmentReasonCodes { get; private set; } = new Dictionary<string, string>();
		public static Dictionary<string, string> ClaimStatusCodes { get; private set; } = new Dictionary<string, string>();
		/// <summary>
		/// Raw "code&lt;tab&gt;description" lines. `ReadData` reloads the procedure set when either
		/// this list or `ProcedureCode` is empty.
		/// </summary>
		public static List<string> Procedures { get; set; } = new List<string>();
		public static List<string> Diagnosis { get; set; } = new List<string>();
		public static List<string> Revenues { get; set; } = new List<string>();
		/// <summary>
		/// The same tab delimiter is used to split lines on load and to join them on save, so saved
		/// files read back in the same shape.
		/// </summary>
		public static readonly string LookupDelimiter = "\t";

		/// <summary>
		/// `lock` is reentrant on the same thread, so `UpdateLookupFile` can call `ReadData`, which
		/// calls `IntilizeData`, all taking this load lock without deadlock. The save lock only
		/// serializes file writes.
		/// </summary>
		private static object _lockLookupFileSave = new object();
		private static object _lockLookupFileMemoryLoad = new object();

		#region Get Data
		/// <summary>
		/// Each table is loaded at most once while it stays non-empty. Tables that are already
		/// filled keep their current contents, including any merged by `UpdateLookupFile`.
		/// </summary>
		public static void ReadData()
		{
			lock (_lockLookupFileMemoryLoad)
			{
				if (!ProcedureCode.Any() || !Procedures.Any())
					IntilizeData(EnumReader.GetEnumDescription(LookupEnum.ProcedureCodes));
				if (!DiagnosisCode.Any() || !Diagnosis.Any())
					IntilizeData(EnumReader.GetEnumDescription(LookupEnum.DiagnoseCodes));
				if (!RevenueCode.Any() || !Revenues.Any())
					IntilizeData(EnumReader.GetEnumDescription(LookupEnum.RevenueCodes));
				if (!AdjustmentReasonCodes.Any())
					IntilizeData(EnumReader.GetEnumDescription(LookupEnum.AdjustmentReasonCodes));
				if (!ClaimPaymentAdjustmentReasonCodes.Any())
					IntilizeData(EnumReader.GetEnumDescription(LookupEnum.ClaimPaymentAdjustmentReasonCode));
				if (!ClaimStatusCodes.Any())
					IntilizeData(EnumReader.GetEnumDescription(LookupEnum.ClaimStatusCodes));
			}
		}

		/// <summary>
		/// The target table is chosen by exact string equality between `path` and each enum
		/// description. A path matching none of them hits `break` on the first line and loads
		/// nothing.
		/// </summary>
		private static void IntilizeData(string path)
		{
			lock (_lockLookupFileMemoryLoad)
			{
				// A missing or unreadable file throws here. Nothing in this class catches it, so
				// it reaches the `ReadData` caller.
				var data = File.ReadAllLines(path);

				if (path == EnumReader.GetEnumDescription(LookupEnum.ProcedureCodes))
					Procedures = data.ToList();
				if (path == EnumReader.GetEnumDescription(LookupEnum.DiagnoseCodes))
					Diagnosis = data.ToList();
				if (path == EnumReader.GetEnumDescription(LookupEnum.RevenueCodes))
					Revenues = data.ToList();
				foreach (var item in data)
				{
					// For example, "A12\tKnee scan" splits into ["A12", "Knee scan"], and only the
					// first two fields are used. A line with no tab, including a blank line, gives
					// one element, so `lines[1]` throws.
					var lines = item.Split(LookupDelimiter, StringSplitOptions.None);
					if (path == EnumReader.GetEnumDescription(LookupEnum.ProcedureCodes))
					{
						// Both views are filled from the same line, so the dictionary and the pair
						// list stay the same length.
						ProcedureCode.Add(lines[0], lines[1]);
						ProcedureDesc.Add(new KeyValuePair<string, string>(lines[1], lines[0]));
					}
					else if (path == EnumReader.GetEnumDescription(LookupEnum.DiagnoseCodes))
					{
						DiagnosisCode.Add(lines[0], lines[1]);
						DiagnosisDesc.Add(new KeyValuePair<string, string>(lines[1], lines[0]));
					}
					else if (path == EnumReader.GetEnumDescription(LookupEnum.RevenueCodes))
					{
						RevenueCode.Add(lines[0], lines[1]);
						RevenueDesc.Add(new KeyValuePair<string, string>(lines[1], lines[0]));
					}
					else if (path == EnumReader.GetEnumDescription(LookupEnum.AdjustmentReasonCodes))
						AdjustmentReasonCodes.Add(lines[0], lines[1]);
					else if (path == EnumReader.GetEnumDescription(LookupEnum.ClaimPaymentAdjustmentReasonCode))
						ClaimPaymentAdjustmentReasonCodes.Add(lines[0], lines[1]);
					else if (path == EnumReader.GetEnumDescription(LookupEnum.ClaimStatusCodes))
						ClaimStatusCodes.Add(lines[0], lines[1]);
					else
						break;
				}
			}
		}
		#endregion

		#region Search

		public static List<string> SearchCodeProc(string text)
		{
			try
			{
				// Case-insensitive substring match on codes: "a1" matches "A12" and "XA1". A null
				// `text` throws inside the query, and the catch turns that into a null result.
				return ProcedureCode.Where(s => s.Key.ToLower().Contains(text.ToLower())).Select(r => r.Key).ToList();
			}
			catch (Exception ex)
			{
				// Every search logs the exception through Serilog with the class name as the
				// source and returns null, so callers must handle null as well as an empty list.
				Log.Logger.Error(ex, "Error Generated From Service: {exFrom}. Could Not Search Code Proc", typeof(LookUp).ToString());
				return null;
			}
		}

		public static List<string> SearchDescProc(string text)
		{
			try
			{
				// `Distinct` removes repeated descriptions that belong to different codes.
				return ProcedureDesc.Where(s => s.Key.ToLower().Contains(text.ToLower())).Select(r => r.Key).Distinct().ToList();
			}
			catch (Exception ex)
			{
				Log.Logger.Error(ex, "Error Generated From Service: {exFrom}. Could Not Search Desc Proc", typeof(LookUp).ToString());
				return null;
			}
		}


		public static List<string> SearchCodeDigno(string text)
		{
			try
			{
				return DiagnosisCode.Where(s => s.Key.ToLower().Contains(text.ToLower())).Select(r => r.Key).ToList();
			}
			catch (Exception ex)
			{
				Log.Logger.Error(ex, "Error Generated From Service: {exFrom}. Could Not Search Code Digno", typeof(LookUp).ToString());
				return null;
			}

		}

		public static List<string> SearchDescDigno(string text)
		{
			try
			{
				// Matches descriptions only. The codes behind the matching descriptions are not
				// returned.
				return DiagnosisDesc.Where(s => s.Key.ToLower().Contains(text.ToLower())).Select(r => r.Key).Distinct().ToList();
			}
			catch (Exception ex)
			{
				Log.Logger.Error(ex, "Error Generated From Service: {exFrom}. Could Not Search Desc Dig", typeof(LookUp).ToString());
				return null;
			}

		}


		public static List<string> SearchCodeReven(string text)
		{
			try
			{
				return RevenueCode.Where(s => s.Key.ToLower().Contains(text.ToLower())).Select(r => r.Key).ToList();
			}
			catch (Exception ex)
			{
				Log.Logger.Error(ex, "Error Generated From Service: {exFrom}. Could Not Search Code Reven", typeof(LookUp).ToString());
				return null;
			}

		}

		public static List<string> SearchDescReven(string text)
		{
			try
			{
				return RevenueDesc.Where(s => s.Key.ToLower().Contains(text.ToLower())).Select(r => r.Key).Distinct().ToList();
			}
			catch (Exception ex)
			{
				Log.Logger.Error(ex, "Error Generated From Service: {exFrom}. Could Not Search Desc Reven", typeof(LookUp).ToString());
				return null;
			}

		}

		public static List<string> SearchProcedure(string text)
		{
			try
			{
				// Matching whole raw lines finds hits in either the code or the description.
				// Ordering by line length puts shorter lines first, so "A1\tCut" comes before
				// "A12\tCut long".
				return Procedures.Where(s => s.ToLower().Contains(text.ToLower())).OrderBy(o => o.Length).ToList();
			}
			catch (Exception ex)
			{
				Log.Logger.Error(ex, "Error Generated From Service: {exFrom}. Could Not Search Procedure", typeof(LookUp).ToString());
				return null;
			}

		}
		public static List<string> SearchDiagnosis(string text)
		{
			try
			{
				return Diagnosis.Where(s => s.ToLower().Contains(text.ToLower())).OrderBy(o => o.Length).ToList();
			}
			catch (Exception ex)
			{
				Log.Logger.Error(ex, "Error Generated From Service: {exFrom}. Could Not Search Diagnosis", typeof(LookUp).ToString());
				return null;
			}

		}
		public static List<string> SearchRevenue(string text)
		{
			try
			{
				// Uses the raw line list, so after `UpdateLookupFile` the result order follows the
				// rebuilt list.
				return Revenues.Where(s => s.ToLower().Contains(text.ToLower())).OrderBy(o => o.Length).ToList();

			}
			catch (Exception ex)
			{
				Log.Logger.Error(ex, "Error Generated From Service: {exFrom}. Could Not Search Revenue", typeof(LookUp).ToString());
				return null;
			}

		}
		#endregion

		#region Search On Enter
		public static string SearchCodeProcOnEnter(string text)
		{
			try
			{
				// Scans the keys instead of indexing the dictionary, because the dictionary
				// compares keys case-sensitively. Returns the key in its stored casing, or null
				// when nothing matches.
				return ProcedureCode.Select(r => r.Key).FirstOrDefault(s => s.ToLower() == text.ToLower());

			}
			catch (Exception ex)
			{
				Log.Logger.Error(ex, "Error Generated From Service: {exFrom}. Could Not Search Code Proc On Enter", typeof(LookUp).ToString());
				return null;
			}

		}

		public static string SearchDescProcOnEnter(string text)
		{
			try
			{
				// When the same description occurs more than once, the value returned is the same
				// text either way.
				return ProcedureDesc.Select(r => r.Key).FirstOrDefault(s => s.ToLower() == text.ToLower());
			}
			catch (Exception ex)
			{
				Log.Logger.Error(ex, "Error Generated From Service: {exFrom}. Could Not Search Desc Proc On Enter", typeof(LookUp).ToString());
				return null;
			}

		}


		public static string SearchCodeDignoOnEnter(string text)
		{
			try
			{
				return DiagnosisCode.Select(r => r.Key).FirstOrDefault(s => s.ToLower() == text.ToLower());
			}
			catch (Exception ex)
			{
				Log.Logger.Error(ex, "Error Generated From Service: {exFrom}. Could Not Search Code Dignose On Enter", typeof(LookUp).ToString());
				return null;
			}

		}

		public static string SearchDescDignoOnEnter(string text)
		{
			try
			{
				return DiagnosisDesc.Select(r => r.Key).FirstOrDefault(s => s.ToLower() == text.ToLower());
			}
			catch (Exception ex)
			{
				Log.Logger.Error(ex, "Error Generated From Service: {exFrom}. Could Not Search Desc Dignose On Enter", typeof(LookUp).ToString());
				return null;
			}

		}


		public static string SearchCodeRevenOnEnter(string text)
		{
			try
			{
				return RevenueCode.Select(r => r.Key).FirstOrDefault(s => s.ToLower() == text.ToLower());

			}
			catch (Exception ex)
			{
				Log.Logger.Error(ex, "Error Generated From Service: {exFrom}. Could Not Search Code Reven On Enter", typeof(LookUp).ToString());
				return null;
			}

		}

		public static string SearchDescRevenOnEnter(string text)
		{
			try
			{
				return RevenueDesc.Select(r => r.Key).FirstOrDefault(s => s.ToLower() == text.ToLower());

			}
			catch (Exception ex)
			{
				Log.Logger.Error(ex, "Error Generated From Service: {exFrom}. Could Not Search Desc Reven On Enter", typeof(LookUp).ToString());
				return null;
			}

		}

		#endregion

		#region Update Lookup File
		/// <summary>
		/// Runs under the load lock, so searches that read the static tables are not blocked, but
		/// concurrent loads and updates are serialized. An enum value without a case does nothing.
		/// </summary>
		public static void UpdateLookupFile(LookupEnum lookupEnum, Dictionary<string, string> newLookup)
		{
			lock (_lockLookupFileMemoryLoad)
			{
			// Loading first makes the merge start from the file's contents instead of an empty
			// table, which would otherwise overwrite the file with only `newLookup`.
			ReadData();
			Dictionary<string, string> mergedLookup;
			switch (lookupEnum)
			{
				case LookupEnum.ProcedureCodes:
					mergedLookup = UpdateLookupDic(ProcedureCode, newLookup);
					// The file is written before the in-memory table is replaced. If the write
					// throws, memory keeps the old table.
					SaveLookupFile(lookupEnum, mergedLookup);
					ProcedureCode = mergedLookup;
					// The derived views are rebuilt from the merged dictionary, so their order
					// follows dictionary enumeration rather than the original file order.
					ProcedureDesc = mergedLookup.Select(d => new KeyValuePair<string, string>(d.Value, d.Key)).ToList();
					// Rebuilds lines in the same "code<tab>description" form that `IntilizeData`
					// reads.
					Procedures = mergedLookup.Select(d => d.Key + LookupDelimiter + d.Value).ToList();
					break;
				case LookupEnum.DiagnoseCodes:
					mergedLookup = UpdateLookupDic(DiagnosisCode, newLookup);
					SaveLookupFile(lookupEnum, mergedLookup);
					DiagnosisCode = mergedLookup;
					DiagnosisDesc = mergedLookup.Select(d => new KeyValuePair<string, string>(d.Value, d.Key)).ToList();
					Diagnosis = mergedLookup.Select(d => d.Key + LookupDelimiter + d.Value).ToList();
					break;
				case LookupEnum.RevenueCodes:
					mergedLookup = UpdateLookupDic(RevenueCode, newLookup);
					SaveLookupFile(lookupEnum, mergedLookup);
					RevenueCode = mergedLookup;
					RevenueDesc = mergedLookup.Select(d => new KeyValuePair<string, string>(d.Value, d.Key)).ToList();
					Revenues = mergedLookup.Select(d => d.Key + LookupDelimiter + d.Value).ToList();
					break;
				case LookupEnum.AdjustmentReasonCodes:
					mergedLookup = UpdateLookupDic(AdjustmentReasonCodes, newLookup);
					SaveLookupFile(lookupEnum, mergedLookup);
					AdjustmentReasonCodes = mergedLookup;
					break;
				case LookupEnum.ClaimPaymentAdjustmentReasonCode:
					mergedLookup = UpdateLookupDic(ClaimPaymentAdjustmentReasonCodes, newLookup);
					SaveLookupFile(lookupEnum, mergedLookup);
					ClaimPaymentAdjustmentReasonCodes = mergedLookup;
					break;
				case LookupEnum.ClaimStatusCodes:
					mergedLookup = UpdateLookupDic(ClaimStatusCodes, newLookup);
					SaveLookupFile(lookupEnum, mergedLookup);
					ClaimStatusCodes = mergedLookup;
					break;
			}
			}
		}

		/// <summary>
		/// Works on a copy and returns it, leaving both inputs unchanged. New values win on key
		/// clashes: main {A:x} plus new {A:y, B:z} gives {A:y, B:z}.
		/// </summary>
		public static Dictionary<string, string> UpdateLookupDic(Dictionary<string, string> mainLookup, Dictionary<string, string> newLookup)
		{
			var clonedMainLookup = new Dictionary<string, string>(mainLookup);
			foreach (KeyValuePair<string, string> item in newLookup)
			{
				var success = clonedMainLookup.TryAdd(item.Key, item.Value);
				if (!success)
				{
					// Removing and re-adding replaces the old description with the new one for an
					// existing code.
					clonedMainLookup.Remove(item.Key);
					clonedMainLookup.TryAdd(item.Key, item.Value);
				}
			}
			return clonedMainLookup;
		}

		public static void SaveLookupFile(LookupEnum lookupEnum, Dictionary<string, string> newLookup)
		{
			// Entries are joined with `Environment.NewLine` and no trailing newline, so
			// `ReadAllLines` yields exactly one line per entry. The string is built outside the
			// lock, so only the write itself is serialized.
			var str = string.Join(Environment.NewLine, newLookup.Select(d => d.Key + LookupDelimiter + d.Value));
			lock (_lockLookupFileSave)
			{
				// `WriteAllText` replaces the whole file at the enum's path with the merged table.
				File.WriteAllText(EnumReader.GetEnumDescription(lookupEnum), str);
			}
		}
		#endregion

	}
}
