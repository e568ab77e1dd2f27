/*
 * Handles photo replies for the player's icon. Upload takes two steps: ApplyUploadPhotoOK gets a
 * verification code and sends GameData's set_image bytes, and UploadPhotoOK then stores the
 * returned URL as the role icon, saves those same bytes locally at that relative path, clears
 * PlayerPhotoApplyID and answers the pending request. set_image must therefore keep the same image
 * between the two replies. The failure handlers only log, and the download and web-upload handlers
 * do nothing.
 */
using System;
using System.IO;
using System.Net.Sockets;
using protocol;
using UnityEngine;

public class NetPhoto : protocol.PhotoProto.ClientRequest.IReceiveRequest
{
    private static NetPhoto sInstance = null;
    public static NetPhoto instance
    {
        get
        {
            if (sInstance == null)
            {
                sInstance = new NetPhoto();
            }

            return sInstance;
        }
    }

    /// <summary>
    /// 申请上传照片失败
    /// </summary>
    public void On_LS2C_ApplyUploadPhotoFail(PtKeyValueInfo errinfo, byte phototype, int userdogid, int photosize, int sessionID)
    {
        Debuger.Log("On_LS2C_ApplyUploadPhotoFail");
    }

    /// <summary>
    /// 申请上传照片成功
    /// </summary>
    public void On_LS2C_ApplyUploadPhotoOK(byte phototype, int userdogid, int photosize, string verficode, int sessionID)
    {
        Debuger.Log("On_LS2C_ApplyUploadPhotoOK  "+photosize);
        // The server-issued code links this upload to the approved application.
        NetControl.instance.netbase.UploadPhoto(verficode, GameData.instance.set_image.bytes); //不承认，但这就是上传头像的真正的代码
    }

    /// <summary>
    /// 上传照片成功
    /// </summary>
    public void On_US2C_UploadPhotoOK(byte phototype, int userdogid, string photourl, int sessionID)
    {
        //头像上传需要两个操作
        //1、将已经上传的图片保存在本地的文件里面，并且把地址重定向到微端的绝对路径里面
        //2、login协议切换到现在拍摄的照片上来
        Debuger.Log("On_US2C_UploadPhotoOK");
        GameData.instance.RoleInfo.Icon = photourl;

        MakePic xmakePic = new MakePic();
        try
        {
            // photourl is taken as a path relative to the persistent data folder; for example
            // "icons/a.png" becomes that folder plus "/icons/a.png".
            string picPath = Application.persistentDataPath + "/" + photourl;
            // A URL with ".." segments that resolves outside the folder is only logged and not
            // written.
            if (IsInsideFolder(Application.persistentDataPath, picPath))
            {
                xmakePic.MakePicture(picPath, GameData.instance.set_image.bytes);
            }
            else
            {
                Debuger.Log("Photo path is outside the data folder: " + photourl);
            }
        }
        catch (Exception ex)
        {
            Debuger.Log(ex.Message);
        }
        // The apply id is cleared and the request answered even when the local save threw, because
        // the exception is caught and only logged.
        GameData.instance.PlayerPhotoApplyID = -1;
        MyRequestChecker.OnAnswer(true, null);
        
    }

    private static bool IsInsideFolder(string baseFolder, string path)
    {
        // The trailing separator stops a sibling folder such as "app2" from matching the prefix
        // "app". The comparison is ordinal, so it is case-sensitive.
        string root = Path.GetFullPath(baseFolder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
        return Path.GetFullPath(path).StartsWith(root, StringComparison.Ordinal);
    }

    /// <summary>
    /// 上传照片失败
    /// </summary>
    public void On_US2C_UploadPhotoFail(PtKeyValueInfo errinfo, string verficode, int sessionID)
    {
        Debuger.Log("On_US2C_UploadPhotoFail");
    }

    /// <summary>
    /// 下载照片失败
    /// </summary>
    public void On_US2C_DownloadPhotoFail(PtKeyValueInfo errinfo, int targetuserid, byte phototype, int targetuserdogid, string photourl, int sessionID)
    {

    }

    /// <summary>
    /// 下载照片成功
    /// </summary>
    public void On_US2C_DownloadPhotoOK(int targetuserid, byte phototype, int targetuserdogid, string photourl, byte orderid, byte isdownloadover, PtByteList photodata, int sessionID)
    {

    }

    /// <summary>
    /// 网页端上传玩家图片验证码返回结果
    /// </summary>
    public void On_US2C_GenWebUploadPhotoVerifyCodeResult(string verifycode, int sessionID)
    {

    }

    /// <summary>
    /// 微端上传web服已经存在的玩家图片文件到lua服失败
    /// </summary>
    public void On_LS2C_WebUploadPhotoFail(PtKeyValueInfo errinfo, byte phototype, int userdogid, string photofile, int sessionID)
    {

    }

    /// <summary>
    /// 微端上传web服已经存在的玩家图片文件到lua服成功
    /// </summary>
    public void On_LS2C_WebUploadPhotoOK(byte phototype, int userdogid, string photofile, int sessionID)
    {

    }
}
