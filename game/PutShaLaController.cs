using UnityEngine;

/// <summary>
/// 标记：沙拉酱瓶放在三明治上（换瓶时从 sanmingzhi 目录加载，并从另一侧滑入）
/// </summary>
public class PutShaLaController : MonoBehaviour
{
}
