// Stand-in for Synchronizer.exe, the separate program that FormParent starts every
// SyncronizationPeriod seconds when synchronisation is on. The real program is not part of this
// source; this one only says what it is and ends with exit code 0.
using System;

namespace Synchronizer
{
    static class Program
    {
        static int Main()
        {
            Console.WriteLine("Synchronizer stand-in: no synchronisation is done.");
            return 0;
        }
    }
}
