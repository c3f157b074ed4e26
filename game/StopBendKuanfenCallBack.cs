/// <summary>
/// Called once a kuanfen bend has been removed.
/// </summary>
public delegate void StopBendKuanfenCallBack();
