// Native glue type (the C++ side's window handle): the files only hand pointers to it on, so it holds nothing.
public struct HWND__
{
}
