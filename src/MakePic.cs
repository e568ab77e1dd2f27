/*
 * Writes image bytes to a local path and creates the parent folders first;
 * Directory.CreateDirectory does nothing for folders that already exist.
 */
using System.IO;

/// <summary>
/// 把图片数据存成本地文件（上传的头像留一份在本地）
/// </summary>
public class MakePic
{
    //目录不存在时先建好
    public void MakePicture(string path, byte[] data)
    {
        string dir = Path.GetDirectoryName(path);
        if (!string.IsNullOrEmpty(dir))
            Directory.CreateDirectory(dir);
        HelperTool.MakePicture(path, data);
    }
}
