// Stand-in for BakW.exe, the maker's separate backup program, which this source does not hold.
// It does no backup: it says what it is and which program folder it was started for, and ends.
using System;

static class BakW
{
    static void Main()
    {
        Console.WriteLine("BakW.exe: 백업 프로그램 대역(stand-in) - " + AppDomain.CurrentDomain.BaseDirectory);
    }
}
