using System.Runtime.InteropServices;

namespace Program
{
    public partial class Drukuj
    {
        public static class myPrinters
        {
            [DllImport("winspool.drv", CharSet = CharSet.Auto, SetLastError = true)]
            public static extern bool SetDefaultPrinter(string Name);
        }
    }
}
