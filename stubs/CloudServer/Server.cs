// Stand-in for the cloud server (stubs/CloudServer): an HttpListener on 127.0.0.1 that answers the
// client's calls at the paths of ClassLibrary.Httplib.HttpConfig (ORDERQRY_URL + XXX_Mapping + action)
// with the envelope {"code":200,"result":...,"message":"..."} the managers parse as Respones.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using ClassLibrary.Httplib;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CloudServer
{
    /// <summary>
    /// Usage from tests: <c>var server = CloudServer.Server.Start();</c> (or Start(seedPath); a running one is shared),
    /// then run client code against HttpConfig.ORDERQRY_URL; read or change <c>server.State</c> inside lock (server.State);
    /// <c>server.Stop()</c> at the end (Start/Stop calls pair up; the last Stop closes the listener).
    /// </summary>
    public partial class Server
    {
        private static readonly object startLock = new object();
        private static Server running;
        private static int users;

        private readonly HttpListener listener = new HttpListener();
        private Thread listenThread;
        private readonly Dictionary<string, Route> routes = new Dictionary<string, Route>(StringComparer.OrdinalIgnoreCase);
        /// <summary>Issued tokens → login name.</summary>
        private readonly Dictionary<string, string> tokens = new Dictionary<string, string>();

        public State State { get; private set; }
        public string BaseUrl { get; private set; }

        private class Route
        {
            public Func<Req, object> Handler;
            public bool Open;
        }

        /// <summary>A failed call: answered with this code and message.</summary>
        public class ApiException : Exception
        {
            public int Code;
            public ApiException(int code, string message) : base(message) { Code = code; }
        }

        /// <summary>A result with its own message.</summary>
        public class Answer
        {
            public object Result;
            public string Message;
        }

        /// <summary>One request: its body, and the staff row of the token it carries.</summary>
        public class Req
        {
            public JToken Body;
            public JObject Staff;
            public string S(string field) { return State.S(Body, field); }
            public T As<T>() { return Body == null ? default(T) : Body.ToObject<T>(); }
            public string Account { get { return State.S(Staff, "accountId") ?? S("accountId"); } }
            public string UserName { get { return State.S(Staff, "userName"); } }
        }

        public static Server Start(string seedPath = null)
        {
            lock (startLock)
            {
                if (running == null)
                {
                    Server server = new Server(seedPath ?? Path.Combine(Path.GetDirectoryName(typeof(Server).Assembly.Location), "seed.json"));
                    server.Open();
                    running = server;
                }
                users++;
                return running;
            }
        }

        public void Stop()
        {
            lock (startLock)
            {
                if (running != this || --users > 0)
                {
                    return;
                }
                running = null;
                users = 0;
                listener.Close();
                // Wait for Listen to return, so no thread of ours still runs when xunit unloads the test AppDomain.
                listenThread.Join();
            }
        }

        public static void Main(string[] args)
        {
            Server server = Start(args.Length > 0 ? args[0] : null);
            Console.WriteLine("Cloud stand-in listening on " + server.BaseUrl + " (Ctrl+C to stop)");
            Thread.Sleep(Timeout.Infinite);
        }

        private Server(string seedPath)
        {
            State = new State(seedPath);
            DescribeFiles("versionFiles");
            DescribeFiles("screenFiles");
            Uri root = new Uri(HttpConfig.getConfig("ORDERQRY_URL", HttpConfig.ORDERQRY_URL));
            BaseUrl = "http://127.0.0.1:" + root.Port + root.AbsolutePath.TrimEnd('/');
            MapAll();
        }

        /// <summary>Registers a handler at ORDERQRY_URL's path + mapping + action.</summary>
        private void Map(string mapping, string action, Func<Req, object> handler, bool open = false)
        {
            routes[new Uri(BaseUrl).AbsolutePath.TrimEnd('/') + mapping + action] = new Route { Handler = handler, Open = open };
        }

        private void Open()
        {
            listener.Prefixes.Add(BaseUrl + "/");
            listener.Start();
            listenThread = new Thread(Listen) { IsBackground = true, Name = "CloudServer" };
            listenThread.Start();
        }

        private void Listen()
        {
            while (listener.IsListening)
            {
                try
                {
                    HttpListenerContext context = listener.GetContext();
                    ThreadPool.QueueUserWorkItem(_ => Serve(context));
                }
                catch (Exception)
                {
                    // The listener was closed (under Mono IsListening stays true after Close).
                    return;
                }
            }
        }

        private void Serve(HttpListenerContext context)
        {
            int status = 200;
            object result;
            try
            {
                string text;
                using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    text = reader.ReadToEnd();
                }
                lock (State)
                {
                    result = Dispatch(context.Request, text);
                    if (!(result is byte[]))
                    {
                        Answer answer = result as Answer ?? new Answer { Result = result, Message = "success" };
                        result = Envelope(200, answer.Result, answer.Message);
                    }
                }
            }
            catch (ApiException ex)
            {
                status = ex.Code;
                result = Envelope(ex.Code, null, ex.Message);
            }
            catch (Exception ex)
            {
                status = 500;
                result = Envelope(500, null, ex.Message);
            }
            Write(context.Response, status, result);
        }

        private object Dispatch(HttpListenerRequest request, string text)
        {
            Route route;
            if (!routes.TryGetValue(request.Url.AbsolutePath, out route))
            {
                throw new ApiException(404, "接口不存在");
            }
            Req req = new Req();
            try
            {
                req.Body = string.IsNullOrWhiteSpace(text) ? null : State.Parse(text);
            }
            catch (JsonException)
            {
                throw new ApiException(400, "请求报文不是有效的JSON");
            }
            if (!route.Open)
            {
                string header = request.Headers["Authorization"] ?? "";
                string token = header.StartsWith("Bearer ") ? header.Substring(7) : header;
                string user;
                if (!tokens.TryGetValue(token, out user) || (req.Staff = State.Find("staff", "userName", user)) == null)
                {
                    throw new ApiException(401, "令牌无效，请重新登录");
                }
            }
            return route.Handler(req);
        }

        private static JObject Envelope(int code, object result, string message)
        {
            return new JObject
            {
                ["code"] = code,
                ["result"] = result == null ? JValue.CreateNull() : JToken.FromObject(result),
                ["message"] = message
            };
        }

        /// <summary>Writes a JSON envelope, or the raw bytes of a downloaded file.</summary>
        private static void Write(HttpListenerResponse response, int status, object reply)
        {
            byte[] data = reply as byte[] ?? Encoding.UTF8.GetBytes(((JObject)reply).ToString(Formatting.None));
            try
            {
                response.ContentType = reply is byte[] ? "application/octet-stream" : "application/json;charset=UTF-8";
                response.StatusCode = status;
                response.ContentLength64 = data.Length;
                response.OutputStream.Write(data, 0, data.Length);
                response.Close();
            }
            catch (Exception)
            {
                // The client went away.
            }
        }

        /// <summary>Fails the call with the given code and message.</summary>
        private static ApiException Fail(int code, string message)
        {
            return new ApiException(code, message);
        }
    }
}
