/*
 * Starts device discovery through the native library and passes each reported device, deserialized
 * from JSON, to a caller's handler. The single search and the multi search each keep one native
 * callback delegate and one user handler in static fields. A new call replaces the handler, so
 * results go only to the latest caller. The multi search returns a session handle that
 * StopMultiSearch ends.
 */
using Newtonsoft.Json;
using static BelvoRix.JsonModels.JsonModels;
using System;
using System.Runtime.ExceptionServices;
using System.Security;
using BelvoRix.PInvoke;
using static BelvoRix.PInvoke.RsPInvoke;

namespace BelvoRix
{
    public static class Searcher
    {
        /// <summary>
        /// Static fields keep the native delegates reachable for the life of the process.
        /// </summary>
        private static search_device_callback search_device_callback_;
        private static Action<search_device_cb_json> searchingCallback_;
        private static multi_search_device_callback multi_search_device_callback_;
        private static Action<multi_search_device_cb_json> multi_searchingCallback_;

        /// <summary>
        /// search devices local network
        /// </summary>
        /// <param name="callBack"></param>
        /// <returns></returns>
        public static rs_error_code Search(Action<search_device_cb_json> callBack)
        {
            // The native delegate is created on demand; the handler set below is what results are
            // forwarded to.
            if (searchingCallback_ == null)
                search_device_callback_ = new search_device_callback(searchCallback);
            searchingCallback_ = callBack;
            var param = new search_device_json();
            param.oemType = "default";
            string str = JsonConvert.SerializeObject(param);
            // Returns the native call's result code; devices arrive later through searchCallback.
            return rs_search_device(str, search_device_callback_, new IntPtr(666));
        }



        /// <summary>
        /// Text that fails to deserialize, and a null result, are dropped without telling the
        /// handler.
        /// </summary>
        private static void searchCallback(string param, IntPtr user_param)
        {
            search_device_cb_json searchInfo;
            try
            {
                searchInfo = JsonConvert.DeserializeObject<search_device_cb_json>(param);
            }
            catch
            {
                return;
            }
            if (searchingCallback_ != null && searchInfo != null)
                searchingCallback_(searchInfo);
        }




        public static rs_error_code ModifyDevice(modify_device_json param)
        {
            string str = JsonConvert.SerializeObject(param);
            return RsPInvoke.rs_modify_device(str);
        }

        /// <summary>
        /// The returned handle is the session to pass to StopMultiSearch.
        /// </summary>
        public static IntPtr StartMultiSearch(Action<multi_search_device_cb_json> callBack)
        {
            if (multi_searchingCallback_ == null)
                multi_search_device_callback_ = new multi_search_device_callback(multiSearchCallback);
            multi_searchingCallback_ = callBack;
            var param = new rs_start_multi_search_json();
            string str = JsonConvert.SerializeObject(param);
            return rs_start_multi_search(str, multi_search_device_callback_, new IntPtr(666));
        }

        public static rs_error_code StopMultiSearch(IntPtr sessionId)
        {
            return rs_stop_multi_search(sessionId);
        }

        private static void multiSearchCallback(string param, IntPtr user_param)
        {
            // A null message is ignored; other messages are deserialized and forwarded like single
            // search results.
            if (param == null) return;
            multi_search_device_cb_json searchInfo;
            try
            {
                searchInfo = JsonConvert.DeserializeObject<multi_search_device_cb_json>(param);
            }
            catch
            {
                return;
            }
            if (multi_searchingCallback_ != null && searchInfo != null)
                multi_searchingCallback_(searchInfo);
        }
    }
}
