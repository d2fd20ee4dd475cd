using System;

namespace CampaignEditor.UI.Messages
{
    /// <summary>
    /// サブウィンドウの表示を依頼するメッセージ
    /// </summary>
    /// <typeparam name="T">サブウィンドウで編集する内容の型</typeparam>
    public sealed class ShowSubWindowMessage<T>
    {
        /// <summary>サブウィンドウに表示するビューの型</summary>
        public Type SubView { get; set; }

        /// <summary>サブウィンドウの表示の設定</summary>
        public ViewOption ViewOption { get; set; }

        /// <summary>サブウィンドウで編集する内容</summary>
        public T Content { get; set; }
    }
}
