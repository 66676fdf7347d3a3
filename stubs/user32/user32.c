/* Stand-in for Windows' user32.dll under Mono: TextBoxDisplay calls HideCaret on every focus.
   Mono loads this as libuser32.dll.so from beside the assembly. There is no caret to hide
   outside Windows, so the call only reports success. */
int HideCaret(void *hWnd)
{
    (void)hWnd;
    return 1;
}
