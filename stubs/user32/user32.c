/* Stand-in for the Windows user32.dll window calls (native, reached through a <dllmap> in the
   program's .config). Mono's WinForms windows are not native windows another process can reach,
   so there is no window to restore or bring forward: both calls report that nothing was done. */

int ShowWindow(void *handle, int nCmd)
{
    return 0;
}

int SetForegroundWindow(void *handle)
{
    return 0;
}
