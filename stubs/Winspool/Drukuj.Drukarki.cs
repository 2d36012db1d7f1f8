// Stand-in for winspool.drv's SetDefaultPrinter (the Windows print spooler, which Mono has not): no printer is
// switched here, the print engine stand-in (Drukuj.Przegladarka.cs) writes each print to a file.
namespace Program
{
    public partial class Drukuj
    {
        public static class myPrinters
        {
            public static bool SetDefaultPrinter(string Name)
            {
                return true;
            }
        }
    }
}
