// Stand-in for the Game Center plugin's date helper: parses the RFC 3339 dates the plugin hands
// over; a missing or unreadable date gives .NET's zero date.
using System;
using System.Globalization;

public class GameCenterCommon
{
  public static DateTime dateFromRFC3339String(string date)
  {
    DateTimeOffset parsed;
    if (date != null && DateTimeOffset.TryParseExact(date, new string[] { "yyyy-MM-dd'T'HH:mm:ssK", "yyyy-MM-dd'T'HH:mm:ss.FFFFFFFK" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out parsed))
      return parsed.UtcDateTime;
    return new DateTime();
  }
}
