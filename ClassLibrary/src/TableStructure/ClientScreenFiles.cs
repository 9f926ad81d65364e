/*
 * Plain data holder for one screen image file entry: id, relative path, file name, MD5 text and
 * size, all kept as strings.
 */
namespace ClassLibrary.TableStructure
{
    /// <summary>
    /// 客户端屏幕(广告)图片文件
    /// </summary>
    public class ClientScreenFiles
    {
        public string id { get; set; }
        public string relativePath { get; set; }
        public string fileName { get; set; }
        public string fileMd5 { get; set; }
        public string fileSize { get; set; }
    }
}
