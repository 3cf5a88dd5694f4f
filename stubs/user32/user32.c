/* Stand-in for Windows' user32.dll (EnumChildWindows, GetWindowText, GetClassName, PostMessage):
 * there are no Win32 windows on Linux, so it enumerates none and the calls return 0. MapPrez.csproj
 * builds it with gcc as libuser32.so beside MapPrez.dll, where Mono looks for DllImport("user32.dll"). */
typedef int (*CallBackPtr)(int hwnd, int lParam);

int EnumChildWindows(void *hWndParent, CallBackPtr lpEnumFunc, int lParam) { return 0; }
int GetWindowText(void *hWnd, char *lpString, int nMaxCount) { return 0; }
int GetClassName(void *hWnd, char *lpClassName, int nMaxCount) { return 0; }
int PostMessage(void *hWnd, unsigned int Msg, int wParam, int lParam) { return 0; }
