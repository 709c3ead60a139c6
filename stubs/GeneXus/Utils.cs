// Stand-in for the GeneXus runtime: string, number and date helpers. Dates are day first
// (dd/mm/yy or dd/mm/yyyy); an empty date is DateTime.MinValue.
using System;
using System.Globalization;
using GeneXus.Application;

namespace GeneXus.Utils
{
	public static class StringUtil
	{
		public static string Trim( string s ) { return (s ?? "").Trim(); }
		public static string RTrim( string s ) { return (s ?? "").TrimEnd(); }
		public static string LTrim( string s ) { return (s ?? "").TrimStart(); }
		public static int Len( string s ) { return (s ?? "").Length; }
		public static string NewLine( ) { return "\r\n"; }
		public static string PadL( string s, int len, string pad ) { return (s ?? "").PadLeft(len, pad[0]); }
		/// <summary>The number right-aligned in len characters with dec decimals.</summary>
		public static string Str( decimal value, int len, int dec )
		{
			return Math.Round(value, dec).ToString("F" + dec, CultureInfo.InvariantCulture).PadLeft(len);
		}
		public static string LTrimStr( decimal value, int len, int dec ) { return Str(value, len, dec).TrimStart(); }
		public static string NToC( decimal value, int len, int dec, string decSep, string thousandSep )
		{
			return Str(value, len, dec).Replace(".", decSep);
		}
		/// <summary>Puts the parameters in place of the format's %1 to %9, in one pass, so a %n inside a parameter stays.</summary>
		public static string Format( string fmt, string p1, string p2, string p3, string p4, string p5, string p6, string p7, string p8, string p9 )
		{
			string[] p = { p1, p2, p3, p4, p5, p6, p7, p8, p9 };
			return System.Text.RegularExpressions.Regex.Replace(fmt, "%[1-9]", m => p[m.Value[1] - '1'] ?? "");
		}
		public static string StringReplace( string s, string from, string to ) { return (s ?? "").Replace(from, to ?? ""); }
		/// <summary>The 1-based position of sub in s from start, or 0.</summary>
		public static int StringSearch( string s, string sub, int start ) { return (s ?? "").IndexOf(sub, start - 1, StringComparison.Ordinal) + 1; }
		public static int StrCmp( string a, string b ) { return Math.Sign(string.CompareOrdinal(RTrim(a), RTrim(b))); }
		public static string BoolToStr( bool b ) { return b ? "true" : "false"; }
		public static bool StrToBool( string s ) { s = Trim(s).ToLowerInvariant(); return s == "true" || s == "1"; }
	}

	public static class DateTimeUtil
	{
		public static DateTime Now( IGxContext context ) { DateTime n = DateTime.Now; return n.AddTicks(-(n.Ticks % TimeSpan.TicksPerSecond)); }
		public static DateTime Today( IGxContext context ) { return DateTime.Today; }
		public static int Year( DateTime d ) { return d.Year; }
		public static int Month( DateTime d ) { return d.Month; }
		public static int Day( DateTime d ) { return d.Day; }
		public static int Hour( DateTime d ) { return d.Hour; }
		public static int Minute( DateTime d ) { return d.Minute; }
		/// <summary>Keeps the time of day on the empty date.</summary>
		public static DateTime ResetDate( DateTime d ) { return DateTime.MinValue + d.TimeOfDay; }
	}

	public class LocalUtil
	{
		static readonly string[] Formats = { "dd/MM/yyyy", "dd/MM/yy", "dd/MM/yyyy HH:mm", "dd/MM/yyyy HH:mm:ss", "dd/MM/yy HH:mm", "dd/MM/yy HH:mm:ss", "yyyy-MM-dd", "HH:mm", "HH:mm:ss" };

		/// <summary>Date pictures such as "99/99/99 99:99" and "99/99/9999"; an empty date gives "".</summary>
		public string Format( DateTime value, string picture )
		{
			if ( value == DateTime.MinValue ) return "";
			string fmt = "";
			foreach ( string part in picture.Split(' ') )
				fmt += (fmt == "" ? "" : " ") + (part.Contains("/") ? (part.Length == 8 ? "dd/MM/yy" : "dd/MM/yyyy") : (part.Length == 5 ? "HH:mm" : "HH:mm:ss"));
			return value.ToString(fmt, CultureInfo.InvariantCulture);
		}

		/// <summary>Numeric pictures: Z is a digit shown as a blank when leading, 9 always a digit.</summary>
		public string Format( decimal value, string picture )
		{
			string s = Math.Round(value).ToString(CultureInfo.InvariantCulture).PadLeft(picture.Split('9').Length - 1, '0');
			return s.Length > picture.Length ? new string('*', picture.Length) : s.PadLeft(picture.Length);
		}

		public DateTime YMDHMSToT( int y, int m, int d, int h, int mi, int s )
		{
			try { return new DateTime(y, m, d, h, mi, s); } catch ( ArgumentException ) { return DateTime.MinValue; }
		}

		public string TToC( DateTime value, int dateLen, int timeLen, int ampm, int dateFmt, string dateSep, string timeSep, string sep )
		{
			return Format(value, (dateLen == 8 ? "99/99/99" : "99/99/9999") + " " + (timeLen == 5 ? "99:99" : "99:99:99"));
		}

		public string DToC( DateTime value, int dateFmt, string sep ) { return Format(value, "99/99/9999"); }

		DateTime Parse( string s, out bool ok )
		{
			ok = DateTime.TryParseExact((s ?? "").Trim(), Formats, CultureInfo.InvariantCulture, DateTimeStyles.NoCurrentDateDefault, out DateTime d);
			return ok ? d : DateTime.MinValue;
		}

		public DateTime CToD( string s, int dateFmt ) { return Parse(s, out bool ok).Date; }
		public DateTime CToT( string s ) { return Parse(s, out bool ok); }
		/// <summary>1 when s is empty or a valid date; else 0.</summary>
		public int VCDate( string s, int dateFmt )
		{
			Parse(s, out bool ok);
			return ((ok && ! s.Contains(":")) || StringUtil.Trim(s) == "") ? 1 : 0;
		}
		/// <summary>1 when s is empty or a valid date, time or date and time; else 0.</summary>
		public int VCDateTime( string s, int dateFmt )
		{
			Parse(s, out bool ok);
			return (ok || StringUtil.Trim(s) == "") ? 1 : 0;
		}
		public decimal CToN( string s, string decSep, string thousandSep )
		{
			decimal.TryParse(StringUtil.Trim(s).Replace(thousandSep, "").Replace(decSep, "."), NumberStyles.Number, CultureInfo.InvariantCulture, out decimal v);
			return v;
		}
	}
}
