/* Stand-in for the user32.dll calls the login, sales and mini box windows make (Mono on Linux has no user32):
   no window of another program can be in front here, so GetForegroundWindow gives none and SetForegroundWindow succeeds.
   The mini box's global keyboard hook is accepted but never called (no key of another program reaches us), and the
   screen capture finds no window: FindWindow, WindowFromPoint and GetAncestor give none, GetCursorPos fails. */
void *GetForegroundWindow(void) { return 0; }
int SetForegroundWindow(void *hWnd) { return 1; }
void *SetWindowsHookEx(int idHook, void *lpfn, void *hInstance, int threadId) { return (void *)1; }
int UnhookWindowsHookEx(void *hHook) { return 1; }
void *CallNextHookEx(void *hHook, int nCode, void *wParam, void *lParam) { return 0; }
void *FindWindow(const void *lpClassName, const void *lpWindowName) { return 0; }
void *WindowFromPoint(long long point) { return 0; }
void *GetAncestor(void *hWnd, unsigned int gaFlags) { return 0; }
int GetCursorPos(void *lpPoint) { return 0; }
int ClientToScreen(void *hWnd, void *lpPoint) { return 0; }
