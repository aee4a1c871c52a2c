/*
 * Lists fingerprint-module operations as consecutive codes 0x01 through 0x11, each labelled by a
 * Description attribute. Recognition and connection reports sit alongside registration, template,
 * user-file and module-maintenance commands.
 */
using System.ComponentModel;

namespace SdkApi.Modules.Zenrivan.C001.Device.Eumn
{
    /// <summary>
    /// 指纹
    /// </summary>
    public enum eFingerprint
    {
        [Description("1:N指纹识别上报")]
        Recognition = 0x01,//1:N指纹识别上报

        [Description("指纹注册")]
        StartRegister = 0x02,//启动注册

        [Description("取消注册")]
        StopRegister = 0x03,//停止注册

        [Description("读取指纹模板")]
        ReadTemplate = 0x04,//模板读取命令

        [Description("下发指纹模板")]
        DownloadTemplate = 0x05,//模板下发

        [Description("删除指纹模版")]
        DeleteTemplate = 0x06,//模板删除

        [Description("读取用户信息")]
        ReadUserInfo = 0x07,//用户信息读取

        [Description("读取用户列表")]
        ReadUserList = 0x08,//用户列表读取

        /// <summary>
        /// Template files and user-info files each have an upload and a download code: 0x09 and
        /// 0x0a for templates, 0x0b and 0x0c for user info.
        /// </summary>
        [Description("上传指纹模板文件")]
        UploadTemplateFile = 0x09,//指纹模板文件上传

        [Description("下载指纹模板文件")]
        DownloadTemplateFile = 0x0a,//指纹模板文件下载

        [Description("上传用户信息文件")]
        UpLoadUserInfoFile = 0x0b,//用户信息文件上传

        [Description("下载用户信息文件")]
        DownloadUserInfoFile = 0x0c,//用户信息文件下载

        [Description("模块格式化")]
        DevFormat = 0x0d,//格式化

        [Description("模块重启")]
        DevReboot = 0x0e,//重启

        [Description("模块参数查询")]
        DevParameterGet = 0x0f,//参数查询命令1

        /// <summary>
        /// ConnectReport (0x10) and Recognition (0x01) are labelled as reports, while the other
        /// members are labelled as commands.
        /// </summary>
        [Description("模块连接上报")]
        ConnectReport = 0x10,//模块连接上报

        [Description("删除用户")]
        DeleteUser = 0x11//删除用户
    }
}
