/*
 * Stand-in for the recorder vendor's native SDK wrapper RSSDKWrapper, which can't be had here.
 * RsPInvoke calls it for the series-4000 LAN search (Series4000Searcher,
 * NvrRsSearch, Series4000) and for the recorder driver (NvrRsDevice through
 * NvrRsWrapper). Its protocol is not in the tree, so no device is found or reached: the searches
 * call no callback and give no session, a device handle can be made but its login fails, and
 * every query, stream, record search and PTZ call answers the SDK's failure, as the SDK does when
 * no recorder answers. Only the called entry points are here. Built as libRSSDKWrapper.so by
 * stubs/Stubs.csproj.
 */

#include <stddef.h>

/* rs_error_code of the RsPInvoke */
enum
{
    rs_need_login_first = -13,
    rs_session_not_found = -5,
    rs_device_not_found = -4,
    rs_fail = -1,
    rs_success = 0
};

/* The handle rs_create_device gives; the SDK keeps nothing for it. */
static char device;

int rs_sdk_wrapper_init(const char *param) { (void)param; return rs_success; }

void *rs_create_device(void) { return &device; }
int rs_destroy_device(void *dev) { (void)dev; return rs_success; }

int rs_device_login(void *dev, const char *param, void *conn_cb, void *alarm_cb, void *user_param)
{
    (void)dev; (void)param; (void)conn_cb; (void)alarm_cb; (void)user_param;
    return rs_fail;
}
int rs_device_logout(void *dev) { (void)dev; return rs_need_login_first; }
int rs_get_login_rsp(void *dev, void *buf, int length) { (void)dev; (void)buf; (void)length; return rs_need_login_first; }
int rs_query_param(void *dev, const char *param, void *buf, int length)
{
    (void)dev; (void)param; (void)buf; (void)length;
    return rs_need_login_first;
}
int rs_ptz_control(void *dev, const char *param) { (void)dev; (void)param; return rs_need_login_first; }

void *rs_start_preview(void *param) { (void)param; return NULL; }
int rs_stop_preview(void *sess) { (void)sess; return rs_session_not_found; }
void *rs_start_remote_playback(void *param) { (void)param; return NULL; }
int rs_stop_playback(void *sess) { (void)sess; return rs_session_not_found; }

void *rs_search_record_by_day(void *dev, const char *param, void *day_cb, void *user_param)
{
    (void)dev; (void)param; (void)day_cb; (void)user_param;
    return NULL;
}
void *rs_search_record_by_month(void *dev, const char *param, void *month_cb, void *user_param)
{
    (void)dev; (void)param; (void)month_cb; (void)user_param;
    return NULL;
}
int rs_stop_search_record(void *sess) { (void)sess; return rs_session_not_found; }

int rs_search_device(const char *param, void *callback, void *user_param)
{
    (void)param; (void)callback; (void)user_param;
    return rs_device_not_found;
}
int rs_modify_device(const char *param) { (void)param; return rs_device_not_found; }
void *rs_start_multi_search(const char *param, void *callback, void *user_param)
{
    (void)param; (void)callback; (void)user_param;
    return NULL;
}
int rs_stop_multi_search(void *session_id) { (void)session_id; return rs_session_not_found; }
