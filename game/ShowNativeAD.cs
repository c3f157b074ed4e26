// Stand-in of the native-ad service: no ad ever shows.
public class ShowNativeAD {
	public static bool isAlreadyShowADinGameScene;
	public static bool timerLock;
	public static readonly ShowNativeAD Instance = new ShowNativeAD();

	public void DelayInvokeAppodeal() {
	}
}
