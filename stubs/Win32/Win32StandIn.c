/*
 * Stand-in for the Windows DLLs user32, kernel32 and shell32, limited to the functions the console
 * P/Invokes (SELDALIO/TransactionManager.cs, SELDALIO/PSTransactionManager.cs, SystemMenuHandler.cs,
 * TaskBarHandler.cs and the Win32 class). Built as libWin32StandIn.so next to the exe by
 * stubs/Win32/Win32.targets and reached through the <dllmap> entries of SmartAttendantConsole.exe.config,
 * which apply only when not on Windows; on Windows the real DLLs are used.
 * Parameter types follow the console's declarations. It never changes this machine's clock, windows
 * or settings. SetWindowPos (Util/ToolTipNativeMethods.cs) is not here: on Mono that code returns
 * before the call.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <pthread.h>
#include <stdint.h>
#include <stdlib.h>
#include <time.h>

#define WM_TIMER        0x0113
#define MF_BYPOSITION   0x0400

/* ---- user32: SetTimer / KillTimer ----
 * Timers repeat every uElapse ms until killed, as on Windows. One timer thread of this library
 * keeps the times; each due callback runs on a short-lived thread that it waits for, so callbacks
 * run one at a time (on Windows the message loop of the setting thread calls them) and no thread
 * Mono attached for a callback lives on to hold the program open at exit. A timer is keyed by
 * window and id; for a NULL window Windows uses the id only if it matches a running timer, the
 * stand-in always uses it, so the callers' own ids reach the callback and KillTimer. No callback runs
 * once Mono is shutting down: attaching a new thread to the ending runtime aborts the process. */
typedef void (*TIMERPROC)(void *hWnd, unsigned int nMsg, int nIDEvent, int dwTime);

typedef struct Timer
{
	void *hWnd;
	int nIDEvent;
	int nElapse;
	TIMERPROC pfnProc;
	struct timespec tDue;
	struct Timer *pNext;
} Timer;

static Timer *s_pTimers = NULL;
static pthread_mutex_t s_oLock = PTHREAD_MUTEX_INITIALIZER;
static pthread_cond_t s_oWake;
static pthread_once_t s_oOnce = PTHREAD_ONCE_INIT;
static int (*s_pfnShuttingDown)(void);	/* Mono's mono_runtime_is_shutting_down; NULL outside Mono */

static void AddMs(struct timespec *t, int nMs)
{
	t->tv_sec += nMs / 1000;
	t->tv_nsec += (long)(nMs % 1000) * 1000000L;
	if (t->tv_nsec >= 1000000000L) { t->tv_sec++; t->tv_nsec -= 1000000000L; }
}

static int IsBefore(const struct timespec *a, const struct timespec *b)
{
	return a->tv_sec < b->tv_sec || (a->tv_sec == b->tv_sec && a->tv_nsec < b->tv_nsec);
}

typedef struct Call
{
	TIMERPROC pfnProc;
	void *hWnd;
	int nIDEvent;
	int dwTime;
} Call;

static void *CallThread(void *pArg)
{
	Call *pCall = (Call *)pArg;
	pCall->pfnProc(pCall->hWnd, WM_TIMER, pCall->nIDEvent, pCall->dwTime);
	return NULL;
}

static void *TimerThread(void *pArg)
{
	struct timespec tNow, tDue;
	Timer *pTimer, *pFirst;
	Call oCall;
	pthread_t oThread;
	(void)pArg;

	pthread_mutex_lock(&s_oLock);
	for (;;)
	{
		pFirst = NULL;
		for (pTimer = s_pTimers; pTimer != NULL; pTimer = pTimer->pNext)
			if (pFirst == NULL || IsBefore(&pTimer->tDue, &pFirst->tDue)) pFirst = pTimer;

		if (pFirst == NULL) { pthread_cond_wait(&s_oWake, &s_oLock); continue; }

		clock_gettime(CLOCK_MONOTONIC, &tNow);
		if (IsBefore(&tNow, &pFirst->tDue))
		{
			tDue = pFirst->tDue;
			pthread_cond_timedwait(&s_oWake, &s_oLock, &tDue);
			continue;
		}

		/* Due: re-arm, then call without the lock, so the callback may set or kill timers. */
		oCall.pfnProc = pFirst->pfnProc;
		oCall.hWnd = pFirst->hWnd;
		oCall.nIDEvent = pFirst->nIDEvent;
		oCall.dwTime = (int)(tNow.tv_sec * 1000 + tNow.tv_nsec / 1000000);
		pFirst->tDue = tNow;
		AddMs(&pFirst->tDue, pFirst->nElapse);

		pthread_mutex_unlock(&s_oLock);
		if ((s_pfnShuttingDown == NULL || !s_pfnShuttingDown())
			&& pthread_create(&oThread, NULL, CallThread, &oCall) == 0) pthread_join(oThread, NULL);
		pthread_mutex_lock(&s_oLock);
	}
	return NULL;
}

static void StartTimerThread(void)
{
	pthread_condattr_t oAttr;
	pthread_t oThread;

	s_pfnShuttingDown = (int (*)(void))dlsym(RTLD_DEFAULT, "mono_runtime_is_shutting_down");
	pthread_condattr_init(&oAttr);
	pthread_condattr_setclock(&oAttr, CLOCK_MONOTONIC);
	pthread_cond_init(&s_oWake, &oAttr);
	pthread_create(&oThread, NULL, TimerThread, NULL);
	pthread_detach(oThread);
}

int SetTimer(void *hWnd, int nIDEvent, int uElapse, TIMERPROC pfnProc)
{
	Timer *pTimer;

	pthread_once(&s_oOnce, StartTimerThread);
	pthread_mutex_lock(&s_oLock);
	for (pTimer = s_pTimers; pTimer != NULL; pTimer = pTimer->pNext)
		if (pTimer->hWnd == hWnd && pTimer->nIDEvent == nIDEvent) break;

	/* An existing timer with the same window and id is replaced. */
	if (pTimer == NULL)
	{
		pTimer = (Timer *)calloc(1, sizeof(Timer));
		if (pTimer == NULL) { pthread_mutex_unlock(&s_oLock); return 0; }
		pTimer->hWnd = hWnd;
		pTimer->nIDEvent = nIDEvent;
		pTimer->pNext = s_pTimers;
		s_pTimers = pTimer;
	}
	pTimer->nElapse = uElapse;
	pTimer->pfnProc = pfnProc;
	clock_gettime(CLOCK_MONOTONIC, &pTimer->tDue);
	AddMs(&pTimer->tDue, uElapse);

	pthread_cond_signal(&s_oWake);
	pthread_mutex_unlock(&s_oLock);

	/* Windows returns a nonzero value for a window's timer and the timer's id without a window. */
	return hWnd != NULL ? 1 : nIDEvent;
}

int KillTimer(void *hWnd, int nIDEvent)
{
	Timer **ppTimer, *pTimer;
	int bFound = 0;

	pthread_mutex_lock(&s_oLock);
	for (ppTimer = &s_pTimers; *ppTimer != NULL; ppTimer = &(*ppTimer)->pNext)
	{
		if ((*ppTimer)->hWnd == hWnd && (*ppTimer)->nIDEvent == nIDEvent)
		{
			pTimer = *ppTimer;
			*ppTimer = pTimer->pNext;
			free(pTimer);
			bFound = 1;
			break;
		}
	}
	pthread_mutex_unlock(&s_oLock);
	return bFound;
}

/* ---- user32: the window's system menu ----
 * No window here has a Windows system menu, so the stand-in keeps for each window its own copy
 * of the standard one (Restore, Move, Size, Minimize, Maximize, separator, Close) that
 * GetMenuItemCount and RemoveMenu work on. The menu handle is the copy's index + 1. */
static const unsigned int s_auSysMenu[] = { 0xF120, 0xF010, 0xF000, 0xF020, 0xF030, 0, 0xF060 };
#define SYSMENU_COUNT ((int)(sizeof(s_auSysMenu) / sizeof(s_auSysMenu[0])))

typedef struct SysMenu
{
	int hWnd;
	int nCount;
	unsigned int auItem[SYSMENU_COUNT];
} SysMenu;

static SysMenu *s_pMenus = NULL;
static int s_nMenus = 0;
static pthread_mutex_t s_oMenuLock = PTHREAD_MUTEX_INITIALIZER;

static void ResetMenu(SysMenu *pMenu)
{
	int i;
	for (i = 0; i < SYSMENU_COUNT; i++) pMenu->auItem[i] = s_auSysMenu[i];
	pMenu->nCount = SYSMENU_COUNT;
}

static SysMenu *MenuFromHandle(int hMenu)
{
	return (hMenu >= 1 && hMenu <= s_nMenus) ? &s_pMenus[hMenu - 1] : NULL;
}

/* bRevert TRUE restores the standard menu and returns NULL; FALSE returns the window's copy. */
intptr_t GetSystemMenu(int hWnd, int bRevert)
{
	SysMenu *pGrown;
	int i, hMenu = 0;

	if (hWnd == 0) return 0;
	pthread_mutex_lock(&s_oMenuLock);
	for (i = 0; i < s_nMenus; i++)
		if (s_pMenus[i].hWnd == hWnd) { hMenu = i + 1; break; }

	if (hMenu == 0 && !bRevert)
	{
		pGrown = (SysMenu *)realloc(s_pMenus, (s_nMenus + 1) * sizeof(SysMenu));
		if (pGrown != NULL)
		{
			s_pMenus = pGrown;
			s_pMenus[s_nMenus].hWnd = hWnd;
			ResetMenu(&s_pMenus[s_nMenus]);
			hMenu = ++s_nMenus;
		}
	}
	else if (hMenu != 0 && bRevert)
	{
		ResetMenu(&s_pMenus[hMenu - 1]);
	}
	pthread_mutex_unlock(&s_oMenuLock);
	return bRevert ? 0 : hMenu;
}

intptr_t GetMenuItemCount(int hMenu)
{
	SysMenu *pMenu;
	int nCount;

	pthread_mutex_lock(&s_oMenuLock);
	pMenu = MenuFromHandle(hMenu);
	nCount = pMenu != NULL ? pMenu->nCount : -1;
	pthread_mutex_unlock(&s_oMenuLock);
	return nCount;
}

/* Removes by zero-based position with MF_BYPOSITION, otherwise by command id. */
intptr_t RemoveMenu(int hMenu, int nPosition, unsigned int wFlags)
{
	SysMenu *pMenu;
	int i, nIndex = -1;

	pthread_mutex_lock(&s_oMenuLock);
	pMenu = MenuFromHandle(hMenu);
	if (pMenu != NULL)
	{
		if (wFlags & MF_BYPOSITION)
		{
			if (nPosition >= 0 && nPosition < pMenu->nCount) nIndex = nPosition;
		}
		else
		{
			for (i = 0; i < pMenu->nCount; i++)
				if (pMenu->auItem[i] != 0 && pMenu->auItem[i] == (unsigned int)nPosition) { nIndex = i; break; }
		}
	}
	if (nIndex >= 0)
	{
		for (i = nIndex; i < pMenu->nCount - 1; i++) pMenu->auItem[i] = pMenu->auItem[i + 1];
		pMenu->nCount--;
	}
	pthread_mutex_unlock(&s_oMenuLock);
	return nIndex >= 0;
}

/* The stand-in draws no menu bar. */
intptr_t DrawMenuBar(int hWnd)
{
	return hWnd != 0;
}

/* ---- user32: finding and raising another copy's window ----
 * The stand-in knows no top-level windows and changes none: FindWindow finds nothing, and the
 * others report that no window was shown, raised or brought to the foreground. */
void *FindWindow(const char *lpClassName, const char *lpWindowName)
{
	(void)lpClassName; (void)lpWindowName;
	return NULL;
}

int ShowWindow(void *hWnd, int nCmdShow)
{
	(void)hWnd; (void)nCmdShow;
	return 0;
}

int BringWindowToTop(void *hWnd)
{
	(void)hWnd;
	return 0;
}

int SetForegroundWindow(void *hWnd)
{
	(void)hWnd;
	return 0;
}

/* ---- kernel32: SetLocalTime ----
 * Reports success and leaves this machine's clock as it is. */
typedef struct SYSTEMTIME
{
	unsigned short wYear, wMonth, wDayOfWeek, wDay, wHour, wMinute, wSecond, wMilliseconds;
} SYSTEMTIME;

int SetLocalTime(const SYSTEMTIME *lpSystemTime)
{
	return lpSystemTime != NULL;
}

/* ---- shell32: SHAppBarMessage ----
 * There is no Windows taskbar here: ABM_GETTASKBARPOS fails and leaves the data as it is, and
 * ABM_GETSTATE reports neither auto-hide nor always-on-top (0); no other message is sent. */
unsigned int SHAppBarMessage(int dwMessage, void *pData)
{
	(void)dwMessage; (void)pData;
	return 0;
}
