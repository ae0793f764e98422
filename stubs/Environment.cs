// Stand-in for the Windows system directory: under Mono off Windows Environment.SystemDirectory
// is empty. Program's own namespace finds this class before System.Environment, and
// Program.GetSerial takes the drive letter of the system directory from it.
namespace EleActivation
{
    internal static class Environment
    {
        internal static string SystemDirectory => @"C:\Windows\System32";
    }
}
