/// <summary>
/// 点击后发出通知
/// </summary>
public interface INotifys
{
    void Notifiers();
}
