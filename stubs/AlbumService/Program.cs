// Stand-in for the album web service (ePhotoAlbum.svc) that MyFunctions.UpdateBalance asks.
// It is not that service: it answers GET ePhotoAlbum.svc/Loginuser/{user}/{password} on 127.0.0.1
// from registrations.txt beside it, and nothing else.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace AlbumService
{
    public static class Program
    {
        static void Main(string[] args)
        {
            Start(int.Parse(args[0]));
            Console.WriteLine("Album service stand-in on http://127.0.0.1:" + args[0] + "/ - Enter stops it");
            Console.ReadLine();
        }

        //listens on 127.0.0.1 at that port, answering each request as it comes
        public static HttpListener Start(int port)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            listener.BeginGetContext(Answer, listener);
            return listener;
        }

        private static void Answer(IAsyncResult request)
        {
            HttpListener listener = (HttpListener)request.AsyncState;
            HttpListenerContext context;
            try
            {
                context = listener.EndGetContext(request);
            }
            catch (Exception)
            {
                return; //stopped
            }
            listener.BeginGetContext(Answer, listener);

            string json = Login(context.Request.Url.AbsolutePath.Trim('/').Split('/'));
            if (json == null)
            {
                context.Response.StatusCode = 404;
            }
            else
            {
                byte[] body = Encoding.UTF8.GetBytes(json);
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(body, 0, body.Length);
            }
            context.Response.Close();
        }

        //ePhotoAlbum.svc/Loginuser/{user}/{password}: that user's registration, else Id 0 and Name "false"
        private static string Login(string[] path)
        {
            if (path.Length != 4 || path[0] != "ePhotoAlbum.svc" || path[1] != "Loginuser") return null;
            string[] registrations = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "registrations.txt"))
                .Where(line => !line.StartsWith("#")).ToArray();
            for (int id = 1; id <= registrations.Length; id++)
            {
                string[] user = registrations[id - 1].Split(',');
                if (user[0] == Uri.UnescapeDataString(path[2]) && user[1] == Uri.UnescapeDataString(path[3]))
                {
                    int mobile = int.Parse(user[3]), mobileCreated = int.Parse(user[4]), web = int.Parse(user[5]), webCreated = int.Parse(user[6]);
                    return string.Format("{{\"Id\":{0},\"Name\":\"{1}\",\"TotalAlbum_Mob\":{2},\"AlbumCreated_Mob\":{3},\"AlbumRemaining_Mob\":{4},"
                        + "\"TotalAlbum_Web\":{5},\"AlbumCreated_Web\":{6},\"AlbumRemaining_Web\":{7}}}",
                        id, user[2], mobile, mobileCreated, mobile - mobileCreated, web, webCreated, web - webCreated);
                }
            }
            return "{\"Id\":0,\"Name\":\"false\"}";
        }
    }
}
