using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

/// <summary>
/// Small helpers for the program's own location, today's date as text, and checking business
/// registration numbers.
/// </summary>
internal class SM
{
    public string PrgStartPath()
    {
        return System.Reflection.Assembly.GetExecutingAssembly().Location;
    }

    public string PrgStartDIR()
    {
        // Appends the directory separator so callers can concatenate a file name directly onto
        // the folder path.
        return System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + System.IO.Path.DirectorySeparatorChar;
    }

    /// <summary>
    /// Opens a page or a file with its default program, as Process.Start does on Windows. Mono
    /// on Linux does not hand such a start to xdg-open (it throws Win32Exception "Cannot find the
    /// specified file"), so there xdg-open is started with it.
    /// </summary>
    public void OpenPage(string page)
    {
        if (Environment.OSVersion.Platform == PlatformID.Unix)
            System.Diagnostics.Process.Start("xdg-open", "\"" + page + "\"");
        else
            System.Diagnostics.Process.Start(page);
    }

    public string TO_Day()
    {
        // Takes the first 10 characters of the culture-dependent date text and drops hyphens, so
        // "2024-03-05 ..." becomes "20240305"; other date formats give other results.
        return System.DateTime.Today.ToString().Substring(0, 10).Replace("-", "");
    }

    public string TO_Day2()
    {
        return System.DateTime.Today.ToString().Substring(0, 10);
    }

    /// <summary>
    /// Returns true only for 10 digits, hyphens ignored, whose last digit matches the weighted
    /// checksum; any other length returns false.
    /// </summary>
    public bool is_SUZnum(string cpIdenti)
    {
        cpIdenti = cpIdenti.Replace("-", "");

        if (cpIdenti.Length != 10)
        {
            return false;
        }
        else
        {
            int intSUM = 0;
            string weights = "137137135";

            // Multiplies each of the first nine digits by its weight and sums them.
            for (int i = 0; i < weights.Length; i++) intSUM += (int)char.GetNumericValue(cpIdenti[i]) * (int)char.GetNumericValue(weights[i]);
            // Adds the tens digit of the ninth digit times 5, e.g. digit 7 gives 35 / 10 = 3.
            intSUM += ((int)char.GetNumericValue(cpIdenti[8]) * 5 / 10);
            intSUM %= 10;
            // The check digit is 10 minus the remainder, or 0 when the remainder is already 0.
            if (intSUM != 0) intSUM = 10 - intSUM;
            if (intSUM != (int)char.GetNumericValue(cpIdenti[9])) return false;

            return true;
        }
    }

}
