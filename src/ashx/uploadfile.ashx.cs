/*
 * Stores one uploaded file from the "file" form field in a dated folder under ~/upload and answers
 * with its relative URL as plain text. Only the listed image and document extensions are saved; a
 * missing file or any other extension gets an empty response.
 */
using System;
using System.Web;

namespace DRAVIDEX.ashx
{
    public class uploadfile : IHttpHandler
    {
        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/plain";
            HttpPostedFile Pfile = context.Request.Files["file"];

            // The folder name follows the server culture's short date format, so any separators it
            // contains become part of the path.
            string dir = DateTime.Now.ToShortDateString();
            string filePath = "~/upload/" + dir;
            string mapPath = context.Server.MapPath(filePath);

            if (!System.IO.Directory.Exists(mapPath))
            {
                System.IO.Directory.CreateDirectory(mapPath);
            }
            //只收图片和文档（照片、检测报告），不收网站可执行的文件
            if (Pfile != null && System.Array.IndexOf(new string[] { "jpg", "jpeg", "png", "gif", "bmp", "pdf", "doc", "docx", "xls", "xlsx" },
                Pfile.FileName.Substring(Pfile.FileName.LastIndexOf(".") + 1).ToLower()) >= 0)
            {
                // Reaching here means the lower-cased text after the last dot matched the list; a
                // name with no dot is compared whole. The saved file keeps the extension in its
                // original case.
                string fileName = Pfile.FileName;
                //扩展名
                string ext = fileName.Substring(fileName.LastIndexOf(".") + 1);
                // 32 upper-case hex digits, so the stored name never depends on the client's file
                // name.
                string picName = System.Guid.NewGuid().ToString().Replace("-", "").ToUpper();

                //相对文件路径
                string realFilePath = filePath + @"/" + picName + "." + ext;

                Pfile.SaveAs(context.Server.MapPath(realFilePath));
                // Turns the app-relative path into a page-relative one, e.g. "~/upload/d/AB12.jpg"
                // becomes "../upload/d/AB12.jpg".
                string fileUrl = ".." + realFilePath.Substring(1);

                context.Response.Write(fileUrl);
            }
            else
            {
                context.Response.Write("");
            }
        }

        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
    }
}
