/*
 * Sends SMS and LMS text messages through a signed HTTP messaging API. Setup must run first: it
 * stores the service id, the two keys and a default sender number. Each send method then takes a
 * millisecond timestamp, signs it with MakeSignature and sets the key, timestamp and signature
 * headers on a new HttpClient. It posts a JSON body to SmsUrl, logs the response to the console,
 * and on a non-success status shows it in a message box and returns false. serviceId is static, so
 * it is shared by every instance, while the keys and number belong to each instance.
 */
using System;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;

public class SmsSender
{
    private string accessKey = "";
    private string secretKey = "";
    /// <summary>
    /// Static, so calling Setup on any instance changes the URL and signed path used by all
    /// instances.
    /// </summary>
    private static string serviceId = "";
    private string TEL_num = "";

    /// <summary>
    /// Returns the shared service id; an empty result means no instance has called Setup yet.
    /// </summary>
    public string Setup_is()
    {
        return serviceId;
    }

    /// <summary>
    /// Overwrites all four settings and returns the stored service id, so a caller can check what
    /// was set.
    /// </summary>
    public string Setup(string _serviceId, string _accessKey, string _secretKey, string _TEL_num)
    {
        serviceId = _serviceId;
        accessKey = _accessKey;
        secretKey = _secretKey;
        TEL_num = _TEL_num;
        return serviceId;
    }

    /// <summary>
    /// Rebuilt on every read, so it always uses the current serviceId.
    /// </summary>
    private string SmsUrl => $"https://sens.apigw.ntruss.com/sms/v2/services/{serviceId}/messages";

    /// <summary>
    /// Signs the line "POST /sms/v2/services/{serviceId}/messages", then the timestamp and the
    /// access key, each on its own line. It uses HMAC-SHA256 keyed with the UTF-8 secret key and
    /// returns Base64, so a 32-byte hash becomes 44 characters. The path must match SmsUrl, and the
    /// timestamp must be the same one sent in the header.
    /// </summary>
    private string MakeSignature(string timestamp)
    {
        string method = "POST";
        string url = $"/sms/v2/services/{serviceId}/messages";
        string message = method + " " + url + "\n" + timestamp + "\n" + accessKey;

        using (var hmac = new HMACSHA256(Encoding.UTF8.GetBytes(secretKey)))
        {
            var hash = hmac.ComputeHash(Encoding.UTF8.GetBytes(message));
            return Convert.ToBase64String(hash);
        }
    }

    public async Task<bool> SendSmsAsync(string to, string from, string content)
    {
        // A null or empty sender falls back to the number given to Setup.
        if (string.IsNullOrEmpty(from))
            from = TEL_num;

        // 디버깅: 내부 변수들의 상태 확인
        Console.WriteLine($"serviceId: {serviceId}");
        // Prints asterisks for a set key and nothing for an unset one, so the log shows whether
        // Setup ran without showing the keys.
        Console.WriteLine($"accessKey: {(string.IsNullOrEmpty(accessKey) ? "" : "***")}");
        Console.WriteLine($"secretKey: {(string.IsNullOrEmpty(secretKey) ? "" : "***")}");
        Console.WriteLine($"TEL_num: {TEL_num}");

        // Unix time in milliseconds, taken once and used for both the signature and the timestamp
        // header.
        string timestamp = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds().ToString();
        string signature = MakeSignature(timestamp);

        Console.WriteLine($"timestamp: {timestamp}");
        Console.WriteLine($"signature: {signature}");

        // A new client is made for each message and disposed when the using block ends. Clearing
        // the default headers leaves only the three headers added below.
        using (HttpClient client = new HttpClient())
        {
            client.DefaultRequestHeaders.Clear();
            client.DefaultRequestHeaders.Add("x-ncp-iam-access-key", accessKey);
            client.DefaultRequestHeaders.Add("x-ncp-apigw-timestamp", timestamp);
            client.DefaultRequestHeaders.Add("x-ncp-apigw-signature-v2", signature);

            // One recipient per call, and the country code is always 82.
            var body = new
            {
                type = "SMS",
                contentType = "COMM",
                countryCode = "82",
                from = from,
                content = content,
                messages = new[]
                {
                    new { to = to }
                }
            };
            string jsonBody = Newtonsoft.Json.JsonConvert.SerializeObject(body);

            var httpContent = new StringContent(jsonBody, Encoding.UTF8, "application/json");

            var response = await client.PostAsync(SmsUrl, httpContent);
            var result = await response.Content.ReadAsStringAsync();

            Console.WriteLine("API Response: " + result);

            // A non-success status shows the response body in a message box and returns false.
            // Exceptions from PostAsync or reading the body are not caught and reach the caller.
            if (!response.IsSuccessStatusCode)
            {
                MessageBox.Show($"SMS 전송 실패: {result}");
                return false;
            }
            return true;
        }
    }


    /// <summary>
    /// Same as SendSmsAsync but without the console debug output. A null scheduledDate leaves
    /// reserveTime out, so the message is sent at once.
    /// </summary>
    public async Task<bool> SendScheduledSmsAsync(string to, string from, string content, DateTime? scheduledDate = null)
    {
        if (string.IsNullOrEmpty(from))
            from = TEL_num;

        // The timestamp is the signing time, not the scheduled time.
        string timestamp = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds().ToString();
        string signature = MakeSignature(timestamp);

        using (HttpClient client = new HttpClient())
        {
            client.DefaultRequestHeaders.Clear();
            client.DefaultRequestHeaders.Add("x-ncp-iam-access-key", accessKey);
            client.DefaultRequestHeaders.Add("x-ncp-apigw-timestamp", timestamp);
            client.DefaultRequestHeaders.Add("x-ncp-apigw-signature-v2", signature);

            var body = new
            {
                type = "SMS",
                contentType = "COMM",
                countryCode = "82",
                from = from,              // 발신번호
                content = content,        // 메시지 내용
                messages = new[]
                {
                    new { to = to }       // 수신번호
                },
                reserveTime = scheduledDate?.ToString("yyyy-MM-dd HH:mm") // 예약 발송
            };

            // Ignoring nulls drops reserveTime from the JSON when no date is given, instead of
            // sending it as null. For example, a date at 2:05 PM is written with "14:05" and no
            // seconds.
            string jsonBody = Newtonsoft.Json.JsonConvert.SerializeObject(body, new Newtonsoft.Json.JsonSerializerSettings
            {
                NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore
            });

            var httpContent = new StringContent(jsonBody, Encoding.UTF8, "application/json");

            var response = await client.PostAsync(SmsUrl, httpContent);
            var result = await response.Content.ReadAsStringAsync();

            Console.WriteLine("API Response: " + result);

            if (!response.IsSuccessStatusCode)
            {
                MessageBox.Show($"SMS 전송 실패: {result}");
                return false;
            }
            return true;
        }
    }


    /// <summary>
    /// LMS form of SendScheduledSmsAsync: the type is LMS and a subject is added, and the same null
    /// rules apply to reserveTime.
    /// </summary>
    public async Task<bool> SendScheduledLmsAsync(string to, string from, string subject, string content, DateTime? scheduledDate = null)
    {
        if (string.IsNullOrEmpty(from))
            from = TEL_num;

        string timestamp = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds().ToString();
        string signature = MakeSignature(timestamp);

        using (HttpClient client = new HttpClient())
        {
            client.DefaultRequestHeaders.Clear();
            client.DefaultRequestHeaders.Add("x-ncp-iam-access-key", accessKey);
            client.DefaultRequestHeaders.Add("x-ncp-apigw-timestamp", timestamp);
            client.DefaultRequestHeaders.Add("x-ncp-apigw-signature-v2", signature);

            var body = new
            {
                type = "LMS",
                contentType = "COMM",
                countryCode = "82",
                from = from,                // 발신번호
                subject = subject,          // 메시지 제목
                content = content,          // 메시지 내용
                messages = new[]
                {
                    new { to = to }         // 수신번호
                },
                reserveTime = scheduledDate?.ToString("yyyy-MM-dd HH:mm") // 예약 발송
            };

            // With nulls ignored, a null subject is also left out of the JSON.
            string jsonBody = Newtonsoft.Json.JsonConvert.SerializeObject(body, new Newtonsoft.Json.JsonSerializerSettings
            {
                NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore
            });

            var httpContent = new StringContent(jsonBody, Encoding.UTF8, "application/json");

            var response = await client.PostAsync(SmsUrl, httpContent);
            var result = await response.Content.ReadAsStringAsync();

            Console.WriteLine("LMS API Response: " + result);

            if (!response.IsSuccessStatusCode)
            {
                MessageBox.Show($"LMS 전송 실패: {result}");
                return false;
            }
            return true;
        }
    }




    /// <summary>
    /// Immediate LMS send with no reserveTime field.
    /// </summary>
    public async Task<bool> SendLmsAsync(string to, string from, string subject, string content)
    {
        if (string.IsNullOrEmpty(from))
            from = TEL_num;

        string timestamp = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds().ToString();
        string signature = MakeSignature(timestamp);

        using (HttpClient client = new HttpClient())
        {
            client.DefaultRequestHeaders.Clear();
            client.DefaultRequestHeaders.Add("x-ncp-iam-access-key", accessKey);
            client.DefaultRequestHeaders.Add("x-ncp-apigw-timestamp", timestamp);
            client.DefaultRequestHeaders.Add("x-ncp-apigw-signature-v2", signature);

            var body = new
            {
                type = "LMS",
                contentType = "COMM",
                countryCode = "82",          // 대한민국 국가 코드
                from = from,                // 발신번호
                subject = subject,          // 메시지 제목
                content = content,          // 메시지 내용
                messages = new[]
                {
                    new { to = to }         // 수신번호
                }
            };
            // Default serialization here writes a null subject or content as a JSON null, unlike
            // the scheduled methods.
            string jsonBody = Newtonsoft.Json.JsonConvert.SerializeObject(body);

            var httpContent = new StringContent(jsonBody, Encoding.UTF8, "application/json");

            var response = await client.PostAsync(SmsUrl, httpContent);
            var result = await response.Content.ReadAsStringAsync();

            Console.WriteLine("LMS API Response: " + result);

            if (!response.IsSuccessStatusCode)
            {
                // Same failure path as the SMS methods, with the label changed to LMS.
                MessageBox.Show($"LMS 전송 실패: {result}");
                return false;
            }
            return true;
        }
    }


}
