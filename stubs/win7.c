/* Stand-in for Windows 7: uname() reports release 6.1, Mono's OSVersion. */
#include <string.h>
#include <sys/utsname.h>
#include <sys/syscall.h>
#include <unistd.h>
int uname(struct utsname *u)
{
	int r = syscall(SYS_uname, u);
	strcpy(u->release, "6.1");
	return r;
}
