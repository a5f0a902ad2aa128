/// <summary>
/// Converts between DateTime values and whole seconds counted from 1970-01-01 00:00 UTC, and
/// formats second counts as short hour/minute/second text. Most public methods repeat one of three
/// bodies. One turns a DateTime into seconds by converting to UTC, subtracting the shared Epoch and
/// truncating. One turns seconds into a DateTime by adding them to Epoch and converting to local
/// time. One returns DateTime.Now minus Epoch as a TimeSpan. The parameterless long-returning
/// methods only pass DateTime.Now to one of the seconds converters, while FormatClockText splits a
/// count into floored hours, minutes and seconds and hands them to one of two private formatters
/// chosen by style.
/// </summary>
public class UnixTimeUtil
{
    /// <summary>
    /// Counts from the 1970 epoch, not from any start of the process, so the span grows with the
    /// wall clock and jumps if the system clock is changed; the other TimeSpan getters below share
    /// this exact body.
    /// </summary>
    public static global::System.TimeSpan GetUptime()
    {
        return global::System.DateTime.Now - Epoch;
    }

    /// <summary>
    /// Shared reference point for every conversion and span here; because it is marked Utc, the
    /// ToLocalTime calls below shift it into the machine's zone instead of leaving it unchanged.
    /// </summary>
    private static global::System.DateTime Epoch = new global::System.DateTime(1970, 01, 01, 0, 0, 0, global::System.DateTimeKind.Utc);

    public static global::System.TimeSpan GetRunningDuration()
    {
        return global::System.DateTime.Now - Epoch;
    }

    /// <summary>
    /// Passing local Now is fine because the converter calls ToUniversalTime first, so the stamp is
    /// the same on machines in different time zones.
    /// </summary>
    public static long GetNowUnixSeconds()
    {
        return ToUnixTimeSeconds(global::System.DateTime.Now);
    }

    /// <summary>
    /// Example: 86400 gives 1970-01-02 00:00 UTC, then ToLocalTime moves it into the local zone, so
    /// the displayed hour depends on the machine and the result has Kind Local. Seconds that push
    /// past DateTime's range make AddSeconds throw ArgumentOutOfRangeException.
    /// </summary>
    public static global::System.DateTime ToLocalDateFromUnix(long seconds)
    {
        return Epoch.AddSeconds(seconds).ToLocalTime();
    }

    public static long GetCurrentTimestamp()
    {
        return ToEpochSeconds(global::System.DateTime.Now);
    }

    /// <summary>
    /// ToUniversalTime treats Unspecified-kind input as local and leaves Utc input alone. The cast
    /// truncates toward zero, so 1.9 seconds after the epoch gives 1 and 1.5 seconds before it
    /// gives -1.
    /// </summary>
    public static long ToEpochSecondsUtc(global::System.DateTime time)
    {
        return (long)(time.ToUniversalTime() - Epoch).TotalSeconds;
    }

    public static global::System.DateTime UnixToLocalClock(long seconds)
    {
        return Epoch.AddSeconds(seconds).ToLocalTime();
    }

    public static long GetServerTimestamp()
    {
        return ComputeUnixStamp(global::System.DateTime.Now);
    }

    public static long ToUnixStampValue(global::System.DateTime time)
    {
        return (long)(time.ToUniversalTime() - Epoch).TotalSeconds;
    }

    public static global::System.TimeSpan GetSessionDuration()
    {
        return global::System.DateTime.Now - Epoch;
    }

    public static long GetLocalTimestamp()
    {
        return DateToEpochSeconds(global::System.DateTime.Now);
    }

    public static global::System.DateTime ReadLocalDateTime(long seconds)
    {
        return Epoch.AddSeconds(seconds).ToLocalTime();
    }

    public static global::System.TimeSpan GetAppLifetime()
    {
        return global::System.DateTime.Now - Epoch;
    }

    public static long GetNowSecondsStamp()
    {
        return ConvertToUnixTime(global::System.DateTime.Now);
    }

    /// <summary>
    /// Sub-second precision is dropped here, so a value sent through this and back through a
    /// seconds-to-date method lands on the whole second, not the original instant.
    /// </summary>
    public static long ConvertToUnixTime(global::System.DateTime time)
    {
        return (long)(time.ToUniversalTime() - Epoch).TotalSeconds;
    }

    public static long GetNowEpochSeconds()
    {
        return DateToEpochSeconds(global::System.DateTime.Now);
    }

    public static long GetEpochSecondsNow()
    {
        return DateToEpochSeconds(global::System.DateTime.Now);
    }

    public static global::System.DateTime FromEpochToLocal(long seconds)
    {
        return Epoch.AddSeconds(seconds).ToLocalTime();
    }

    public static global::System.DateTime UnixToLocalMoment(long seconds)
    {
        return Epoch.AddSeconds(seconds).ToLocalTime();
    }

    public static long GetUnixNow()
    {
        return TimeToUnixSeconds(global::System.DateTime.Now);
    }

    public static global::System.DateTime ExpandEpochSeconds(long seconds)
    {
        return Epoch.AddSeconds(seconds).ToLocalTime();
    }

    public static long GetCurrentUnixStamp()
    {
        return TimeToUnixSeconds(global::System.DateTime.Now);
    }

    public static global::System.TimeSpan GetTimeSinceStart()
    {
        return global::System.DateTime.Now - Epoch;
    }

    public static global::System.DateTime DateFromEpochSeconds(long seconds)
    {
        return Epoch.AddSeconds(seconds).ToLocalTime();
    }

    /// <summary>
    /// GetLocalTimestamp, GetNowEpochSeconds and GetEpochSecondsNow all route through this method,
    /// so changing it changes all three stamps.
    /// </summary>
    public static long DateToEpochSeconds(global::System.DateTime time)
    {
        return (long)(time.ToUniversalTime() - Epoch).TotalSeconds;
    }

    public static global::System.DateTime LocalTimeFromUnix(long seconds)
    {
        return Epoch.AddSeconds(seconds).ToLocalTime();
    }

    public static global::System.TimeSpan GetElapsedRuntime()
    {
        return global::System.DateTime.Now - Epoch;
    }

    public static long GetNowTimestampSeconds()
    {
        return EpochSecondsOf(global::System.DateTime.Now);
    }

    public static long DateToPosixTime(global::System.DateTime time)
    {
        return (long)(time.ToUniversalTime() - Epoch).TotalSeconds;
    }

    /// <summary>
    /// Returns only the largest nonzero unit and drops the rest: hours 1, minutes 2, seconds 5
    /// gives "1h", and hours 0, minutes 0, seconds 40 gives "40s". The floats print without
    /// decimals because the caller passes floored whole values. With all three zero it would return
    /// "0s", but FormatClockText returns before calling it for a total of zero.
    /// </summary>
    private static string FormatLargestUnit(float hours, float minutes, float seconds)
    {
        string hourText = hours + "h";
        string minuteText = minutes + "m";
        string secondText = seconds + "s";
        string result = "";
        if (hours != 0f)
        {
            result = result + hourText;
            return result;
        }
        if (minutes != 0f)
        {
            result = result + minuteText;
            return result;
        }
        result = result + secondText;
        return result;
    }

    public static long ToEpochSeconds(global::System.DateTime time)
    {
        return (long)(time.ToUniversalTime() - Epoch).TotalSeconds;
    }

    public static long ToUnixTimeSeconds(global::System.DateTime time)
    {
        return (long)(time.ToUniversalTime() - Epoch).TotalSeconds;
    }

    public static global::System.DateTime ResolveLocalDate(long seconds)
    {
        return Epoch.AddSeconds(seconds).ToLocalTime();
    }

    /// <summary>
    /// Only the input is local; the returned stamp is UTC-based like every other Now wrapper,
    /// because DateToPosixTime converts to universal time first.
    /// </summary>
    public static long GetEpochNowFromLocal()
    {
        return DateToPosixTime(global::System.DateTime.Now);
    }

    public static long GetUnixNowStamp()
    {
        return ComputeUnixStamp(global::System.DateTime.Now);
    }

    public static global::System.TimeSpan GetEpochAge()
    {
        return global::System.DateTime.Now - Epoch;
    }

    public static global::System.DateTime EpochToDateValue(long seconds)
    {
        return Epoch.AddSeconds(seconds).ToLocalTime();
    }

    /// <summary>
    /// Zero or negative totals return the bare string "0" with no unit. Style 1 selects the
    /// largest-unit formatter, style 2 the all-units one, and any other style yields an empty
    /// string.
    /// </summary>
    public static string FormatClockText(long totalSeconds, int style = 1)
    {
        if (totalSeconds <= 0L)
        {
            return "0";
        }
        // Worked example for 3725: hours = floor(1.034) = 1, minutes = floor(62.08 - 60) = 2,
        // seconds = floor(3725 - 120 - 3600) = 5. The int results are held as floats, which the
        // formatters compare with 0f and append as text.
        float hours = global::UnityEngine.Mathf.FloorToInt(totalSeconds / 3600f);
        float minutes = global::UnityEngine.Mathf.FloorToInt(totalSeconds / 60f - hours * 60f);
        float seconds = global::UnityEngine.Mathf.FloorToInt(totalSeconds - minutes * 60f - hours * 3600f);
        switch (style)
        {
            case 1:
                return FormatLargestUnit(hours, minutes, seconds);
            case 2:
                return FormatAllUnits(hours, minutes, seconds);
        }
        return "";
    }

    public static global::System.DateTime RestoreLocalDate(long seconds)
    {
        return Epoch.AddSeconds(seconds).ToLocalTime();
    }

    public static global::System.TimeSpan GetRunningClock()
    {
        return global::System.DateTime.Now - Epoch;
    }

    public static global::System.DateTime DateFromUnixStamp(long seconds)
    {
        return Epoch.AddSeconds(seconds).ToLocalTime();
    }

    public static global::System.DateTime ToLocalTimeStamp(long seconds)
    {
        return Epoch.AddSeconds(seconds).ToLocalTime();
    }

    public static long GetEpochStampOfNow()
    {
        return ConvertToEpochStamp(global::System.DateTime.Now);
    }

    public static long GetTimestampNowRaw()
    {
        return GetUnixSecondsOf(global::System.DateTime.Now);
    }

    /// <summary>
    /// GetNowTimestampSeconds and GetNowCalendarStamp both call this method, so their results agree
    /// whenever they fall within the same second.
    /// </summary>
    public static long EpochSecondsOf(global::System.DateTime time)
    {
        return (long)(time.ToUniversalTime() - Epoch).TotalSeconds;
    }

    public static global::System.DateTime UnixStampToDate(long seconds)
    {
        return Epoch.AddSeconds(seconds).ToLocalTime();
    }

    /// <summary>
    /// Every member is static, so an instance carries no state and creating one changes nothing.
    /// </summary>
    public UnixTimeUtil()
    {
    }

    public static global::System.TimeSpan GetSpanSinceEpoch()
    {
        return global::System.DateTime.Now - Epoch;
    }

    public static long GetUnixSecondsOf(global::System.DateTime time)
    {
        return (long)(time.ToUniversalTime() - Epoch).TotalSeconds;
    }

    public static long SecondsSinceEpoch(global::System.DateTime time)
    {
        return (long)(time.ToUniversalTime() - Epoch).TotalSeconds;
    }

    public static global::System.DateTime LocalDateFromSeconds(long seconds)
    {
        return Epoch.AddSeconds(seconds).ToLocalTime();
    }

    public static long GetNowAsEpochStamp()
    {
        return ToEpochSeconds(global::System.DateTime.Now);
    }

    public static global::System.DateTime UnixToLocalDateTime(long seconds)
    {
        return Epoch.AddSeconds(seconds).ToLocalTime();
    }

    public static global::System.TimeSpan GetSessionClock()
    {
        return global::System.DateTime.Now - Epoch;
    }

    public static long GetNowJoinedUnix()
    {
        return ConvertToEpochStamp(global::System.DateTime.Now);
    }

    /// <summary>
    /// GetEpochStampOfNow, GetNowJoinedUnix and GetNowRoundedStamp call this method. Despite the
    /// last one's name, the value is truncated toward zero, not rounded.
    /// </summary>
    public static long ConvertToEpochStamp(global::System.DateTime time)
    {
        return (long)(time.ToUniversalTime() - Epoch).TotalSeconds;
    }

    public static global::System.TimeSpan GetUptimeClock()
    {
        return global::System.DateTime.Now - Epoch;
    }

    public static long GetNowToEpochSeconds()
    {
        return ToEpochSecondsUtc(global::System.DateTime.Now);
    }

    public static long GetNowCalendarStamp()
    {
        return EpochSecondsOf(global::System.DateTime.Now);
    }

    public static long UnixSecondsFromDate(global::System.DateTime time)
    {
        return (long)(time.ToUniversalTime() - Epoch).TotalSeconds;
    }

    /// <summary>
    /// GetUnixNow, GetCurrentUnixStamp and GetEpochSpanSeconds rely on this converter for their
    /// results.
    /// </summary>
    public static long TimeToUnixSeconds(global::System.DateTime time)
    {
        return (long)(time.ToUniversalTime() - Epoch).TotalSeconds;
    }

    public static global::System.TimeSpan GetElapsedClock()
    {
        return global::System.DateTime.Now - Epoch;
    }

    public static long GetUtcEpochNow()
    {
        return ToUnixStampValue(global::System.DateTime.Now);
    }

    public static global::System.TimeSpan GetEpochRunLength()
    {
        return global::System.DateTime.Now - Epoch;
    }

    public static global::System.DateTime LocalFromEpoch(long seconds)
    {
        return Epoch.AddSeconds(seconds).ToLocalTime();
    }

    public static global::System.DateTime EpochToLocalInstant(long seconds)
    {
        return Epoch.AddSeconds(seconds).ToLocalTime();
    }

    public static global::System.DateTime UnixToDisplayDate(long seconds)
    {
        return Epoch.AddSeconds(seconds).ToLocalTime();
    }

    public static long GetEpochSpanSeconds()
    {
        return TimeToUnixSeconds(global::System.DateTime.Now);
    }

    /// <summary>
    /// GetNowDisplayStamp and GetNowPosixSeconds both pass DateTime.Now here, so they return
    /// identical seconds.
    /// </summary>
    public static long ToPosixSeconds(global::System.DateTime time)
    {
        return (long)(time.ToUniversalTime() - Epoch).TotalSeconds;
    }

    public static global::System.TimeSpan GetLaunchDuration()
    {
        return global::System.DateTime.Now - Epoch;
    }

    public static long GetCurrentEpochStamp()
    {
        return ToEpochSeconds(global::System.DateTime.Now);
    }

    public static long ToPosixTimestamp(global::System.DateTime time)
    {
        return (long)(time.ToUniversalTime() - Epoch).TotalSeconds;
    }

    public static long GetNowAsIbcStamp()
    {
        return ConvertToUnixTime(global::System.DateTime.Now);
    }

    public static long GetNowLocalStamp()
    {
        return UnixSecondsFromDate(global::System.DateTime.Now);
    }

    public static global::System.DateTime DateOfEpochSeconds(long seconds)
    {
        return Epoch.AddSeconds(seconds).ToLocalTime();
    }

    public static long ComputeUnixStamp(global::System.DateTime time)
    {
        return (long)(time.ToUniversalTime() - Epoch).TotalSeconds;
    }

    public static long GetNowDisplayStamp()
    {
        return ToPosixSeconds(global::System.DateTime.Now);
    }

    public static long EpochOffsetSeconds(global::System.DateTime time)
    {
        return (long)(time.ToUniversalTime() - Epoch).TotalSeconds;
    }

    public static long GetNowRoundedStamp()
    {
        return ConvertToEpochStamp(global::System.DateTime.Now);
    }

    public static long GetNowEpochMark()
    {
        return ToUnixTimeSeconds(global::System.DateTime.Now);
    }

    public static global::System.TimeSpan GetTimeOffsetSpan()
    {
        return global::System.DateTime.Now - Epoch;
    }

    public static global::System.DateTime EpochSecondsToLocal(long seconds)
    {
        return Epoch.AddSeconds(seconds).ToLocalTime();
    }

    public static global::System.DateTime ConvertSecondsToDate(long seconds)
    {
        return Epoch.AddSeconds(seconds).ToLocalTime();
    }

    public static global::System.DateTime FromUnixSecondsValue(long seconds)
    {
        return Epoch.AddSeconds(seconds).ToLocalTime();
    }

    public static global::System.DateTime UnixSecondsToClock(long seconds)
    {
        return Epoch.AddSeconds(seconds).ToLocalTime();
    }

    public static global::System.TimeSpan GetSinceBootSpan()
    {
        return global::System.DateTime.Now - Epoch;
    }

    public static long ToEpochOffset(global::System.DateTime time)
    {
        return (long)(time.ToUniversalTime() - Epoch).TotalSeconds;
    }

    /// <summary>
    /// Floors whole hours rather than rounding: 7199 gives 1 and 3600 gives 1. A negative input
    /// such as -1 floors to -1, not 0.
    /// </summary>
    public static int ToHourCount(int seconds)
    {
        return global::UnityEngine.Mathf.FloorToInt(seconds / 3600f);
    }

    public static long GetNowPosixSeconds()
    {
        return ToPosixSeconds(global::System.DateTime.Now);
    }

    public static global::System.TimeSpan GetEpochRemainder()
    {
        return global::System.DateTime.Now - Epoch;
    }

    /// <summary>
    /// Appends every nonzero unit in hour, minute, second order with no separators. For example,
    /// 3725 gives "1h2m5s", while 3605 gives "1h5s" because its zero minutes are skipped. If all
    /// three values were zero the result would be an empty string.
    /// </summary>
    private static string FormatAllUnits(float hours, float minutes, float seconds)
    {
        string hourText = hours + "h";
        string minuteText = minutes + "m";
        string secondText = seconds + "s";
        string result = "";
        if (hours != 0f)
        {
            result = result + hourText;
        }
        if (minutes != 0f)
        {
            result = result + minuteText;
        }
        if (seconds != 0f)
        {
            result = result + secondText;
        }
        return result;
    }

    /// <summary>
    /// Passes Now through ConvertToUnixTime, as GetNowSecondsStamp and GetNowAsIbcStamp do, so all
    /// three return the same value when called within one second.
    /// </summary>
    public static long GetNowStampSeconds()
    {
        return ConvertToUnixTime(global::System.DateTime.Now);
    }
}
