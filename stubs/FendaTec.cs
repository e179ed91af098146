/*
 * Stand-in for FendaTec.exe, the host program the launcher starts; the real one is not rebuilt here.
 * Prints one line: each argument in brackets, the working folder and DOTNET_gcServer.
 */
using System;
using System.Linq;

internal static class FendaTec {
    private static void Main(string[] args) {
        Console.WriteLine(string.Concat(args.Select(a => "[" + a + "] ")) + Environment.CurrentDirectory
            + " DOTNET_gcServer=" + Environment.GetEnvironmentVariable("DOTNET_gcServer"));
    }
}
