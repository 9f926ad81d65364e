/* Stand-in for the two user32.dll calls the login and sales windows make (Mono on Linux has no user32):
   no window of another program can be in front here, so GetForegroundWindow gives none and SetForegroundWindow succeeds. */
void *GetForegroundWindow(void) { return 0; }
int SetForegroundWindow(void *hWnd) { return 1; }
