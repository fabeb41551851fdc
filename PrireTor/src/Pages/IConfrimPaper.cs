/*
 * Contract for a paper-confirmation overlay that can be shown, closed and refocused, exposing its
 * confirmation text and disposability.
 */
namespace PrireTor.Pages
{
    public interface IConfrimPaper
    {
         string ConfirmInfo { get; }

         /// <summary>
         /// 关闭显示层
         /// </summary>
         void Close();

         /// <summary>
         /// 重新获取焦点
         /// </summary>
         void FocusControl();

         /// <summary>
         /// 显示显示层
         /// </summary>
         void ShowControl();

         bool CanDispose { get; }
    }
}
