// Stand-in for the host program (GIS application): its MapBasic engine's record of what it was
// asked to do. Every statement, evaluation and menu command sent to the host is written to
// standard output.
using System;

namespace TeltaTro.Types
{
    public static class MapBasicLog
    {
        public static void Record(string statement)
        {
            Console.WriteLine(statement);
        }
    }
}
