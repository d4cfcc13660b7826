class SM
{
    private string s;
    public string PrgStartDIR()
    {
        // Location is the full path of this assembly's file, including its file name.
        s = System.Reflection.Assembly.GetExecutingAssembly().Location;
        return s;
    }
    public string PrgStartDIR2()
    {
        // Directory of the assembly file plus "\\", e.g. C:\App\x.exe gives C:\App\.
        s = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + "\\";
        return s;
    }
}
