/*
 * Drives Series4000 devices through three operations, each reporting success as its result value.
 * A network change passes a JSON model to the Searcher native call and maps the outcome to 0 or
 * 22. A factory reset sends an HTTP GET with Basic credentials and retries with digest
 * authentication on 401. Activation is a chain of JSON POSTs: fetch a public key, post the
 * encrypted new password, then post recovery settings, optionally with encrypted answers under a
 * freshly fetched key. Any failed step returns false.
 */
using DeviceSDKLibrary.Series4000;
using BelvoRix;
using static BelvoRix.JsonModels.JsonModels;
using BelvoRix.PInvoke;
using SearcherDevices.Net;
using SearcherDevices.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;

namespace SearcherDevices
{
    public static class Series4000
    {
        public static async Task<int> ChangeNetworkConfiguration(AddressChangeArgs addressChangeArgs, string IPAddress, string displayedMac, ulong gleamId, uint mediaPort, bool isDHCP)
        {
            // The device is matched by its current IP in original_ip and by the displayed MAC.
            // web_port is fixed at 80 and p2p is off. The uint media port is cast to int, so a
            // value above int.MaxValue turns negative in the default unchecked context.
            var json = new modify_device_json
            {
                user = addressChangeArgs.Login,
                password = addressChangeArgs.Password,
                original_ip = IPAddress,
                change_ip = addressChangeArgs.AddressIP,
                netmask = addressChangeArgs.SubnetMask,
                gateway = addressChangeArgs.DefaultGateway,
                dns1 = addressChangeArgs.PreferredDNS,
                dns2 = addressChangeArgs.AlternativeDNS,
                mac_addr = displayedMac,
                device_type_ull = gleamId,
                media_port = (int)mediaPort,
                web_port = 80,
                network_mode = isDHCP ? "dhcp" : "static",
                p2p = false,
            };

            // RS_ERROR_SUCCESS maps to 0 and any other code to 22. The native call runs on the
            // thread pool.
            return await Task.Run(() =>
                Searcher.ModifyDevice(json) == RsPInvoke.rs_error_code.RS_ERROR_SUCCESS
                    ? 0
                    : 22);
        }

        /// <summary>
        /// Returns true on 200 OK to the Basic request, or when the digest retry after a 401 gets a
        /// response. Any other status returns false. Network errors from GetAsync propagate as
        /// exceptions.
        /// </summary>
        public static async Task<bool> ResetToDefault(string IPAddress, string login, string password)
        {
            HttpResponseMessage response = new HttpResponseMessage();

            using (HttpClient httpClient = new HttpClient())
            {
                // Credentials are joined as login:password, ASCII-encoded and then Base64-encoded.
                // ASCII encoding turns any non-ASCII character into '?'.
                httpClient.DefaultRequestHeaders.Authorization =
                    new AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.ASCII.GetBytes(login + ":" + password)));

                // Each Default.*Flag parameter (display, record, network, alarm, device and
                // system) is set to 1. The digest retry below uses the same URL.
                response = await httpClient.GetAsync($"http://{IPAddress}/action/loadDefault?Default.DisplayFlag=1&Default.RecordFlag=1&Default.NetworkFlag=1&Default.AlarmFlag=1&Default.DeviceFlag=1&Default.SystemFlag=1");
            }

            if (response.StatusCode == System.Net.HttpStatusCode.OK)
            {
                return true;
            }
            else if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized)
            {
                DigestAuthorization digest = new DigestAuthorization(login, password);

                // The digest retry succeeds only when the device answers it with 200 OK.
                return await digest.GrabResponse($"http://{IPAddress}/action/loadDefault?Default.DisplayFlag=1&Default.RecordFlag=1&Default.NetworkFlag=1&Default.AlarmFlag=1&Default.DeviceFlag=1&Default.SystemFlag=1") != null;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Sets the device's first password, then its password-recovery data. It returns false as
        /// soon as a request gets no reply, the key is missing, native encryption returns non-zero,
        /// or the device doesn't answer success. When answerFlag is set, questions and answers need
        /// at least three entries each, or indexing throws.
        /// </summary>
        public static async Task<bool> ActivateDevice(string ip, string newPassword, bool answerFlag = false, int[] questions = null, string[] answers = null)
        {

            // Generate password

            Uri urlWithPort = new Uri($"http://{ip.ToString()}");
            string transKeyGetUrl = $"{urlWithPort}{"API/Login/TransKey/Get"}";
            string passwordSetUrl = $"{urlWithPort}{"API/FirstLogin/Password/Set"}";
            string recoverPasswordSetUrl = $"{urlWithPort}{"API/RecoverPassword/Set"}";
            string transKeyGetRequest = "";

            string reqData = "{\"version\":\"1.0\",\"data\":{\"type\":[\"base_x_public\"]}}";
            transKeyGetRequest = HttpAPI.PostJson(transKeyGetUrl, reqData);
            if (transKeyGetRequest == null)
            {
                return false;
            };

            // Deserialize fails with JsonException on malformed JSON. A missing or empty key list
            // returns false.
            var transKeyGetResponse = JsonSerializer.Deserialize<Series4000LoginTransKey>(transKeyGetRequest);
            if (transKeyGetResponse == null)
            {
                return false;
            }

            // Only the first key in the list is used. A null data field, a null key list or an
            // empty list all leave publicKey null.
            string publicKey = transKeyGetResponse.data?.Key_lists?.FirstOrDefault()?.key;
            if (publicKey == null)
            {
                return false;
            }
            var passwordBuf = new byte[100];
            var keyBuf = new byte[100];

            // The native generator fills both 100-byte buffers. Any non-zero result counts as
            // failure.
            var passwordAndKeyResult = Series4000Methods.GeneratePasswordAndKey(publicKey, newPassword, keyBuf, passwordBuf);
            if (passwordAndKeyResult != 0)
            {
                return false;
            }

            // Keeps the bytes before the first zero byte as the cipher text. If no zero appears,
            // all 100 bytes are kept.
            List<byte> passwordBufList = new List<byte>();
            for (int i = 0; i < passwordBuf.Length; i++)
            {
                if (passwordBuf[i] != 0x00)
                {
                    passwordBufList.Add(passwordBuf[i]);
                }
                else
                {
                    break;
                }
            }

            // The key buffer is decoded whole, zeros included, but only its first 45 characters go
            // into peer_key. The buffer decodes to 100 characters, so Substring never runs short.
            string longPeerKey = Encoding.ASCII.GetString(keyBuf);
            string cipher = Encoding.ASCII.GetString(passwordBufList.ToArray());
            string peerKey = longPeerKey.Substring(0, 45);


            // seq is always 0. peerKey and cipher are spliced into the JSON text as they are.
            reqData = "{\"version\":\"1.0\",\"data\":{\"base_enc_password\":{\"seq\":0,\"peer_key\":\"" + peerKey + "\",\"cipher\":\"" + cipher + "\"}}}";
            var passwordSetRequest = HttpAPI.PostJson(passwordSetUrl, reqData);
            if (passwordSetRequest == null)
            {
                return false;
            }

            // A reply whose result is not "success" means the device refused the password.
            var passwordSetDefaultResponse = JsonSerializer.Deserialize<Series4000DefaultResponse>(passwordSetRequest);
            if (passwordSetDefaultResponse?.result != "success")
            {
                return false;
            }

            // This default recovery payload has every flag false and is the one sent when answers
            // aren't supplied.
            reqData = "{\"data\":{\"answer_flag\":false,\"email_flag\":false,\"certificate_flag\":false,\"super_pwd_flag\":false}}";

            // Generate recover data

            if (answerFlag && questions != null && answers != null)
            {
                // The answers are encrypted under a newly fetched key, not the one used for the
                // password.
                reqData = "{\"version\":\"1.0\",\"data\":{\"type\":[\"base_x_public\"]}}";
                transKeyGetRequest = HttpAPI.PostJson(transKeyGetUrl, reqData);
                if (transKeyGetRequest == null)
                {
                    return false;
                };

                transKeyGetResponse = JsonSerializer.Deserialize<Series4000LoginTransKey>(transKeyGetRequest);

                if (transKeyGetResponse == null)
                {
                    return false;
                }

                publicKey = transKeyGetResponse.data?.Key_lists?.FirstOrDefault()?.key;
                if (publicKey == null)
                {
                    return false;
                }
                var answer1Buf = new byte[100];
                var answer2Buf = new byte[100];
                var answer3Buf = new byte[100];
                var answerKeyBuf = new byte[100];

                // Encrypts only answers 0 to 2, each into its own buffer, and writes one shared
                // peer key into answerKeyBuf. Extra entries are ignored.
                passwordAndKeyResult = Series4000Methods.GenerateRecoverPasswordAnwers(publicKey, answers[0], answers[1], answers[2], answerKeyBuf, answer1Buf, answer2Buf, answer3Buf);
                if (passwordAndKeyResult != 0)
                {
                    return false;
                }

                // Each answer buffer is cut at its first zero byte, the same way as the password
                // cipher.
                List<byte> passwordBufList1 = new List<byte>();
                for (int i = 0; i < answer1Buf.Length; i++)
                {
                    if (answer1Buf[i] != 0x00)
                    {
                        passwordBufList1.Add(answer1Buf[i]);
                    }
                    else
                    {
                        break;
                    }
                }

                List<byte> passwordBufList2 = new List<byte>();
                for (int i = 0; i < answer2Buf.Length; i++)
                {
                    if (answer2Buf[i] != 0x00)
                    {
                        passwordBufList2.Add(answer2Buf[i]);
                    }
                    else
                    {
                        break;
                    }
                }

                List<byte> passwordBufList3 = new List<byte>();
                for (int i = 0; i < answer3Buf.Length; i++)
                {
                    if (answer3Buf[i] != 0x00)
                    {
                        passwordBufList3.Add(answer3Buf[i]);
                    }
                    else
                    {
                        break;
                    }
                }

                // As with the password, only the first 45 characters of this 100-byte key become
                // peer_key.
                longPeerKey = Encoding.ASCII.GetString(answerKeyBuf);

                string cipher1 = Encoding.ASCII.GetString(passwordBufList1.ToArray());
                string cipher2 = Encoding.ASCII.GetString(passwordBufList2.ToArray());
                string cipher3 = Encoding.ASCII.GetString(passwordBufList3.ToArray());

                peerKey = longPeerKey.Substring(0, 45);

                // Question ids go out as a JSON number array, for example [1, 4, 7], and the three
                // ciphers as a string array, all under one peer_key with seq 0.
                string questionArray = $"[{questions[0]}, {questions[1]}, {questions[2]}]";
                string answersArray = $"[\"{cipher1}\", \"{cipher2}\", \"{cipher3}\"]";

                reqData = "{\"data\":{\"answer_flag\":true,\"email_flag\":false,\"certificate_flag\":false,\"super_pwd_flag\":false,\"questions\":"+ questionArray +",\"enc_answers\":{\"seq\":0,\"peer_key\":\"" + peerKey + "\",\"cipher\":"+ answersArray +"}}}";
            }

            // This is posted in both cases. A missing reply returns false even though the new
            // password has already been accepted.
            var recoverPasswordSetRequest = HttpAPI.PostJson(recoverPasswordSetUrl, reqData);
            if (recoverPasswordSetRequest == null)
            {
                return false;
            }

            var recoverPasswordSetDefaultResponse = JsonSerializer.Deserialize<Series4000DefaultResponse>(recoverPasswordSetRequest);

            // Returns true only when the device answers the recovery post with "success".
            return recoverPasswordSetDefaultResponse?.result == "success";
        }
    }
}
