/*
 * Streams a fixed PDF from the site's Resources folder to the client in 10,240-byte chunks,
 * flushing each chunk as it is written.
 */
using System;
using System.Web;
using System.IO;

namespace FileDown
{
    public class Handle : IHttpHandler
    {
        /// <summary>
        /// 通过Response分块发送客户端
        /// </summary>
        /// <param name="context"></param>
        public void ProcessRequest(HttpContext context)
        {
            HttpResponse response = context.Response;
            FileStream stream = null;
            // Chunk size example: a 25,000-byte file goes out as 10,240, 10,240 and 4,520 bytes.
            byte[] Buffer = new byte[10240];
            int bytesRead;
            long length;
            try
            {
                string fileName = "CLR via CSharp 3rd edition.pdf";
                string fullPath = HttpContext.Current.Server.MapPath("~/") + @"Resources/" + fileName;
                stream = new FileStream(fullPath, FileMode.Open, FileAccess.Read, FileShare.Read);

                length = stream.Length;
                // Counts down the bytes still unsent, and writes only the bytesRead returned by
                // each Read.
                while (length > 0)
                {
                    bytesRead = stream.Read(Buffer, 0, Buffer.Length);
                    response.OutputStream.Write(Buffer, 0, bytesRead);
                    // Flushing per chunk sends data as it is read.
                    response.Flush();
                    length -= bytesRead;
                }
            }
            catch (Exception ex)
            {
                response.Write("Error:" + ex.Message);
            }
            finally
            {
                if (stream != null)
                {
                    stream.Close();
                }
                // Runs after the file is closed, ending the response on both success and error
                // paths.
                response.End();
            }

        }

        /// <summary>
        /// Returning false makes ASP.NET use a new handler instance for each request.
        /// </summary>
        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
    }
}
