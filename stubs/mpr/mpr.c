/*
 * Stand-in for Windows' mpr.dll (network connections), for the two functions DRADEVIO.CommonControl's
 * SMBClient imports: WNetAddConnection2A and WNetCancelConnection2A. A connection is made for real with
 * Debian's libsmbclient: the server's logon with the given user and password, then the share (the remote
 * name's folder) opened; the SMB session closes again, and the connection made is kept as a line (its remote
 * name) in $HOME/.smb/mpr.connections, which the cmd stand-in's "NET USE * /delete /y" empties. The server's
 * SMB port is 445, or the one in the environment variable MPR_SMB_PORT (a remote name has no room for one).
 * Answers are Win32 codes: 0; 1326 logon failure (also for a share the user may not open); 67 bad network
 * name; 53 bad network path; 2250 not connected.
 */
#include <errno.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/stat.h>
#include <libsmbclient.h>

/* Windows' NETRESOURCEA, as SMBClient's NETRESOURCE is marshalled. */
typedef struct {
    unsigned int dwScope, dwType, dwDisplayType, dwUsage;
    const char *lpLocalName, *lpRemoteName, *lpComment, *lpProvider;
} NETRESOURCEA;

/* Hands libsmbclient the user and password of the connect call. */
static void login(SMBCCTX *ctx, const char *server, const char *share, char *workgroup, int workgroupSize,
                  char *user, int userSize, char *password, int passwordSize)
{
    const char **given = smbc_getOptionUserData(ctx);
    snprintf(user, userSize, "%s", given[0] ? given[0] : "");
    snprintf(password, passwordSize, "%s", given[1] ? given[1] : "");
}

/* Drops the remote name from the list of connections (then adds it again when keep is set); answers
   whether it was listed. */
static int listed(const char *name, int keep)
{
    char path[4096], line[4096], *rest = NULL;
    size_t size = 0;
    int found = 0;
    const char *home = getenv("HOME");
    snprintf(path, sizeof path, "%s/.smb", home ? home : ".");
    mkdir(path, 0700);
    strncat(path, "/mpr.connections", sizeof path - strlen(path) - 1);
    FILE *list = fopen(path, "r"), *kept = open_memstream(&rest, &size);
    while (list && fgets(line, sizeof line, list)) {
        line[strcspn(line, "\n")] = 0;
        if (strcasecmp(line, name) == 0) found = 1; else fprintf(kept, "%s\n", line);
    }
    if (list) fclose(list);
    if (keep) fprintf(kept, "%s\n", name);
    fclose(kept);
    if ((list = fopen(path, "w")) != NULL) {
        fputs(rest, list);
        fclose(list);
    }
    free(rest);
    return found;
}

unsigned int WNetAddConnection2A(NETRESOURCEA *resource, const char *password, const char *user, int flags)
{
    const char *name = resource->lpRemoteName, *given[2] = { user, password };
    char url[4096], *c;
    /* A remote name is \\server\share[\folder...]. */
    if (name == NULL || strncmp(name, "\\\\", 2) != 0 || strchr(name + 2, '\\') == NULL) return 67;
    snprintf(url, sizeof url, "smb://%s", name + 2);
    for (c = url; *c; c++) if (*c == '\\') *c = '/';

    SMBCCTX *ctx = smbc_new_context();
    smbc_setOptionNoAutoAnonymousLogin(ctx, 1);
    smbc_setOptionUserData(ctx, given);
    if (password == NULL || password[0] == 0) {
        /* libsmbclient sends no empty password: it goes as its NT hash, as Windows sends it. */
        given[1] = "31D6CFE0D16AE931B73C59D7E0C089C0";
        smbc_setOptionUseNTHash(ctx, 1);
    }
    smbc_setFunctionAuthDataWithContext(ctx, login);
    if (getenv("MPR_SMB_PORT") != NULL) smbc_setPort(ctx, atoi(getenv("MPR_SMB_PORT")));
    if (smbc_init_context(ctx) == NULL) {
        smbc_free_context(ctx, 0);
        return 53;
    }
    SMBCFILE *folder = smbc_getFunctionOpendir(ctx)(ctx, url);
    int error = errno;
    if (folder != NULL) smbc_getFunctionClosedir(ctx)(ctx, folder);
    smbc_free_context(ctx, 1);
    if (folder == NULL) {
        return error == EACCES || error == EPERM ? 1326 : error == ENOENT || error == ENODEV ? 67 : 53;
    }
    listed(name, 1);
    return 0;
}

int WNetCancelConnection2A(const char *name, int flags, int force)
{
    return name != NULL && listed(name, 0) ? 0 : 2250;
}
