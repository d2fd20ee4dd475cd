/*
 * Updates a tab page's displayed values only while the tab is shown. While the tab is hidden, it
 * keeps just the latest update action. When the tab becomes visible, or an update arrives while it
 * is visible, that action is queued to the dispatcher asynchronously.
 */
using System;
using System.Windows.Threading;

namespace CampaignEditor.UI.Area.Edit.Common
{
    /// <summary>
    /// タブページの編集単位と表示状態を管理し、表示中のタブだけ値の表示を更新する
    /// </summary>
    public sealed class EditDisplayManager
    {
        private readonly Dispatcher _dispatcher;
        /// <summary>
        /// This holds one slot, not a queue, so each Update call overwrites the previous pending
        /// action.
        /// </summary>
        private Action _pendingUpdate;
        private bool _isDisplay;

        /// <param name="dispatcher">タブページの編集コントロールの Dispatcher</param>
        /// <param name="entityType">親タブが表示するエンティティの種類（編集ビューモデルが持つため保持しない）</param>
        public EditDisplayManager(Dispatcher dispatcher, EntityType entityType = null)
        {
            _dispatcher = dispatcher;
        }

        /// <summary>
        /// 表示状態を設定する（編集単位は編集ビューモデルが持つ）。表示になれば保留した更新を行う。
        /// </summary>
        public void Set(EntityType entityType, bool isDisplay)
        {
            _isDisplay = isDisplay;
            // Set(false) keeps any pending action, so it runs on the next Set(true).
            if (isDisplay) Flush();
        }

        /// <summary>
        /// 表示の更新を行う（非表示の間は、表示されるまで最後の更新を保留する）
        /// </summary>
        public void Update(Action update)
        {
            _pendingUpdate = update;
            if (_isDisplay) Flush();
        }

        private void Flush()
        {
            // The slot is cleared before dispatching, so a later Flush cannot queue the same
            // action a second time.
            var update = _pendingUpdate;
            _pendingUpdate = null;
            // BeginInvoke returns immediately. The action runs later on the dispatcher's thread.
            if (update != null) _dispatcher.BeginInvoke(update);
        }
    }
}
