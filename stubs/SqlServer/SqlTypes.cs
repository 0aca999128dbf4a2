// Stand-in for SQL Server: SQL Server's data types and conversions, and the SQLite functions and
// collation that give the SQLite engine SQL Server's behaviour (case-insensitive text that ignores
// trailing spaces, CONVERT/CAST, date styles, LEN, PATINDEX, ISNUMERIC, ...).
// Values inside SQLite: text as TEXT, whole numbers as INTEGER, float as REAL, datetime and date as
// TEXT "yyyy-MM-dd HH:mm:ss.fff" (sortable), binary as BLOB.
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn;

enum TT { Unknown, NVarChar, VarChar, Int, BigInt, SmallInt, TinyInt, Float, Decimal, Money, Bit, DateTime, Date, VarBinary, Image }

readonly record struct SType(TT Kind, int Len = 0, int Prec = 0, int Scale = 0)
{
    public static readonly SType Unknown = new(TT.Unknown);
    public static readonly SType NVarChar = new(TT.NVarChar, 4000);
    public static readonly SType Int = new(TT.Int);
    public static readonly SType BigInt = new(TT.BigInt);
    public static readonly SType Float = new(TT.Float);
    public static readonly SType DateTime = new(TT.DateTime);
    public static readonly SType Bit = new(TT.Bit);

    public bool IsText => Kind is TT.NVarChar or TT.VarChar;
    public bool IsWhole => Kind is TT.Int or TT.BigInt or TT.SmallInt or TT.TinyInt or TT.Bit;
    public bool IsNumber => IsWhole || Kind is TT.Float or TT.Decimal or TT.Money;
    public bool IsDate => Kind is TT.DateTime or TT.Date;
    public bool IsBinary => Kind is TT.VarBinary or TT.Image;

    /// <summary>The type as SQL Server writes it, also used as the column's declared type in SQLite.</summary>
    public string Decl => Kind switch
    {
        // SQLite takes only numbers in a declared type: MAX is kept as 2147483647
        TT.NVarChar => Len < 0 ? "NVARCHAR(2147483647)" : $"NVARCHAR({Len})",
        TT.VarChar => Len < 0 ? "VARCHAR(2147483647)" : $"VARCHAR({Len})",
        TT.Decimal => $"DECIMAL({Prec},{Scale})",
        TT.VarBinary => Len < 0 ? "VARBINARY(2147483647)" : $"VARBINARY({Len})",
        TT.Unknown => "",
        _ => Kind.ToString().ToUpperInvariant(),
    };

    public string Name => Kind switch
    {
        TT.NVarChar => "nvarchar", TT.VarChar => "varchar", TT.Int => "int", TT.BigInt => "bigint",
        TT.SmallInt => "smallint", TT.TinyInt => "tinyint", TT.Float => "float", TT.Decimal => "numeric",
        TT.Money => "money", TT.Bit => "bit", TT.DateTime => "datetime", TT.Date => "date",
        TT.VarBinary => "varbinary", TT.Image => "image", _ => "sql_variant",
    };

    /// <summary>Reads a declared type as SQLite keeps it (the Decl text, or any SQL Server type text).</summary>
    public static SType Parse(string decl)
    {
        if (string.IsNullOrWhiteSpace(decl)) return Unknown;
        var m = Regex.Match(decl.Replace("[", "").Replace("]", ""), @"^\s*(\w+)\s*(?:\(\s*(\w+)\s*(?:,\s*(\d+)\s*)?\))?", RegexOptions.IgnoreCase);
        if (!m.Success) return Unknown;
        string n = m.Groups[1].Value.ToLowerInvariant();
        string a = m.Groups[2].Value;
        int len = a.Length == 0 ? 0 : a.Equals("max", StringComparison.OrdinalIgnoreCase) ? -1 : int.Parse(a);
        // A size above 8000 is taken as MAX here, where SQL Server rejects such a size with an
        // error (as it also does for nvarchar above 4000).
        if (len > 8000) len = -1;
        int scale = m.Groups[3].Success && m.Groups[3].Value.Length > 0 ? int.Parse(m.Groups[3].Value) : 0;
        // datetime2, datetimeoffset and smalldatetime all become datetime here, and time becomes
        // text. Their precision, offset and reported type name therefore differ from SQL Server's.
        return n switch
        {
            "nvarchar" or "nchar" or "ntext" or "sysname" or "xml" or "uniqueidentifier" => new SType(TT.NVarChar, n == "ntext" ? -1 : len == 0 ? (n == "nchar" ? 1 : 4000) : len),
            "varchar" or "char" or "text" => new SType(TT.VarChar, n == "text" ? -1 : len == 0 ? (n == "char" ? 1 : 8000) : len),
            "int" or "integer" => Int,
            "bigint" => BigInt,
            "smallint" => new SType(TT.SmallInt),
            "tinyint" => new SType(TT.TinyInt),
            "float" or "real" or "double" => Float,
            "decimal" or "numeric" => new SType(TT.Decimal, 0, len == 0 ? 18 : len, scale),
            "money" or "smallmoney" => new SType(TT.Money),
            "bit" => Bit,
            "datetime" or "smalldatetime" or "datetime2" or "datetimeoffset" => DateTime,
            "date" => new SType(TT.Date),
            "time" => new SType(TT.NVarChar, 16),
            "varbinary" or "binary" or "timestamp" or "rowversion" => new SType(TT.VarBinary, len == 0 ? 8000 : len),
            "image" => new SType(TT.Image, -1),
            _ => Unknown,
        };
    }

    /// <summary>SQL Server's data type precedence (higher wins in an implicit conversion).</summary>
    public int Precedence => Kind switch
    {
        TT.DateTime => 20, TT.Date => 19, TT.Float => 16, TT.Decimal => 14, TT.Money => 13, TT.BigInt => 12,
        TT.Int => 11, TT.SmallInt => 10, TT.TinyInt => 9, TT.Bit => 8, TT.NVarChar => 5, TT.VarChar => 3,
        TT.Image => 1, TT.VarBinary => 2, _ => 0,
    };
}

/// <summary>An error to be sent to the client as SQL Server's ERROR token.</summary>
class SqlError : Exception
{
    public int Number; public byte Class; public byte State;
    public SqlError(int number, string message, byte cls = 16, byte state = 1) : base(message) { Number = number; Class = cls; State = state; }

    // Errors raised inside SQLite functions travel as text: "#SQLERR#number#message".
    public const string Tag = "#SQLERR#";
    public static SqlError Raise(int number, string message) => new SqlError(number, message);
    public static string Encode(int number, string message) => Tag + number + "#" + message;
}

static class Conv
{
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    public const string DtFormat = "yyyy-MM-dd HH:mm:ss.fff";

    static Exception Fail(int number, string message) => new SqliteFunctionError(number, message);

    public static string TypeName(object v) => v switch
    {
        string => "nvarchar", long => "int", double => "float", byte[] => "varbinary", _ => "sql_variant",
    };

    // ---- to numbers ----
    public static object ToInt(object v, string target = "int")
    {
        switch (v)
        {
            case null or DBNull: return DBNull.Value;
            case long l: return l;
            case double d: return (long)Math.Truncate(d);
            case string s:
                string t = s.Trim();
                if (t.Length == 0) return 0L;
                if (long.TryParse(t, NumberStyles.AllowLeadingSign, Inv, out long r)) return r;
                throw Fail(245, $"Conversion failed when converting the nvarchar value '{s}' to data type {target}.");
            case byte[] b: { long x = 0; foreach (var c in b) x = (x << 8) | c; return x; }
        }
        return Convert.ToInt64(v, Inv);
    }

    public static object ToFloat(object v)
    {
        switch (v)
        {
            case null or DBNull: return DBNull.Value;
            case long l: return (double)l;
            case double d: return d;
            case string s:
                string t = s.Trim();
                if (t.Length == 0) return 0.0;
                if (double.TryParse(t, NumberStyles.Float, Inv, out double r)) return r;
                throw Fail(8114, "Error converting data type nvarchar to float.");
        }
        return Convert.ToDouble(v, Inv);
    }

    public static object ToDecimal(object v, int scale)
    {
        switch (v)
        {
            case null or DBNull: return DBNull.Value;
            // Decimal and money values are held as double, so digits past about 15 significant
            // ones are lost. SQL Server keeps numeric and money exact.
            case long l: return (double)l;
            case double d: return Math.Round(d, scale, MidpointRounding.AwayFromZero);
            case string s:
                if (decimal.TryParse(s.Trim(), NumberStyles.Float, Inv, out decimal r)) return (double)Math.Round(r, scale, MidpointRounding.AwayFromZero);
                throw Fail(8114, "Error converting data type nvarchar to numeric.");
        }
        return Convert.ToDouble(v, Inv);
    }

    public static object ToBit(object v)
    {
        switch (v)
        {
            case null or DBNull: return DBNull.Value;
            case long l: return l != 0 ? 1L : 0L;
            case double d: return d != 0 ? 1L : 0L;
            case string s:
                string t = s.Trim();
                if (t.Equals("true", StringComparison.OrdinalIgnoreCase)) return 1L;
                if (t.Equals("false", StringComparison.OrdinalIgnoreCase)) return 0L;
                if (double.TryParse(t, NumberStyles.Float, Inv, out double r)) return r != 0 ? 1L : 0L;
                throw Fail(245, $"Conversion failed when converting the nvarchar value '{s}' to data type bit.");
        }
        return DBNull.Value;
    }

    /// <summary>A number as SQL Server writes it when converting to (n)varchar (style 0).</summary>
    public static string FloatText(double d)
    {
        string s = d.ToString("G6", Inv);
        int e = s.IndexOf('E');
        if (e >= 0)
        {
            string mant = s.Substring(0, e), exp = s.Substring(e + 1);
            char sign = exp[0] == '-' ? '-' : '+';
            exp = exp.TrimStart('+', '-').PadLeft(3, '0');
            s = mant + "e" + sign + exp;
        }
        return s;
    }

    public static object ToText(object v, SType from, int style = 0)
    {
        switch (v)
        {
            case null or DBNull: return DBNull.Value;
            case string s when from.IsDate: return DateText(ParseDate(s, 0), style, from.Kind == TT.Date);
            case string s: return s;
            case long l: return l.ToString(Inv);
            case double d when from.Kind is TT.Decimal or TT.Money: return d.ToString(from.Kind == TT.Money ? "0.00" : "0." + new string('0', Math.Max(from.Scale, 0)), Inv).TrimEnd('.');
            case double d: return FloatText(d);
            case byte[] b: return Encoding.Unicode.GetString(b);
        }
        return Convert.ToString(v, Inv);
    }

    // ---- dates ----
    static readonly string[] Months = { "jan", "feb", "mar", "apr", "may", "jun", "jul", "aug", "sep", "oct", "nov", "dec" };
    static readonly Regex TimeRx = new(@"(\d{1,2}):(\d{1,2})(?::(\d{1,2})(?:[.:](\d{1,7}))?)?\s*([AaPp][Mm])?", RegexOptions.Compiled);
    static readonly Regex Iso = new(@"^\s*(\d{4})-(\d{1,2})-(\d{1,2})(?:[T ](.*))?$", RegexOptions.Compiled);
    static readonly Regex Numeric = new(@"^\s*(\d{1,4})\s*[/.\-]\s*(\d{1,2})\s*[/.\-]\s*(\d{1,4})(?:\s+(.*))?$", RegexOptions.Compiled);
    static readonly Regex Compact = new(@"^\s*(\d{4})(\d{2})(\d{2})(?:\s+(.*))?$", RegexOptions.Compiled);
    static readonly Regex Named1 = new(@"^\s*(\d{1,2})[\s\-/,]*([A-Za-z]{3,})[\s\-/,]*(\d{2,4})(?:\s+(.*))?$", RegexOptions.Compiled);
    static readonly Regex Named2 = new(@"^\s*([A-Za-z]{3,})[\s\-/,]*(\d{1,2})[\s\-/,]+(\d{2,4})(?:\s+(.*))?$", RegexOptions.Compiled);

    static int Month(string name)
    {
        string n = name.ToLowerInvariant();
        if (n.Length < 3) return 0;
        for (int i = 0; i < 12; i++) if (n.StartsWith(Months[i])) return i + 1;
        return 0;
    }

    static int Year(string y) { int v = int.Parse(y); return y.Length <= 2 ? (v < 50 ? 2000 + v : 1900 + v) : v; }

    /// <summary>Reads a date text as SQL Server does with DATEFORMAT dmy (the app's day-first
    /// culture); style 101 reads month first. Throws SQL Server's conversion error.</summary>
    public static DateTime ParseDate(string s, int style)
    {
        if (TryParseDate(s, style, out var dt)) return dt;
        throw Fail(241, "Conversion failed when converting date and/or time from character string.");
    }

    public static bool TryParseDate(string s, int style, out DateTime result)
    {
        result = default;
        string t = s.Trim();
        if (t.Length == 0) { result = new DateTime(1900, 1, 1); return true; }
        int y, mo, d; string rest;
        Match m;
        if ((m = Iso.Match(t)).Success) { y = int.Parse(m.Groups[1].Value); mo = int.Parse(m.Groups[2].Value); d = int.Parse(m.Groups[3].Value); rest = m.Groups[4].Value; }
        else if ((m = Numeric.Match(t)).Success)
        {
            string a = m.Groups[1].Value, b = m.Groups[2].Value, c = m.Groups[3].Value;
            rest = m.Groups[4].Value;
            if (a.Length > 2) { y = Year(a); mo = int.Parse(b); d = int.Parse(c); }
            else if (style is 101 or 110 || style == 1) { mo = int.Parse(a); d = int.Parse(b); y = Year(c); }
            else { d = int.Parse(a); mo = int.Parse(b); y = Year(c); }
        }
        else if ((m = Compact.Match(t)).Success) { y = int.Parse(m.Groups[1].Value); mo = int.Parse(m.Groups[2].Value); d = int.Parse(m.Groups[3].Value); rest = m.Groups[4].Value; }
        else if ((m = Named1.Match(t)).Success && Month(m.Groups[2].Value) > 0) { d = int.Parse(m.Groups[1].Value); mo = Month(m.Groups[2].Value); y = Year(m.Groups[3].Value); rest = m.Groups[4].Value; }
        else if ((m = Named2.Match(t)).Success && Month(m.Groups[1].Value) > 0) { mo = Month(m.Groups[1].Value); d = int.Parse(m.Groups[2].Value); y = Year(m.Groups[3].Value); rest = m.Groups[4].Value; }
        else
        {
            // a time alone is that time on 1900-01-01
            var tm = TimeRx.Match(t);
            if (tm.Success && tm.Index == 0 && tm.Length == t.Length) { y = 1900; mo = 1; d = 1; rest = t; }
            else return false;
        }
        // Years before 1753 are refused even for the date type, which in SQL Server reaches back
        // to year 1.
        if (y < 1753 || y > 9999 || mo < 1 || mo > 12 || d < 1 || d > DateTime.DaysInMonth(y, mo)) return false;
        int hh = 0, mi = 0, ss = 0; double frac = 0;
        rest = rest?.Trim() ?? "";
        if (rest.Length > 0)
        {
            var tm = TimeRx.Match(rest);
            if (!tm.Success || tm.Index != 0 || rest.Substring(tm.Length).Trim().Length > 0) return false;
            hh = int.Parse(tm.Groups[1].Value); mi = int.Parse(tm.Groups[2].Value);
            if (tm.Groups[3].Success) ss = int.Parse(tm.Groups[3].Value);
            if (tm.Groups[4].Success) frac = double.Parse("0." + tm.Groups[4].Value, Inv);
            if (tm.Groups[5].Success)
            {
                bool pm = char.ToUpperInvariant(tm.Groups[5].Value[0]) == 'P';
                if (hh > 12) return false;
                if (hh == 12) hh = 0;
                if (pm) hh += 12;
            }
            if (hh > 23 || mi > 59 || ss > 59) return false;
        }
        // Fractions are kept to the whole millisecond, so .002 stays .002. SQL Server's datetime
        // rounds to steps of .000, .003 and .007 seconds and would give .003.
        result = new DateTime(y, mo, d, hh, mi, ss).AddTicks((long)Math.Round(frac * 1000) * TimeSpan.TicksPerMillisecond);
        return true;
    }

    public static string DateStore(DateTime dt) => dt.ToString(DtFormat, Inv);

    /// <summary>Any value to the stored datetime text (implicit conversion or CONVERT with a style).</summary>
    public static object ToDateStore(object v, int style = 0, bool dateOnly = false)
    {
        DateTime dt;
        switch (v)
        {
            case null or DBNull: return DBNull.Value;
            case string s: dt = ParseDate(s, style); break;
            // A number becomes days after 1900-01-01 even when the target is date. SQL Server
            // refuses an explicit conversion from int or float to date with error 529.
            case long l: dt = new DateTime(1900, 1, 1).AddDays(l); break;
            case double d: dt = new DateTime(1900, 1, 1).AddDays(d); break;
            default: throw Fail(529, "Explicit conversion to datetime is not allowed.");
        }
        return DateStore(dateOnly ? dt.Date : dt);
    }

    /// <summary>A datetime as text in a CONVERT style (0 is the implicit one: "Dec 14 2025 12:00AM").</summary>
    public static string DateText(DateTime dt, int style, bool dateOnly = false)
    {
        string mon = CultureInfo.InvariantCulture.DateTimeFormat.GetAbbreviatedMonthName(dt.Month);
        string h12 = (dt.Hour % 12 == 0 ? 12 : dt.Hour % 12).ToString().PadLeft(2);
        string ampm = dt.Hour < 12 ? "AM" : "PM";
        if (dateOnly && style is 0 or 100) return dt.ToString("yyyy-MM-dd", Inv);
        return style switch
        {
            1 => dt.ToString("MM/dd/yy", Inv), 101 => dt.ToString("MM/dd/yyyy", Inv),
            3 => dt.ToString("dd/MM/yy", Inv), 103 => dt.ToString("dd/MM/yyyy", Inv),
            4 => dt.ToString("dd.MM.yy", Inv), 104 => dt.ToString("dd.MM.yyyy", Inv),
            5 => dt.ToString("dd-MM-yy", Inv), 105 => dt.ToString("dd-MM-yyyy", Inv),
            6 => dt.ToString("dd MMM yy", Inv), 106 => dt.ToString("dd MMM yyyy", Inv),
            8 or 108 => dt.ToString("HH:mm:ss", Inv),
            10 => dt.ToString("MM-dd-yy", Inv), 110 => dt.ToString("MM-dd-yyyy", Inv),
            11 => dt.ToString("yy/MM/dd", Inv), 111 => dt.ToString("yyyy/MM/dd", Inv),
            12 => dt.ToString("yyMMdd", Inv), 112 => dt.ToString("yyyyMMdd", Inv),
            20 or 120 => dt.ToString("yyyy-MM-dd HH:mm:ss", Inv),
            21 or 121 or 25 => dt.ToString("yyyy-MM-dd HH:mm:ss.fff", Inv),
            126 => dt.ToString("yyyy-MM-ddTHH:mm:ss.fff", Inv),
            9 or 109 => $"{mon} {dt.Day,2} {dt.Year} {h12}:{dt:mm}:{dt:ss}:{dt:fff}{ampm}",
            13 or 113 => dt.ToString("dd MMM yyyy HH:mm:ss:fff", Inv),
            _ => $"{mon} {dt.Day,2} {dt.Year} {h12}:{dt:mm}{ampm}",
        };
    }

    public static DateTime StoredDate(object v) => v switch
    {
        string s => ParseDate(s, 0),
        long l => new DateTime(1900, 1, 1).AddDays(l),
        double d => new DateTime(1900, 1, 1).AddDays(d),
        _ => throw Fail(241, "Conversion failed when converting date and/or time from character string."),
    };

    /// <summary>Converts a value for a target type (assignment to a column or variable, CAST, CONVERT).</summary>
    public static object To(object v, SType target, SType from = default, int style = 0)
    {
        if (v is null or DBNull) return DBNull.Value;
        switch (target.Kind)
        {
            // No range check is made for the target width, so 300 converted to tinyint stays 300
            // here. SQL Server raises an arithmetic overflow error instead.
            case TT.Int or TT.SmallInt or TT.TinyInt or TT.BigInt:
                // The datetime becomes whole days since 1900-01-01 by truncation, so 2025-01-01
                // 18:00 gives the same number as midnight. SQL Server rounds a datetime past noon
                // up to the next day.
                if (from.IsDate && v is string ds) return (long)(ParseDate(ds, 0) - new DateTime(1900, 1, 1)).TotalDays;
                return ToInt(v, target.Name);
            case TT.Float: return ToFloat(v);
            case TT.Decimal: return ToDecimal(v, target.Scale);
            case TT.Money: return ToDecimal(v, 4);
            case TT.Bit: return ToBit(v);
            case TT.DateTime or TT.Date:
                if (from.IsDate && v is string) return ToDateStore(v, 0, target.Kind == TT.Date);
                return ToDateStore(v, style, target.Kind == TT.Date);
            case TT.NVarChar or TT.VarChar:
                var s = (string)ToText(v, from, style);
                // Text longer than the target is cut in every case. SQL Server cuts it for CAST
                // and CONVERT, but raises a truncation error when such text is inserted into a
                // shorter column.
                if (target.Len > 0 && s.Length > target.Len) s = s.Substring(0, target.Len);
                return s;
            case TT.VarBinary or TT.Image:
                return v switch { byte[] b => b, string str => Encoding.Unicode.GetBytes(str), long l => BitConverter.GetBytes(l).Reverse().ToArray(), _ => v };
        }
        return v;
    }

    // ---- text ----
    /// <summary>SQL Server's CI_AS order: case-insensitive, trailing spaces ignored, punctuation before digits
    /// before letters.</summary>
    public static int Compare(string a, string b)
    {
        int la = a.Length, lb = b.Length;
        while (la > 0 && a[la - 1] == ' ') la--;
        while (lb > 0 && b[lb - 1] == ' ') lb--;
        int n = Math.Min(la, lb);
        for (int i = 0; i < n; i++)
        {
            int ka = Key(a[i]), kb = Key(b[i]);
            if (ka != kb) return ka < kb ? -1 : 1;
        }
        return la == lb ? 0 : la < lb ? -1 : 1;
    }

    static int Key(char c)
    {
        // Letters compare by their upper-case code point, so 'É' sorts after 'Z' here. SQL
        // Server's Latin1 CI_AS collations sort it beside 'E'.
        if (char.IsLetter(c)) return 0x20000 + char.ToUpperInvariant(c);
        if (char.IsDigit(c)) return 0x10000 + c;
        return c;
    }

    public static bool Eq(string a, string b) => Compare(a, b) == 0;

    static readonly Dictionary<string, Regex> LikeCache = new();

    /// <summary>T-SQL LIKE: % _ [abc] [a-z] [^a], case-insensitive.</summary>
    public static Regex LikeRegex(string pattern, char? escape = null)
    {
        string key = pattern + "\u0001" + escape;
        lock (LikeCache)
        {
            if (LikeCache.TryGetValue(key, out var r)) return r;
            var sb = new StringBuilder("^");
            for (int i = 0; i < pattern.Length; i++)
            {
                char c = pattern[i];
                if (escape.HasValue && c == escape.Value && i + 1 < pattern.Length) { sb.Append(Regex.Escape(pattern[++i].ToString())); continue; }
                if (c == '%') sb.Append("[\\s\\S]*");
                else if (c == '_') sb.Append("[\\s\\S]");
                else if (c == '[')
                {
                    int close = pattern.IndexOf(']', i + 1);
                    if (close < 0) { sb.Append("\\["); continue; }
                    string body = pattern.Substring(i + 1, close - i - 1);
                    bool neg = body.StartsWith("^");
                    if (neg) body = body.Substring(1);
                    var cls = new StringBuilder();
                    foreach (char ch in body) cls.Append(ch == '-' ? "-" : Regex.Escape(ch.ToString()).Replace("]", "\\]"));
                    sb.Append('[').Append(neg ? "^" : "").Append(cls).Append(']');
                    i = close;
                }
                else sb.Append(Regex.Escape(c.ToString()));
            }
            sb.Append("$");
            r = new Regex(sb.ToString(), RegexOptions.IgnoreCase | RegexOptions.CultureInvariant | RegexOptions.Singleline);
            if (LikeCache.Count > 5000) LikeCache.Clear();
            LikeCache[key] = r;
            return r;
        }
    }

    public static bool IsNumeric(object v)
    {
        switch (v)
        {
            case null or DBNull: return false;
            case long or double: return true;
            case string s:
                string t = s.Trim();
                // '.', '+', '-' and a lone '$' give 0 here, while SQL Server's ISNUMERIC returns 1
                // for each of them.
                if (t.Length == 0 || t == "." || t == "+" || t == "-") return false;
                if (t.StartsWith("$")) t = t.Substring(1);
                return double.TryParse(t, NumberStyles.Float | NumberStyles.AllowThousands, Inv, out _);
        }
        return false;
    }
}

/// <summary>An error thrown inside a SQLite function, carried out as SQL Server's error.</summary>
class SqliteFunctionError : Exception
{
    public SqliteFunctionError(int number, string message) : base(SqlError.Encode(number, message)) { }
}

static class SqliteSetup
{
    static object N(object v) => v ?? DBNull.Value;

    /// <summary>Registers the collation SSCI and the ss_* functions the translator emits.</summary>
    public static void Register(SqliteConnection c, Func<Session> session)
    {
        c.CreateCollation("SSCI", (a, b) => Conv.Compare(a, b));
        // conversions: ss_conv(value, targetDecl, fromDecl, style)
        c.CreateFunction("ss_conv", (object v, string target, string from, long style) =>
            N(Conv.To(v, SType.Parse(target), SType.Parse(from), (int)style)), isDeterministic: true);
        c.CreateFunction("ss_dtstr", (object v, long style) =>
            v is null or DBNull ? DBNull.Value : (object)Conv.DateText(Conv.StoredDate(v), (int)style), isDeterministic: true);
        c.CreateFunction("ss_add", (object a, object b) => Add(a, b), isDeterministic: true);
        c.CreateFunction("ss_like", (object v, object p) =>
            v is null or DBNull || p is null or DBNull ? DBNull.Value : (object)(Conv.LikeRegex(Text(p)).IsMatch(Text(v)) ? 1L : 0L), isDeterministic: true);
        c.CreateFunction("ss_like", (object v, object p, object e) =>
            v is null or DBNull || p is null or DBNull ? DBNull.Value : (object)(Conv.LikeRegex(Text(p), Text(e)[0]).IsMatch(Text(v)) ? 1L : 0L), isDeterministic: true);
        c.CreateFunction("ss_len", (object v) =>
            v is null or DBNull ? DBNull.Value : v is byte[] b ? b.Length : (object)(long)Text(v).TrimEnd(' ').Length, isDeterministic: true);
        c.CreateFunction("ss_datalength", (object v) =>
            v is null or DBNull ? DBNull.Value : v is byte[] b ? b.Length : (object)((long)Text(v).Length * 2), isDeterministic: true);
        c.CreateFunction("ss_substring", (object v, object start, object len) => Substring(v, start, len), isDeterministic: true);
        c.CreateFunction("ss_left", (object v, object n) => v is null or DBNull || n is null or DBNull ? DBNull.Value : Substring(v, 1L, n), isDeterministic: true);
        c.CreateFunction("ss_right", (object v, object n) =>
        {
            if (v is null or DBNull || n is null or DBNull) return DBNull.Value;
            string s = Text(v); long k = Convert.ToInt64(Conv.ToInt(n));
            if (k < 0) throw new SqliteFunctionError(536, "Invalid length parameter passed to the right function.");
            return (object)(k >= s.Length ? s : s.Substring(s.Length - (int)k));
        }, isDeterministic: true);
        c.CreateFunction("ss_patindex", (object p, object v) =>
        {
            if (v is null or DBNull || p is null or DBNull) return DBNull.Value;
            string pat = Text(p), s = Text(v);
            // PATINDEX's pattern is a LIKE pattern; the match's position is that of the part after a leading %.
            bool lead = pat.StartsWith("%"), trail = pat.EndsWith("%") && pat.Length > 1;
            string core = pat.Substring(lead ? 1 : 0, pat.Length - (lead ? 1 : 0) - (trail ? 1 : 0));
            var rx = Conv.LikeRegex(core);
            string body = rx.ToString(); body = body.Substring(1, body.Length - 2);
            var inner = new Regex((lead ? "" : "^") + body + (trail ? "" : "$"), RegexOptions.IgnoreCase | RegexOptions.Singleline);
            var m = inner.Match(s);
            return (object)(m.Success ? (long)m.Index + 1 : 0L);
        }, isDeterministic: true);
        c.CreateFunction("ss_charindex", (object f, object v) =>
            v is null or DBNull || f is null or DBNull ? DBNull.Value : (object)(long)(Text(v).IndexOf(Text(f), StringComparison.OrdinalIgnoreCase) + 1), isDeterministic: true);
        c.CreateFunction("ss_replace", (object v, object a, object b) =>
            v is null or DBNull || a is null or DBNull || b is null or DBNull ? DBNull.Value
            : Text(a).Length == 0 ? Text(v) : (object)Regex.Replace(Text(v), Regex.Escape(Text(a)), Text(b).Replace("$", "$$"), RegexOptions.IgnoreCase), isDeterministic: true);
        c.CreateFunction("ss_replicate", (object v, object n) =>
        {
            if (v is null or DBNull || n is null or DBNull) return DBNull.Value;
            long k = Convert.ToInt64(Conv.ToInt(n));
            if (k < 0) return DBNull.Value;
            return (object)string.Concat(Enumerable.Repeat(Text(v), (int)k));
        }, isDeterministic: true);
        c.CreateFunction("ss_isnumeric", (object v) => Conv.IsNumeric(v) ? 1L : 0L, isDeterministic: true);
        c.CreateFunction("ss_round", (object v, object n) => Round(v, n, false), isDeterministic: true);
        c.CreateFunction("ss_round", (object v, object n, object f) => Round(v, n, f is long l && l != 0), isDeterministic: true);
        c.CreateFunction("ss_ltrim", (object v) => v is null or DBNull ? DBNull.Value : (object)Text(v).TrimStart(' '), isDeterministic: true);
        c.CreateFunction("ss_rtrim", (object v) => v is null or DBNull ? DBNull.Value : (object)Text(v).TrimEnd(' '), isDeterministic: true);
        c.CreateFunction("ss_upper", (object v) => v is null or DBNull ? DBNull.Value : (object)Text(v).ToUpperInvariant(), isDeterministic: true);
        c.CreateFunction("ss_lower", (object v) => v is null or DBNull ? DBNull.Value : (object)Text(v).ToLowerInvariant(), isDeterministic: true);
        c.CreateFunction("ss_getdate", () => Conv.DateStore(DateTime.Now));
        c.CreateFunction("ss_datepart", (string part, object v) => v is null or DBNull ? DBNull.Value : (object)DatePart(part, Conv.StoredDate(v)), isDeterministic: true);
        c.CreateFunction("ss_dateadd", (string part, object n, object v) =>
            v is null or DBNull || n is null or DBNull ? DBNull.Value : (object)Conv.DateStore(DateAdd(part, Convert.ToInt64(Conv.ToInt(n)), Conv.StoredDate(v))), isDeterministic: true);
        c.CreateFunction("ss_datediff", (string part, object a, object b) =>
            a is null or DBNull || b is null or DBNull ? DBNull.Value : (object)DateDiff(part, Conv.StoredDate(a), Conv.StoredDate(b)), isDeterministic: true);
        c.CreateFunction("ss_error_number", () => (object)session()?.ErrorNumber ?? DBNull.Value);
        c.CreateFunction("ss_error_message", () => (object)session()?.ErrorMessage ?? DBNull.Value);
        c.CreateFunction("ss_objname", (object v) =>
            v is null or DBNull ? DBNull.Value : (object)Regex.Replace(Text(v), @"^.*\.", "").Trim('[', ']'), isDeterministic: true);
        c.CreateFunction<long, string, object>("ss_raise", (n, m) => throw new SqliteFunctionError((int)n, m));
    }

    static string Text(object v) => v switch { string s => s, long l => l.ToString(CultureInfo.InvariantCulture), double d => Conv.FloatText(d), byte[] b => Encoding.Unicode.GetString(b), _ => Convert.ToString(v, CultureInfo.InvariantCulture) };

    /// <summary>+ when the types are known only at run time: text + text joins, otherwise numbers add.</summary>
    public static object Add(object a, object b)
    {
        if (a is null or DBNull || b is null or DBNull) return DBNull.Value;
        if (a is string sa && b is string sb) return sa + sb;
        if (a is string || b is string)
        {
            // SQL Server converts the text to the number's type
            object other = a is string ? b : a;
            string s = (string)(a is string ? a : b);
            object n = other is double ? Conv.ToFloat(s) : Conv.ToInt(s);
            a = a is string ? n : a; b = b is string ? n : b;
        }
        if (a is long la && b is long lb) return la + lb;
        return Convert.ToDouble(a, CultureInfo.InvariantCulture) + Convert.ToDouble(b, CultureInfo.InvariantCulture);
    }

    static object Substring(object v, object start, object len)
    {
        if (v is null or DBNull || start is null or DBNull || len is null or DBNull) return DBNull.Value;
        long st = Convert.ToInt64(Conv.ToInt(start)), ln = Convert.ToInt64(Conv.ToInt(len));
        if (ln < 0) throw new SqliteFunctionError(537, "Invalid length parameter passed to the LEFT or SUBSTRING function.");
        long end = st + ln; // exclusive, 1-based
        if (v is byte[] bytes)
        {
            long bs = Math.Max(st, 1), be = Math.Min(end, bytes.Length + 1);
            return be <= bs ? Array.Empty<byte>() : bytes.Skip((int)bs - 1).Take((int)(be - bs)).ToArray();
        }
        string s = Text(v);
        long from = Math.Max(st, 1), to = Math.Min(end, s.Length + 1);
        return to <= from ? "" : s.Substring((int)from - 1, (int)(to - from));
    }

    static object Round(object v, object n, bool truncate)
    {
        if (v is null or DBNull || n is null or DBNull) return DBNull.Value;
        int digits = (int)Convert.ToInt64(Conv.ToInt(n));
        if (v is long l)
        {
            if (digits >= 0) return l;
            double p = Math.Pow(10, -digits);
            return (long)((truncate ? Math.Truncate(l / p) : Math.Round(l / p, MidpointRounding.AwayFromZero)) * p);
        }
        double d = (double)Conv.ToFloat(v);
        if (digits >= 0)
        {
            if (truncate) { double p = Math.Pow(10, digits); return Math.Truncate(d * p) / p; }
            return Math.Round(d, Math.Min(digits, 15), MidpointRounding.AwayFromZero);
        }
        double q = Math.Pow(10, -digits);
        return (truncate ? Math.Truncate(d / q) : Math.Round(d / q, MidpointRounding.AwayFromZero)) * q;
    }

    /// <summary>
    /// week and millisecond are not handled here and raise error 155, although SQL Server's
    /// DATEPART accepts them.
    /// </summary>
    static long DatePart(string part, DateTime d) => part.ToLowerInvariant() switch
    {
        "year" or "yy" or "yyyy" => d.Year, "month" or "mm" or "m" => d.Month,
        "day" or "dd" or "d" => d.Day, "hour" or "hh" => d.Hour, "minute" or "mi" or "n" => d.Minute,
        "second" or "ss" or "s" => d.Second, "dayofyear" or "dy" or "y" => d.DayOfYear,
        "weekday" or "dw" => (int)d.DayOfWeek + 1, "quarter" or "qq" or "q" => (d.Month - 1) / 3 + 1,
        _ => throw new SqliteFunctionError(155, $"'{part}' is not a recognized datepart option."),
    };

    /// <summary>
    /// quarter and millisecond raise error 155 here, although SQL Server's DATEADD accepts them.
    /// </summary>
    static DateTime DateAdd(string part, long n, DateTime d) => part.ToLowerInvariant() switch
    {
        "year" or "yy" or "yyyy" => d.AddYears((int)n), "month" or "mm" or "m" => d.AddMonths((int)n),
        "day" or "dd" or "d" or "dayofyear" or "dy" or "y" or "weekday" or "dw" => d.AddDays(n),
        "week" or "wk" or "ww" => d.AddDays(7 * n), "hour" or "hh" => d.AddHours(n),
        "minute" or "mi" or "n" => d.AddMinutes(n), "second" or "ss" or "s" => d.AddSeconds(n),
        _ => throw new SqliteFunctionError(155, $"'{part}' is not a recognized dateadd option."),
    };

    /// <summary>
    /// week, quarter and millisecond raise error 155 here. minute keeps the milliseconds and second
    /// counts whole elapsed seconds, so 10:00:00.900 to 10:00:01.100 gives 0 seconds, and
    /// 10:00:00.500 to 10:01:00.000 gives 0 minutes. SQL Server counts boundaries crossed and gives
    /// 1 in both cases.
    /// </summary>
    static long DateDiff(string part, DateTime a, DateTime b) => part.ToLowerInvariant() switch
    {
        "year" or "yy" or "yyyy" => b.Year - a.Year,
        "month" or "mm" or "m" => (b.Year - a.Year) * 12 + b.Month - a.Month,
        "day" or "dd" or "d" => (long)(b.Date - a.Date).TotalDays,
        "hour" or "hh" => (long)(new DateTime(b.Year, b.Month, b.Day, b.Hour, 0, 0) - new DateTime(a.Year, a.Month, a.Day, a.Hour, 0, 0)).TotalHours,
        "minute" or "mi" or "n" => (long)(b.AddSeconds(-b.Second) - a.AddSeconds(-a.Second)).TotalMinutes,
        "second" or "ss" or "s" => (long)(b - a).TotalSeconds,
        _ => throw new SqliteFunctionError(155, $"'{part}' is not a recognized datediff option."),
    };
}
