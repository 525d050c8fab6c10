using System;
using System.Globalization;

/// <summary>
/// Runs a check under a culture whose decimal separator is a comma.
/// </summary>
static class CommaCulture
{
    public static void Run(Action check)
    {
        CultureInfo culture = CultureInfo.CurrentCulture;
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        try
        {
            check();
        }
        finally
        {
            CultureInfo.CurrentCulture = culture;
        }
    }
}
