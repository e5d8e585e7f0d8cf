// Stand-in for the Win32FileIO library's WinFileIO (an unbuffered Win32 ReadFile/WriteFile file
// wrapper, not served by any package). FileBaseWIO only holds one in a field; no member is called.
namespace Win32FileIO
{
    public class WinFileIO
    {
    }
}
