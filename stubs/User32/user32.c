/*
 * Stand-in for the Win32 message-queue calls of user32.dll that the program's DoEvents helpers make. Under Mono
 * the Windows Forms messages are not kept in a Win32 queue, so no message is ever waiting here. Built by gcc into
 * libuser32.so, which Mono loads for DllImport("user32.dll").
 */
int PeekMessage(void *msg, int hwnd, int filterMin, int filterMax, int remove)
{
	return 0;
}

int TranslateMessage(void *msg)
{
	return 0;
}

int DispatchMessage(void *msg)
{
	return 0;
}
