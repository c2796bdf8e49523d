/*
 * Client for a JSON-over-HTTP license service. Each public request method builds a small payload
 * dictionary; PostJson serializes it and posts it to the server URL plus an endpoint path, and
 * ParseResponse turns the status code and body into an ApiResponse. ClassifyFailure sorts failures
 * into ApiErrorKind values, so callers can tell retryable problems (no response, 5xx, 408, 429)
 * from a rejected license or another client error. Network faults come back as responses instead
 * of exceptions, and every call is synchronous, blocking for up to its request timeouts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Web.Script.Serialization;
using Resources;
using MeetGuard.Core;

namespace MeetGuard.Guard
{
    /// <summary>
    /// Outcome of one license API call. IsSuccess starts from the HTTP status and is cleared by an
    /// error field or a false license flag. IsFailed is set only when no HTTP response arrived at
    /// all.
    /// </summary>
    public sealed class ApiResponse
    {
        public bool IsSuccess { get; set; }

        public bool IsFailed { get; set; }

        public HttpStatusCode StatusCode { get; set; }

        /// <summary>
        /// Remains None on success. ParseResponse and ToNetworkFailure fill it in when a call
        /// fails.
        /// </summary>
        public ApiErrorKind ErrorKind { get; set; }

        public bool IsTrialActive { get; set; }

        public bool IsLicenseValid { get; set; }

        /// <summary>
        /// Raw response text, replaced by the server's message or error field when one is present,
        /// or by the exception message when no response arrived.
        /// </summary>
        public string Body { get; set; }

        public string Token { get; set; }

        public string Email { get; set; }

        public string PlanKey { get; set; }

        /// <summary>
        /// RemainingDays and UsedDays stay 0 when the field is absent or cannot be parsed as an
        /// integer.
        /// </summary>
        public int RemainingDays { get; set; }

        public int UsedDays { get; set; }
    }

    public static class LicenseApi
    {
        public const string BaseUrl = "https://license-api.example";

        public const string ProductCode = "meetguard";

        private const int RequestTimeoutMs = 10000;

        /// <summary>
        /// Runs once, before LicenseApi is first used. It adds TLS 1.2 to the process-wide protocol
        /// set while keeping any protocols already enabled; if the runtime rejects the value, it
        /// only logs.
        /// </summary>
        static LicenseApi()
        {
            try
            {
                ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;
            }
            catch (NotSupportedException)
            {
                ErrorLog.LogMessage(StringTable.LazyString119());
            }
        }

        /// <summary>
        /// The order of checks matters. Status 0, 408, 429 and any status of 500 or above count as
        /// Transient before the message is examined, so a 503 whose body reads like a rejection is
        /// still retryable. For other codes, a marker found in the message gives LicenseInvalid
        /// whatever the status is, even 200. Without a marker, 4xx gives ClientError and anything
        /// else gives Transient; for example, 403 gives ClientError and 302 gives Transient.
        /// </summary>
        public static ApiErrorKind ClassifyFailure(int statusCode, string message)
        {
            if (statusCode >= 500 || statusCode == 408 || statusCode == 429 || statusCode == 0)
            {
                return ApiErrorKind.Transient;
            }
            // A null message is searched as an empty string, so it never matches a marker.
            string text = (message ?? string.Empty).ToLowerInvariant();
            string[] markers = new string[]
            {
                StringTable.LazyString120(),
                StringTable.LazyString121(),
                StringTable.LazyString122(),
                StringTable.LazyString123(),
                StringTable.LazyString124(),
                StringTable.LazyString125(),
                StringTable.LazyString126(),
                StringTable.LazyString127(),
                StringTable.LazyString128(),
                StringTable.LazyString129(),
                StringTable.LazyString130(),
                StringTable.LazyString131(),
                StringTable.LazyString132()
            };
            foreach (string marker in markers)
            {
                if (text.Contains(marker))
                {
                    return ApiErrorKind.LicenseInvalid;
                }
            }
            if (statusCode < 400 || statusCode >= 500)
            {
                return ApiErrorKind.Transient;
            }
            return ApiErrorKind.ClientError;
        }

        /// <summary>
        /// Sends the key, the device ID, a fixed string-table value and the device name (null is
        /// sent as an empty string) to the activation path.
        /// </summary>
        public static ApiResponse ActivateLicense(AppSettings settings, string licenseKey, string deviceId, string deviceName)
        {
            Dictionary<string, object> payload = new Dictionary<string, object>
            {
                {
                    StringTable.LazyString134(),
                    licenseKey
                },
                {
                    StringTable.LazyString135(),
                    deviceId
                },
                {
                    StringTable.LazyString136(),
                    StringTable.LazyString137()
                },
                {
                    StringTable.LazyString138(),
                    deviceName ?? string.Empty
                }
            };
            return LicenseApi.PostJson(settings, StringTable.LazyString133(), payload);
        }

        /// <summary>
        /// The payload is identical to RefreshLicense's; only the endpoint path differs.
        /// </summary>
        public static ApiResponse ValidateLicense(AppSettings settings, string licenseKey, string deviceId)
        {
            Dictionary<string, object> payload = new Dictionary<string, object>
            {
                {
                    StringTable.LazyString134(),
                    licenseKey
                },
                {
                    StringTable.LazyString135(),
                    deviceId
                },
                {
                    StringTable.LazyString136(),
                    StringTable.LazyString137()
                }
            };
            return LicenseApi.PostJson(settings, StringTable.LazyString139(), payload);
        }

        /// <summary>
        /// No license key is sent, only the fixed value and the device ID.
        /// </summary>
        public static ApiResponse StartTrial(AppSettings settings, string deviceId)
        {
            Dictionary<string, object> payload = new Dictionary<string, object>
            {
                {
                    StringTable.LazyString136(),
                    StringTable.LazyString137()
                },
                {
                    StringTable.LazyString135(),
                    deviceId
                }
            };
            return LicenseApi.PostJson(settings, StringTable.LazyString140(), payload);
        }

        public static ApiResponse RefreshLicense(AppSettings settings, string licenseKey, string deviceId)
        {
            Dictionary<string, object> payload = new Dictionary<string, object>
            {
                {
                    StringTable.LazyString134(),
                    licenseKey
                },
                {
                    StringTable.LazyString135(),
                    deviceId
                },
                {
                    StringTable.LazyString136(),
                    StringTable.LazyString137()
                }
            };
            return LicenseApi.PostJson(settings, StringTable.LazyString141(), payload);
        }

        /// <summary>
        /// The device name is sent exactly as given, including null.
        /// </summary>
        public static ApiResponse ReportTrialUsage(AppSettings settings, string deviceName)
        {
            Dictionary<string, object> payload = new Dictionary<string, object>
            {
                {
                    StringTable.LazyString138(),
                    deviceName
                }
            };
            return LicenseApi.PostJson(settings, StringTable.LazyString142(), payload);
        }

        public static ApiResponse ParseResponse(int statusCode, string body)
        {
            // Success is decided by the status code alone at first (200–299). The body fields
            // below can only turn it off.
            ApiResponse response = new ApiResponse
            {
                StatusCode = (HttpStatusCode)statusCode,
                Body = body,
                IsSuccess = statusCode >= 200 && statusCode < 300
            };
            Dictionary<string, object> dictionary;
            // A body that fails to parse, or JSON that is not an object (an array or a bare
            // value), leaves the other fields at their defaults. The failure is then classified
            // from the raw body text.
            try
            {
                JavaScriptSerializer javaScriptSerializer = new JavaScriptSerializer();
                dictionary = javaScriptSerializer.DeserializeObject(body) as Dictionary<string, object>;
            }
            catch (ArgumentException)
            {
                response.ErrorKind = LicenseApi.ClassifyFailure(statusCode, body);
                return response;
            }
            if (dictionary == null)
            {
                response.ErrorKind = LicenseApi.ClassifyFailure(statusCode, body);
                return response;
            }
            object value;
            // An error field overrides everything else: the response becomes a failure with that
            // text as Body, and no later field, such as the token, is read.
            if (dictionary.TryGetValue(StringTable.LazyString143(), out value) && value != null)
            {
                response.IsSuccess = false;
                response.IsTrialActive = false;
                response.Body = value.ToString();
                response.ErrorKind = LicenseApi.ClassifyFailure(statusCode, response.Body);
                return response;
            }
            if (dictionary.TryGetValue(StringTable.LazyString144(), out value) && value != null)
            {
                response.Body = value.ToString();
            }
            if (dictionary.TryGetValue(StringTable.LazyString145(), out value) && value is bool)
            {
                response.IsTrialActive = (bool)value;
            }
            // A false license flag forces failure even on HTTP 200. It is classified by passing
            // one of ClassifyFailure's own markers as the message.
            if (dictionary.TryGetValue(StringTable.LazyString146(), out value) && value is bool)
            {
                response.IsLicenseValid = (bool)value;
                if (!response.IsLicenseValid)
                {
                    response.IsSuccess = false;
                    response.ErrorKind = LicenseApi.ClassifyFailure(statusCode, StringTable.LazyString132());
                }
            }
            if (dictionary.TryGetValue(StringTable.LazyString147(), out value) && value != null)
            {
                response.Token = value.ToString();
            }
            if (dictionary.TryGetValue(StringTable.LazyString148(), out value) && value != null)
            {
                response.Email = value.ToString();
            }
            if (dictionary.TryGetValue(StringTable.LazyString149(), out value) && value != null)
            {
                response.PlanKey = value.ToString();
            }
            // ToInt gives 0 for values it cannot read, so a malformed day count looks the same as
            // zero days.
            if (dictionary.TryGetValue(StringTable.LazyString150(), out value) && value != null)
            {
                response.RemainingDays = LicenseApi.ToInt(value);
            }
            if (dictionary.TryGetValue(StringTable.LazyString151(), out value) && value != null)
            {
                response.UsedDays = LicenseApi.ToInt(value);
            }
            // This catches non-2xx replies that carried neither an error field nor a false license
            // flag; their kind comes from the message field or the raw body.
            if (!response.IsSuccess && response.ErrorKind == ApiErrorKind.None)
            {
                response.ErrorKind = LicenseApi.ClassifyFailure(statusCode, response.Body);
            }
            return response;
        }

        /// <summary>
        /// Builds a new POST for each call, with keep-alive off and 10-second timeouts for the
        /// request and for stream reads and writes. HttpWebRequest reports a non-2xx status as a
        /// WebException that carries the response. That response is read and parsed like a normal
        /// reply, so the server's error body still gets classified. Only when no response exists at
        /// all (a DNS failure, a refused connection, a timeout) is the call reported as a network
        /// failure.
        /// </summary>
        private static ApiResponse PostJson(AppSettings settings, string path, Dictionary<string, object> payload)
        {
            ApiResponse failure = new ApiResponse();
            try
            {
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(LicenseApi.GetServerUrl(settings) + path);
                httpWebRequest.Method = StringTable.LazyString152();
                httpWebRequest.ContentType = StringTable.LazyString153();
                httpWebRequest.Accept = StringTable.LazyString153();
                httpWebRequest.Timeout = 10000;
                httpWebRequest.ReadWriteTimeout = 10000;
                httpWebRequest.KeepAlive = false;
                httpWebRequest.UserAgent = StringTable.LazyString154();
                JavaScriptSerializer javaScriptSerializer = new JavaScriptSerializer();
                string s2 = javaScriptSerializer.Serialize(payload);
                byte[] bytes = Encoding.UTF8.GetBytes(s2);
                // ContentLength is the UTF-8 byte count, not the character count; for example, "é"
                // takes 2 bytes.
                httpWebRequest.ContentLength = bytes.Length;
                using (Stream requestStream = httpWebRequest.GetRequestStream())
                {
                    requestStream.Write(bytes, 0, bytes.Length);
                }
                using (HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse())
                {
                    using (StreamReader streamReader = new StreamReader(httpWebResponse.GetResponseStream(), Encoding.UTF8))
                    {
                        int statusCode = (int)httpWebResponse.StatusCode;
                        string responseText = streamReader.ReadToEnd();
                        return LicenseApi.ParseResponse(statusCode, responseText);
                    }
                }
            }
            catch (WebException ex)
            {
                // A null Response means the request never got an HTTP answer.
                HttpWebResponse httpWebResponse2 = ex.Response as HttpWebResponse;
                if (httpWebResponse2 == null)
                {
                    return LicenseApi.ToNetworkFailure(failure, ex);
                }
                using (httpWebResponse2)
                {
                    string responseText;
                    try
                    {
                        using (StreamReader streamReader2 = new StreamReader(httpWebResponse2.GetResponseStream(), Encoding.UTF8))
                        {
                            responseText = streamReader2.ReadToEnd();
                        }
                    }
                    catch (System.IO.IOException ex2)
                    {
                        ErrorLog.LogException(StringTable.LazyString155(), ex2);
                        // If the error body cannot be read, the WebException's message is parsed
                        // in its place, so classification still has text to work on.
                        responseText = ex.Message;
                    }
                    return LicenseApi.ParseResponse((int)httpWebResponse2.StatusCode, responseText);
                }
            }
            catch (Exception ex3)
            {
                return LicenseApi.ToNetworkFailure(failure, ex3);
            }
        }

        /// <summary>
        /// StatusCode stays at its default of 0, and the kind is always Transient, so callers treat
        /// a missing response as retryable.
        /// </summary>
        private static ApiResponse ToNetworkFailure(ApiResponse response, Exception error)
        {
            response.IsSuccess = false;
            response.IsFailed = true;
            response.ErrorKind = ApiErrorKind.Transient;
            response.Body = error.Message;
            return response;
        }

        /// <summary>
        /// Surrounding spaces and trailing slashes are removed, so " host/api// " becomes
        /// "host/api" and the endpoint path can be appended directly. Null settings or a blank
        /// value uses the string-table default.
        /// </summary>
        private static string GetServerUrl(AppSettings settings)
        {
            string value = ((settings != null) ? settings.LicenseServerUrl : null);
            if (!string.IsNullOrWhiteSpace(value))
            {
                return value.Trim().TrimEnd('/');
            }
            return StringTable.LazyString156();
        }

        /// <summary>
        /// Works through the value's string form, so the int 5 and the string "5" both give 5,
        /// while 5.5 or "abc" give 0.
        /// </summary>
        private static int ToInt(object value)
        {
            int result;
            if (!int.TryParse(Convert.ToString(value), out result))
            {
                return 0;
            }
            return result;
        }
    }
}
