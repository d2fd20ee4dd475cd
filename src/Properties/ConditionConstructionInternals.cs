using System.Runtime.CompilerServices;

// 検索窓の ViewModel の internal メンバー（コントロールとの接続）をテストから使う
[assembly: InternalsVisibleTo("CampaignEditor.Stay.Tests")]
