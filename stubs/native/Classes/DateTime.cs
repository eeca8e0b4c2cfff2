// Stand-in for the native library cyviLin-9_5_0: CkDateTime, a point in time held in UTC, set from
// and read back as now, RFC 822, ISO 8601 timestamps, Unix time, ticks, OLE dates and DtObj.
using System.Globalization;

namespace Native.Classes;

public partial class DateTime : NObj
{
    public System.DateTime Utc = System.DateTime.SpecifyKind(default, DateTimeKind.Utc);

    // Objects handed out by other members name their class in error texts too.
    public DateTime() => ClassName = "DateTime";

    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

    bool SetUtc(System.DateTime t) { Utc = System.DateTime.SpecifyKind(t.ToUniversalTime(), DateTimeKind.Utc); return true; }
    /// <summary>A wall-clock value read as local time when bLocal, else as UTC.</summary>
    static System.DateTime From(bool bLocal, System.DateTime wall) =>
        bLocal ? TimeZoneInfo.ConvertTimeToUtc(System.DateTime.SpecifyKind(wall, DateTimeKind.Unspecified), TimeZoneInfo.Local) : System.DateTime.SpecifyKind(wall, DateTimeKind.Utc);
    System.DateTime As(bool bLocal) => bLocal ? TimeZoneInfo.ConvertTimeFromUtc(Utc, TimeZoneInfo.Local) : Utc;
    TimeSpan Offset(bool bLocal) => bLocal ? TimeZoneInfo.Local.GetUtcOffset(Utc) : TimeSpan.Zero;

    public int UtcOffset => (int)TimeZoneInfo.Local.GetUtcOffset(Utc).TotalSeconds;
    public int IsDst => TimeZoneInfo.Local.IsDaylightSavingTime(Utc) ? 1 : 0;

    // ---- set ----
    public bool SetFromCurrentSystemTime() => SetUtc(System.DateTime.UtcNow);
    public bool SetFromUnixTime64(bool bLocal, long t) => SetUtc(From(bLocal, System.DateTime.UnixEpoch.AddSeconds(t)));
    public bool SetFromUnixTime(bool bLocal, uint t) => SetFromUnixTime64(bLocal, t);
    public bool SetFromDateTimeTicks(bool bLocal, long ticks) => SetUtc(From(bLocal, new System.DateTime(ticks)));
    public bool SetFromOleDate(bool bLocal, double dt) => SetUtc(From(bLocal, System.DateTime.FromOADate(dt)));
    public bool SetFromNtpTime(int ntpSeconds) => SetUtc(new System.DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds((uint)ntpSeconds));

    public bool SetFromRfc822(string rfc822Str)
    {
        var s = (rfc822Str ?? "").Trim();
        int comma = s.IndexOf(',');
        if (comma >= 0) s = s[(comma + 1)..].Trim();
        var parts = s.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (parts.Length < 4) return Fail("not an RFC 822 date: " + rfc822Str);
        string zone = parts.Length > 4 ? parts[4] : "GMT";
        TimeSpan off = zone.ToUpperInvariant() switch
        {
            "GMT" or "UT" or "UTC" or "Z" => TimeSpan.Zero, "EST" => TimeSpan.FromHours(-5), "EDT" => TimeSpan.FromHours(-4),
            "CST" => TimeSpan.FromHours(-6), "CDT" => TimeSpan.FromHours(-5), "MST" => TimeSpan.FromHours(-7), "MDT" => TimeSpan.FromHours(-6),
            "PST" => TimeSpan.FromHours(-8), "PDT" => TimeSpan.FromHours(-7),
            _ when zone.Length == 5 && (zone[0] == '+' || zone[0] == '-') && int.TryParse(zone[1..], out var hhmm)
                => TimeSpan.FromMinutes((hhmm / 100 * 60 + hhmm % 100) * (zone[0] == '-' ? -1 : 1)),
            _ => TimeSpan.MinValue,
        };
        if (off == TimeSpan.MinValue) return Fail("unknown time zone " + zone);
        var time = parts[3].Length == 5 ? parts[3] + ":00" : parts[3];
        if (!System.DateTime.TryParseExact(parts[0] + " " + parts[1] + " " + parts[2] + " " + time, new[] { "d MMM yyyy HH:mm:ss", "d MMM yy HH:mm:ss" },
                Inv, DateTimeStyles.None, out var wall))
            return Fail("not an RFC 822 date: " + rfc822Str);
        return SetUtc(System.DateTime.SpecifyKind(wall - off, DateTimeKind.Utc));
    }

    public bool SetFromTimestamp(string timestamp) =>
        DateTimeOffset.TryParse(timestamp?.Trim(), Inv, DateTimeStyles.AssumeUniversal, out var dto) ? SetUtc(dto.UtcDateTime) : Fail("not a timestamp: " + timestamp);

    public bool SetFromDtObj(DtObj dt)
    {
        try
        {
            var wall = new System.DateTime(dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second);
            return SetUtc(From(!dt.Utc, wall));
        }
        catch (ArgumentOutOfRangeException) { return Fail("the DtObj fields are not a valid date"); }
    }

    // ---- adjust ----
    public bool AddDays(int numDays) => SetUtc(Utc.AddDays(numDays));
    public bool AddSeconds(int numSeconds) => SetUtc(Utc.AddSeconds(numSeconds));

    // ---- read out ----
    public long GetAsUnixTime64(bool bLocal) => (long)(System.DateTime.SpecifyKind(As(bLocal), DateTimeKind.Utc) - System.DateTime.UnixEpoch).TotalSeconds;
    public uint GetAsUnixTime(bool bLocal) => (uint)GetAsUnixTime64(bLocal);
    public string GetAsUnixTimeStr(bool bLocal) => GetAsUnixTime64(bLocal).ToString(Inv);
    public long GetAsDateTimeTicks(bool bLocal) => As(bLocal).Ticks;
    public double GetAsOleDate(bool bLocal) => As(bLocal).ToOADate();
    public string GetAsTimestamp(bool bLocal) => GetAsIso8601("YYYY-MM-DDThh:mm:ssTZD", bLocal);

    public string GetAsRfc822(bool bLocal)
    {
        var off = Offset(bLocal);
        var zone = bLocal ? (off < TimeSpan.Zero ? "-" : "+") + off.Duration().ToString("hhmm", Inv) : "GMT";
        return As(bLocal).ToString("ddd, dd MMM yyyy HH:mm:ss ", Inv) + zone;
    }

    /// <summary>Formats with the tokens YYYY, MM, DD, hh, mm, ss, .sss and TZD (Z or +hh:mm).</summary>
    public string GetAsIso8601(string formatStr, bool bLocal)
    {
        var t = As(bLocal);
        var off = Offset(bLocal);
        string tzd = off == TimeSpan.Zero ? "Z" : (off < TimeSpan.Zero ? "-" : "+") + off.Duration().ToString(@"hh\:mm", Inv);
        var sb = new System.Text.StringBuilder();
        var f = formatStr ?? "";
        for (int i = 0; i < f.Length;)
        {
            bool Tok(string tok) => string.CompareOrdinal(f, i, tok, 0, tok.Length) == 0;
            if (Tok("YYYY")) { sb.Append(t.Year.ToString("D4")); i += 4; }
            else if (Tok("TZD")) { sb.Append(tzd); i += 3; }
            else if (Tok("MM")) { sb.Append(t.Month.ToString("D2")); i += 2; }
            else if (Tok("DD")) { sb.Append(t.Day.ToString("D2")); i += 2; }
            else if (Tok("hh")) { sb.Append(t.Hour.ToString("D2")); i += 2; }
            else if (Tok("mm")) { sb.Append(t.Minute.ToString("D2")); i += 2; }
            else if (Tok("ss")) { sb.Append(t.Second.ToString("D2")); i += 2; }
            else if (Tok(".sss")) { sb.Append('.').Append(t.Millisecond.ToString("D3")); i += 4; }
            else if (Tok(".s")) { sb.Append('.').Append(t.Millisecond / 100); i += 2; }
            else sb.Append(f[i++]);
        }
        return sb.ToString();
    }

    public DtObj GetDtObj(bool bLocal)
    {
        var t = As(bLocal);
        return new DtObj { ClassName = "DtObj", Year = t.Year, Month = t.Month, Day = t.Day, Hour = t.Hour, Minute = t.Minute, Second = t.Second, Utc = !bLocal };
    }

    // ---- compare ----
    static TimeSpan Span(int n, string units) => (units ?? "").Trim().ToLowerInvariant().TrimEnd('s') switch
    {
        "second" => TimeSpan.FromSeconds(n), "minute" => TimeSpan.FromMinutes(n), "hour" => TimeSpan.FromHours(n),
        "day" => TimeSpan.FromDays(n), _ => throw new ArgumentException("unknown units " + units),
    };
    public bool ExpiresWithin(int n, string units) => Utc <= System.DateTime.UtcNow + Span(n, units);
    public bool OlderThan(int n, string units) => Utc < System.DateTime.UtcNow - Span(n, units);
    public int DiffSeconds(DateTime dateTimeArg) => (int)Math.Round((Utc - dateTimeArg.Utc).TotalSeconds);

    // ---- persist ----
    public string Serialize() => Utc.Ticks.ToString(Inv);
    public void DeSerialize(string serializedDateTime)
    {
        if (long.TryParse(serializedDateTime?.Trim(), NumberStyles.Integer, Inv, out var ticks) && ticks >= 0 && ticks <= System.DateTime.MaxValue.Ticks)
            SetUtc(new System.DateTime(ticks, DateTimeKind.Utc));
        else Fail("not a serialized date/time: " + serializedDateTime);
    }
}
