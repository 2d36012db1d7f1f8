/* Stands in for user32.dll, the window manager of Windows, which Mono has not: ShowWindow, which 002 calls on the main
   window of the nexo add-on it finds running (Process.MainWindowHandle). Under Mono another process has no main window
   handle (0): nothing is shown and FALSE is returned, as Windows returns for no window. Built beside Program.exe as
   user32.dll, where Mono looks for it first. */
int ShowWindow(void *hWnd, int nCmdShow)
{
    return 0;
}
