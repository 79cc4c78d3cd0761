/*
 * Keeps one static FormatOption, FormatBoth by default, shared through the internal Option
 * property. FormatBoth's value 3 equals FormatInfo (1) plus FormatAttr (2).
 */
namespace RalteTec.MapEditor
{
   class FormatParam
    {
       /// <summary>
       /// 线参数自动编辑设置
       /// </summary>
       public enum FormatOption
       {
           FormatNone = 0,
           FormatInfo = 1,
           FormatAttr = 2,
           FormatBoth = 3
       }


       private static FormatOption option = FormatOption.FormatBoth;
       internal static FormatOption Option
       {
           get { return FormatParam.option; }
           set { FormatParam.option = value; }
       }

    }
}
