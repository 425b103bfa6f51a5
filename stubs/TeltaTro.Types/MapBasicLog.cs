// Stand-in for the host program (GIS application): its MapBasic engine's record of what it was
// asked to do. Every statement, evaluation and menu command sent to the host is kept here and
// written to standard output.
using System;
using System.Collections.Generic;

namespace TeltaTro.Types
{
    public static class MapBasicLog
    {
        private static readonly List<string> _statements = new List<string>();

        /// <summary>
        /// What was sent to the host, oldest first.
        /// </summary>
        public static IReadOnlyList<string> Statements
        {
            get
            {
                lock (_statements)
                {
                    return _statements.ToArray();
                }
            }
        }

        public static void Record(string statement)
        {
            lock (_statements)
            {
                _statements.Add(statement);
            }
            Console.WriteLine(statement);
        }

        public static void Clear()
        {
            lock (_statements)
            {
                _statements.Clear();
            }
        }
    }
}
