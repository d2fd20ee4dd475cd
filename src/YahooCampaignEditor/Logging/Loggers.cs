/*
 * Process-wide logger that writes information messages through Trace.TraceInformation, so output
 * goes wherever the configured trace listeners send it.
 */
using System.Diagnostics;

namespace YahooCampaignEditor.Logging
{
    /// <summary>
    /// ログ出力（System.Diagnostics.Trace に渡す）
    /// </summary>
    public sealed class Loggers
    {
        /// <summary>共有のロガー</summary>
        public static Loggers Shared { get; } = new Loggers();

        private Loggers()
        {
        }

        /// <summary>情報ログを出力する</summary>
        public void Information(string message) => Trace.TraceInformation(message);
    }
}
