using System.Diagnostics;
using Quasaren.Common.Interfaces;

namespace Quasaren.App
{
    /// <summary>Komunikaty otwierania i zamykania root, przekazane do śladu programu.</summary>
    class StartCmd : ICmd
    {
        public void AddText(string Text, WarningsCode code, object Parent)
        {
            Trace.WriteLine(code + ": " + Text);
        }

        public int Progress { get; set; }
    }
}
