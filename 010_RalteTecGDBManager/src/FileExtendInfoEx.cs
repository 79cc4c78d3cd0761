/*
 * Holds file growth settings, copied from an existing FileExtendInfo or set to defaults, and turns
 * them into a localized one-line description.
 */
using RalteTec.GeoDataBase;
using RalteTec.GDBManager;
using RalteTec.PluginEngine;
using RalteTec.GDBManager.Plugin.Properties;

namespace RalteTec.GDBManager
{
    /// <summary>
    /// 自定义文件存储方式类
    /// </summary>
    class FileExtendInfoEx : FileExtendInfo
    {
        /// <summary>
        /// Defaults are growth on, in steps of 2 kilobytes, with MaxFileSize 0, which ToString
        /// treats as no upper limit.
        /// </summary>
        public FileExtendInfoEx()
        {
            IsExtendable = true;
            ExtendSize = 2;
            ExtendMode = FileExtendMode.EXTEND_BYSIZE;
            ExtendUnit = FileExtendUnit.EXTEND_UNIT_KILO;
            MaxFileSize = 0;
        }

        /// <summary>
        /// Copies all five settings from the given instance; a null argument throws on the first
        /// read.
        /// </summary>
        public FileExtendInfoEx(FileExtendInfo fileExtInfo)
        {
            IsExtendable = fileExtInfo.IsExtendable;
            ExtendSize = fileExtInfo.ExtendSize;
            ExtendMode = fileExtInfo.ExtendMode;
            ExtendUnit = fileExtInfo.ExtendUnit;
            MaxFileSize = fileExtInfo.MaxFileSize;
        }

        /// <summary>
        /// 描述文件的存储方式
        /// </summary>
        public override string ToString()
        {
            string strDesc = "";
            // When growth is off, only the not-increase text is returned, and size, unit and limit
            // are ignored.
            if (!IsExtendable)
            {
                strDesc = Resources.String_NotIncrease;
            }
            else
            {
                // Any mode other than EXTEND_BYSIZE is shown as a percent. For example, ExtendSize
                // 2 by size in kilobytes prints the Increase text followed by "2KB".
                strDesc = Resources.String_Increase + ExtendSize.ToString() + ((ExtendMode == FileExtendMode.EXTEND_BYSIZE) ? ((ExtendUnit == FileExtendUnit.EXTEND_UNIT_KILO) ? "KB" : "MB") : "%");        //自增方式
                // The limit is shown only when positive and gets no unit; MaxFileSize 100 appends
                // a comma, the UpperLimit text and "100".
                if (MaxFileSize > 0)
                {
                    strDesc += "," + Resources.String_UpperLimit + MaxFileSize.ToString();
                }
            }

            return strDesc;
        }
    }
}
