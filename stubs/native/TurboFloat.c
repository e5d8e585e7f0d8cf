/* Stand-in for the native floating-licence client (TurboFloat.dll / TurboFloat64.dll), outside
   code that cannot be had. It hands out handles and remembers whether each names a server, but
   the licence server it stands for ALWAYS refuses: no lease is ever granted, so there is no lease
   to hold or drop and no feature value. Only the entries the program calls. Strings are UTF-16
   (CharSet.Unicode); 0 is success, anything else a failure. */
#include <stdint.h>
#include <stddef.h>

#define TF_OK 0
#define TF_FAIL 1            /* bad handle or argument */
#define TF_NO_SERVER 2       /* no server named for the handle */
#define TF_NO_LEASE 3        /* the server gave no lease (always, here) */

#define MAX_HANDLES 32
#define GUID_LEN 128

typedef void (*tf_status_callback)(uint32_t status);

static struct {
    uint16_t guid[GUID_LEN];
    int has_server;
    uint16_t port;
    tf_status_callback callback;
} handles[MAX_HANDLES];
static uint32_t handle_count;

static int same(const uint16_t *a, const uint16_t *b)
{
    while (*a && *a == *b) { a++; b++; }
    return *a == *b;
}

static int valid(uint32_t handle)
{
    return handle > 0 && handle <= handle_count;
}

uint32_t TF_GetHandle(const uint16_t *versionGuid)
{
    uint32_t i;
    size_t n = 0;
    if (!versionGuid || !versionGuid[0])
        return 0;
    for (i = 0; i < handle_count; i++)
        if (same(handles[i].guid, versionGuid))
            return i + 1;
    if (handle_count == MAX_HANDLES)
        return 0;
    while (versionGuid[n] && n < GUID_LEN - 1) { handles[handle_count].guid[n] = versionGuid[n]; n++; }
    handles[handle_count].guid[n] = 0;
    return ++handle_count;
}

int32_t TF_SaveServer(uint32_t handle, const uint16_t *host, uint16_t port, uint32_t flags)
{
    if (!valid(handle) || !host || !host[0] || port == 0)
        return TF_FAIL;
    handles[handle - 1].has_server = 1;
    handles[handle - 1].port = port;
    return TF_OK;
}

int32_t TF_SetLeaseCallback(uint32_t handle, tf_status_callback callback)
{
    if (!valid(handle))
        return TF_FAIL;
    handles[handle - 1].callback = callback;
    return TF_OK;
}

int32_t TF_RequestLease(uint32_t handle)
{
    if (!valid(handle))
        return TF_FAIL;
    return handles[handle - 1].has_server ? TF_NO_LEASE : TF_NO_SERVER;
}

int32_t TF_HasLease(uint32_t handle)
{
    return valid(handle) ? TF_NO_LEASE : TF_FAIL;
}

int32_t TF_DropLease(uint32_t handle)
{
    return valid(handle) ? TF_NO_LEASE : TF_FAIL;
}

int32_t TF_GetFeatureValue(uint32_t handle, const uint16_t *name, uint16_t *value, int32_t size)
{
    if (value && size > 0)
        value[0] = 0;
    return valid(handle) ? TF_NO_LEASE : TF_FAIL;
}
