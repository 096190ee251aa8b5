// Stand-in for the installers on the download site (sambc-up.exe, setup.exe): it installs
// nothing and only records, in a .ran file beside itself, that it ran and with what.
using System;
using System.IO;
using System.Reflection;

static class Installer
{
    static void Main(string[] args)
    {
        string self = Assembly.GetExecutingAssembly().Location;
        File.AppendAllText(Path.ChangeExtension(self, ".ran"), Path.GetFileName(self) + " " + string.Join(" ", args) + Environment.NewLine);
    }
}
