/*
 * Lists and downloads video archive files from a device's memory card through its
 * storagemanagement.cgi HTTP interface. GetInfoList fetches the list as text lines and turns each
 * tab-separated line into a FileInfoTiny. GetDataPeriod takes the earliest and latest dates from
 * that list, and the device-based DownloadingUpdate_FromSD filters it by a date range. The
 * download loop passes the local card folder and the names to
 * DynaFileMannager.FilesList_ToDownload and works through the names it returns. For each file it
 * waits for the device connection, probes with RemoteFileExists and downloads with
 * DownloadFile_Binary, retrying until the file is finished or skipped. Progress goes to IProgress
 * as an equal share of 100 per file.
 */
using Seldelor.Utilities.Ranges;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Net;
using static Quasaren.Common.Root;
using Quasaren.Common.Static;
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

namespace Quasaren.Devices.Solmelio
{
    /// <summary>
    /// Проверка и скачивание видеоархива через HttpCGI
    /// </summary>
    internal static class SolmelioHttpCgi
    {
        /// <summary>
        /// Возвращает занятые интервалы (минимальный, максимальный)
        /// </summary>
        /// <param name="urlString"></param>
        /// <param name="user"></param>
        /// <param name="pathString"></param>
        /// <returns></returns>
        public static bool GetDataPeriod(string urlString,  NetworkCredential user, string pathString, out Range<DateTime> interval)
        {
            try
            {
                string[] b = GetFileList(urlString, user);
                // Any failure here lands in the catch and gives false: a null list from
                // GetInfoList (OrderBy throws on null), a null entry from a malformed line, or an
                // empty list (FirstOrDefault yields null and .Date throws).
                FileInfoTiny[] c =  GetInfoList(urlString, user).OrderBy(a=>a.Date).ToArray();
                // After sorting, the first and last entries hold the extreme dates, e.g. files
                // dated 10:00, 08:00 and 12:00 give the interval 08:00 to 12:00.
                interval = new Range<DateTime>(c.FirstOrDefault().Date, c.LastOrDefault().Date);
            }
            catch (Exception)
            {
                // The out value must still be assigned, so failure is reported as an empty
                // interval at DateTime.MinValue.
                interval = new Range<DateTime>(DateTime.MinValue, DateTime.MinValue);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Скачас обновлении с карты памяти, для установленного устройства.
        /// </summary>
        /// <param name="device"></param>
        /// <param name="progress"></param>
        /// <returns></returns>
        public static bool DownloadingUpdate_FromSD(DeviceIP device, Range<DateTime> range,  IProgress progress)
        {
            // The local folder is derived from the device's string form and is created if missing,
            // so that File.Create in DownloadFile_Binary has a place to write.
            string pathString = Paths.Camera_SdDirectory(device.ToString());
            string urlString = device.AddressWithWWWPort;
            NetworkCredential user = device.Credential;
            if (!Directory.Exists(pathString))
            {
                Directory.CreateDirectory(pathString);
            }

            // Only names whose listed date falls in the range are kept. GetInfoList returns null
            // on any request or parse error, and this overload has no try, so that case surfaces
            // as an ArgumentNullException from Where.
            string[] b =  GetInfoList(urlString, user).Where(a=> range.Contains(a.Date)).Select(a => a.FileName).ToArray();
            string[] FilesToDownload = DynaFileMannager.FilesList_ToDownload(pathString, b);
            // Each file adds an equal share, e.g. 4 files give 25 each; with no files the division
            // yields infinity, but the loop then never runs.
            double part = 100.0 / FilesToDownload.Count();
            progress.ProgressValue = 0;

            // cycCount is not reset per file, so the 0 to 4 waiting dots (cycCount % 5) keep
            // cycling across files.
            int cycCount = 0;
            foreach (string fileName in FilesToDownload)
            {

                progress.ProgressInfo = fileName;
                bool isOk = false;

                do
                {
                    // While the device is offline the loop polls every 10 s; continue jumps to the
                    // while test, and since isOk is still false it comes straight back here.
                    if(!device.IsConnected)
                    {
                        Thread.Sleep(10000);
                        cycCount++;
                        progress.ProgressInfo = fileName + " " + new string('.', cycCount % 5);
                        continue;

                    }
                    // The probe is sent to the device address, not to the file: a 200 answer leads
                    // to the download, NotExist skips the file via break, and Error (no HTTP
                    // reply) leaves isOk false for another attempt.
                    RemoteFileStatusCode status = RemoteFileExists(urlString, user);
                    if (status == RemoteFileStatusCode.Exist)
                    {
                        isOk = DownloadFile_Binary(urlString, user, fileName, pathString);
                    }
                    else if (status == RemoteFileStatusCode.NotExist)
                        break;

                    // There is no attempt limit: the do loop ends only when DownloadFile_Binary
                    // returns true or the probe reports NotExist.
                    if (!isOk && device.IsConnected)
                        Thread.Sleep(500);

                } while (!isOk);

                // Skipped files advance progress too, so after the last file the value is about
                // 100 either way.
                progress.ProgressValue += part;
            }

            // Download failures are retried inside the loop rather than reported, so a finished
            // loop always returns true.
            return true;
        }

        [Obsolete]
        public static bool DownloadingUpdate_FromSD(string urlString, NetworkCredential user, string pathString, IProgress progress)
        {
            // Any exception, including a request failure in GetFileList, ends in the catch and
            // returns false.
            try
            {
                if (!Directory.Exists(pathString))
                {
                    Directory.CreateDirectory(pathString);
                }

                string[] filist = GetFileList(urlString, user);
                string[] downloadingFilelist = DynaFileMannager.FilesList_ToDownload(pathString, filist);

                progress.ProgressValue = 0;
                double part = 100.0 / downloadingFilelist.Count();
                foreach (string fName in downloadingFilelist)
                {
                    progress.ProgressInfo = fName;
                    // The result is ignored: each file gets one attempt, and progress advances
                    // even if it failed.
                    DownloadFile_Binary(urlString, user, fName, pathString);
                    progress.ProgressValue += part;
                }

            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Получение информации о файлах видеоархива. 
        /// Протокол HTTP, метод GET.
        /// </summary>
        /// <param name="url">IP или адрес соединения</param>
        /// <param name="user">Имя пользователя</param>
        /// <param name="timeout">Таймаут ожидания соединения</param>
        /// <param name="device">Quasaren-устройство, которое запрашивается</param>
        /// <param name="enc">Кодировка ответа устройства</param>
        /// <returns></returns>
        private static FileInfoTiny[] GetInfoList(string url, NetworkCredential user, int timeout = 5000, IDevice device = null, Encoding enc = null)
        {
            try
            {
                // ToArray forces the parsing inside the try, so a DateTime.Parse or
                // Convert.ToInt64 failure on any single line makes the whole method return null,
                // just like a request error.
                return  HttpAPI.SendRequest(url + "/cgi-bin/admin/storagemanagement.cgi?action=list", user, timeout, device, enc)
                    .Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(a =>ParseFileInfoTiny( a)).ToArray();
            }
            catch (Exception)
            {
            }

            return null;
        }

        /// <summary>
        /// Expects exactly three tab-separated fields: name, date text and byte length. Empty
        /// fields are dropped first, so doubled tabs still count as three. Any other count returns
        /// null, and callers keep such nulls in the array.
        /// </summary>
        private static FileInfoTiny ParseFileInfoTiny(string line)
        {
            FileInfoTiny info = null;
            string[] set = line.Split(new char[] { '\t' }, StringSplitOptions.RemoveEmptyEntries);
            if (set.Length == 3)
            {
                info = new FileInfoTiny();
                info.FileName = set[0];
                info.Date = DateTime.Parse(set[1]);
                info.Length = Convert.ToInt64(set[2]);
            }

            return info;
        }

        /// <summary>
        /// Получение списка файлов видеоархива. 
        /// Протокол HTTP, метод GET.
        /// </summary>
        /// <param name="url">IP или адрес соединения</param>
        /// <param name="user">Имя пользователя</param>
        /// <param name="timeout">Таймаут ожидания соединения</param>
        /// <param name="device">Quasaren-устройство, которое запрашивается</param>
        /// <param name="enc">Кодировка ответа устройства</param>
        /// <returns></returns>
        private static string[] GetFileList (string url, NetworkCredential user, int timeout = 5000, IDevice device = null, Encoding enc = null)
        {
            // Sends the same request as GetInfoList but keeps only the text before the first tab.
            // Split always returns at least one element, so First never throws. Request errors are
            // not caught here.
            return HttpAPI.SendRequest(url + "/cgi-bin/admin/storagemanagement.cgi?action=list", user, timeout, device, enc)
                .Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(a => a.Split('\t').First()).ToArray();
        }

        /// <summary>
        /// Скачивание одного файла. 
        /// Протокол HTTP, метод GET.
        /// </summary>
        /// <param name="url">IP или адрес соединения</param>
        /// <param name="user">Имя пользователя DOWNLOAD</param>
        /// <param name="fileName">Полный путь к удаленному файлу</param>
        /// <param name="DirectoryPath">Путь к скачиваемому файлу файлу</param>
        /// <param name="timeout">Таймаут ожидания соединения</param>
        /// <param name="customHeaders">Заголовок отправки запроса</param>
        /// <returns></returns>
        private static bool DownloadFile_Binary(string url, NetworkCredential user, string fileName, string DirectoryPath, int timeout = 1000, bool customHeaders = true)
        {
            try
            {
                // The file name is appended to the query without escaping.
                url += "/cgi-bin/admin/storagemanagement.cgi?action=download&filename=";
                HttpWebRequest request = WebRequest.Create(url + fileName) as HttpWebRequest;

                if (request != null)
                {
                    using (request as IDisposable)
                    {
                        request.Method = "GET";
                        request.Timeout = timeout;
                        request.ServicePoint.ConnectionLimit = ServicePointManager.DefaultConnectionLimit;
                        // With customHeaders the Basic header goes out on the first request, built
                        // from the Encoding.Default bytes of user:password. Otherwise the
                        // credentials are used only after the server's challenge.
                        if (customHeaders)
                        {
                            string authInfo = user.UserName + ":" + user.Password;  //для авторизации пользователя
                            request.Headers.Add("Authorization", "Basic " + Convert.ToBase64String(Encoding.Default.GetBytes(authInfo)));
                        }
                        else
                        {
                            request.Credentials = new NetworkCredential(user.UserName, user.Password);
                        }

                        // GetResponse throws WebException for error statuses, so any response
                        // reaching here is a non-error one. Only 200 writes a file, yet every
                        // response ends in return true.
                        using (HttpWebResponse response = request.GetResponse() as HttpWebResponse)
                        {
                            if (response != null)
                                if (response.StatusCode == HttpStatusCode.OK)
                                {
                                    int bufferSize = 1024;
                                    Stream s_responce = response.GetResponseStream();
                                    byte[] buffer = new byte[bufferSize];
                                    int reads;
                                    // File.Create overwrites an existing local copy. The body is
                                    // copied in 1 KB chunks until Read returns 0.
                                    using (FileStream fs = File.Create(Path.Combine(DirectoryPath, fileName)))
                                    {
                                        while ((reads = s_responce.Read(buffer, 0, bufferSize)) != 0)
                                        {
                                            fs.Write(buffer, 0, reads);
                                        }
                                    }
                                }
                            return true;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Ответ с кодом ошибки (файла уже нет на карте) приходит исключением; как и прочие ответы, кроме 200, он завершает файл.
                if ((e as WebException)?.Status == WebExceptionStatus.ProtocolError)
                    return true;
            }
            // False comes from a non-protocol failure such as a timeout, a connection error or a
            // failed local write, or from a request that is not HTTP. The device-based download
            // loop retries these.
            return false;
        }

        /// <summary>
        /// Проверка наличия удаленного файла. 
        /// Протокол HTTP, метод GET.
        /// </summary>
        /// <param name="url">URI удаленного файла</param>
        /// <param name="user">имя юзера</param>
        /// <param name="timeout">таймаут соединения</param>
        /// <returns></returns>
        private static RemoteFileStatusCode RemoteFileExists(string url, NetworkCredential user, int timeout = 5000)
        {
            try
            {
                // Only WebException is caught below, so other exceptions, such as a malformed URL,
                // propagate to the caller.
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Timeout = timeout;
                if (user != null)
                {
                    request.Credentials = user;
                    // With PreAuthenticate, later requests to the same address send credentials
                    // without waiting for a challenge.
                    request.PreAuthenticate = true;
                }
                request.ServicePoint.ConnectionLimit = ServicePointManager.DefaultConnectionLimit;
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    // Non-error statuses other than 200 also count as NotExist.
                    if (response.StatusCode == HttpStatusCode.OK)
                        return RemoteFileStatusCode.Exist;
                    else
                        return RemoteFileStatusCode.NotExist;
                }

            }
            catch (WebException e)
            {
                // Every failure is logged with the URL and message before it is mapped to a status
                // code.
                LogSystemObject.AddLogException("[HttpCgi] RemoteFileExists: " + url + " :" + e.Message);
                // Ответ с кодом ошибки (404 и др.) приходит исключением; как и прочие ответы, кроме 200, это NotExist.
                return e.Status == WebExceptionStatus.ProtocolError ? RemoteFileStatusCode.NotExist : RemoteFileStatusCode.Error;
            }
        }


    }
}
